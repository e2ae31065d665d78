using System;
using System.IO;
using System.Web;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;
using Beldelix.DataExport.Mt4;

namespace App
{
	public sealed partial class ExportForm3 : Form
	{
		#region Fields
		
		private AppConfig settings = new AppConfig();
		private Mt4Terminal terminal = new Mt4Terminal();
		
		#endregion
		#region Constructor
		
		public ExportForm3()
		{
			InitializeComponent();
		}
		
		#endregion
		#region Properties
		
		public AppConfig Settings
		{
			get { return settings; }
			set
			{
				settings = value;

				// Assigning Settings refreshes every control at once. Edits reach the object only
				// through OkButtonClick.
				SetFormFromSettings( settings );
			}
		}

		private void SetFormFromSettings( AppConfig e )
		{
			if( settings != null )
			{
				txtOutputDirectory.Text =   e.General.OutputDirectory;
				chkUseProxy.Checked =       e.General.UseProxy;
				txtProxyHost.Text =         e.General.ProxyHost;
				
				int port = e.General.ProxyPort;
				// A stored port of 0 is shown as "0".
				txtProxyPort.Text =         port.ToString();
				
				txtProxyUsername.Text =     e.General.ProxyUsername;
				txtProxyDomain.Text =       e.General.ProxyDomain;
				txtProxyPassword.Text =     e.General.ProxyPassword;
				
				if( settings.Mt4 != null )
				{
					terminal = new Mt4Terminal(
						settings.Mt4.TerminalExePath,
						settings.Mt4.TerminalProfilesPath,
						settings.Mt4.InstallationDirectory,
						settings.Mt4.HistoryCenterDirectory );
					terminal.HistoryCenterDirectory = settings.Mt4.HistoryCenterDirectory;
					
					SetFormFromTerminal( terminal );
				}
			}
		}
		
		private void SetFormFromTerminal( Mt4Terminal e )
		{
			// Stores the given terminal even when it is null or incomplete, so later edits and
			// saves act on it.
			terminal = e;
			
			// Both the exe path and the installation directory must be non-empty to show the
			// terminal. Otherwise the placeholder text is shown and the other fields are blanked.
			if( e != null && !string.IsNullOrEmpty( e.TerminalExePath ) && !string.IsNullOrEmpty( e.InstallationDirectory ) )
			{
				lblMt4Exe.Text = e.TerminalExePath;
				lblMt4ExpertDir.Text = e.TerminalProfilesPath;
				lblMt4Dir.Text = e.InstallationDirectory;
				txtHistoryCenterDirectory.Text = e.HistoryCenterDirectory;
			}
			else
			{
				lblMt4Exe.Text = Properties.Resources.Mt4TerminalNotSelected;
				lblMt4Dir.Text = string.Empty;
				lblMt4ExpertDir.Text = string.Empty;
				txtHistoryCenterDirectory.Text = string.Empty;
			}
		}
		
		#endregion
		#region Event Handlers
		
		void OkButtonClick( object sender, EventArgs e )
		{
			if( ValidateForm() )
			{
				// Settings are written before DialogResult is set, because setting DialogResult
				// closes the modal form.
				UploadSettingsFromForm( Settings );
				
				DialogResult = DialogResult.OK;
			}
		}

		private bool ValidateForm()
		{
			return true;
		}

		private void UploadSettingsFromForm( AppConfig e )
		{
			if( settings != null )
			{
				e.General.OutputDirectory =  txtOutputDirectory.Text;
				e.General.UseProxy =         chkUseProxy.Checked;
				e.General.ProxyHost =        txtProxyHost.Text;
				
				try
				{
					// An empty, non-numeric or out-of-range port is stored as 0 instead of
					// stopping the save.
					e.General.ProxyPort = int.Parse( txtProxyPort.Text );
				}
				catch( Exception )
				{
					e.General.ProxyPort = 0;
				}
				
				e.General.ProxyUsername =    txtProxyUsername.Text;
				e.General.ProxyDomain =      txtProxyDomain.Text;
				e.General.ProxyPassword =    txtProxyPassword.Text;
				
				// Keeps the terminal paths only when the chosen terminal is valid. Otherwise all
				// four Mt4 paths are cleared together, so a partial terminal is never saved.
				if( terminal.IsValid )
				{
					// Reads from the labels and text box, which SetFormFromTerminal filled from
					// the same terminal.
					e.Mt4.TerminalExePath =         lblMt4Exe.Text;
					e.Mt4.TerminalProfilesPath =    lblMt4ExpertDir.Text;
					e.Mt4.InstallationDirectory =   lblMt4Dir.Text;
					e.Mt4.HistoryCenterDirectory =  txtHistoryCenterDirectory.Text;
				}
				else
				{
					e.Mt4.TerminalExePath =         string.Empty;
					e.Mt4.TerminalProfilesPath =    string.Empty;
					e.Mt4.InstallationDirectory =   string.Empty;
					e.Mt4.HistoryCenterDirectory =  string.Empty;
				}
			}
		}
		
		private void UpdateProxyControls()
		{
			bool enabled = chkUseProxy.Checked;
			
			txtProxyHost.Enabled = enabled;
			txtProxyUsername.Enabled = enabled;
			txtProxyDomain.Enabled = enabled;
			txtProxyPassword.Enabled = enabled;
			txtProxyPort.Enabled = enabled;
		}

		void BtnOutputDirectoryBrowseClick( object sender, EventArgs e )
		{
			FolderBrowserDialog dialog = new FolderBrowserDialog
			{
				ShowNewFolderButton = true,
				SelectedPath = txtOutputDirectory.Text
			};
			
			DialogResult result = dialog.ShowDialog();
			
			// Any result other than Cancel takes the chosen path.
			if (result != DialogResult.Cancel)
				txtOutputDirectory.Text = dialog.SelectedPath;
		}

		private void ExportForm3Load(object sender, System.EventArgs e)
		{
			lblProxyTestResult.Text = "";

			// Sets the proxy fields' enabled state from the loaded checkbox. ChkUseProxyClick
			// keeps it in step afterwards.
			UpdateProxyControls();
		}

		private void ChkUseProxyClick(object sender, EventArgs e)
		{
			UpdateProxyControls();
		}

		private void BtnProxyTestClick(object sender, EventArgs e)
		{
			string url = StringTable.ReadString(38807);
			bool succeeded = true;
			AppConfig testSettings = new AppConfig();
			// Copies the current, unconfirmed form values into a throwaway AppConfig, so the test
			// uses what is typed without changing Settings.
			UploadSettingsFromForm(testSettings);
			string message = string.Empty;

			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

				if (testSettings.General.UseProxy)
				{
					request.Proxy = new WebProxy(testSettings.General.ProxyHost, testSettings.General.ProxyPort);
					request.Proxy.Credentials = new NetworkCredential(testSettings.General.ProxyUsername, testSettings.General.ProxyPassword, testSettings.General.ProxyDomain);
				}

				// A failed request, including a proxy or credential error, raises an exception and
				// is reported by the catch below.
				HttpWebResponse response = (HttpWebResponse)request.GetResponse();

				if (response.StatusCode == HttpStatusCode.OK)
					message = Properties.Resources.ProxyTestSucceeded;

				response.Close();
			}
			catch (Exception ex)
			{
				succeeded = false;
				message = string.Format(Properties.Resources.ProxyTestFailed, StringTable.ReadString(38949), ex.Message);
			}

			MessageBox.Show(this, message, Properties.Resources.ProxyTestCaption, MessageBoxButtons.OK, succeeded ? MessageBoxIcon.Information : MessageBoxIcon.Error);
		}

		private void BtnMt4SelectClick(object sender, EventArgs e)
		{
			Mt4ExportForm dialog = new Mt4ExportForm();
			dialog.Populate(terminal);

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// The dialog updates the shared terminal object in place, so the form is refreshed
				// from it afterwards.
				dialog.ExportSelected(terminal);
				SetFormFromTerminal(terminal);
			}
		}

		private void BtnMt4EditClick(object sender, EventArgs e)
		{
			TerminalExportForm dialog = new TerminalExportForm();
			dialog.AppendLog(terminal);

			if (dialog.ShowDialog() == DialogResult.OK)
			{
				// Same in-place update as Select; the labels must be refreshed before OK reads
				// them back.
				dialog.BindTerminal(terminal);
				SetFormFromTerminal(terminal);
			}
		}
		#endregion
	}
}
