/*
 * A settings dialog that copies an AppConfig record into its controls and copies the controls back
 * into that record. Assigning ConfigRecord fills the download and proxy fields, and when Mt4Config
 * exists it builds an Mt4Terminal that becomes the form's current terminal. The Mt4 buttons
 * replace or edit that terminal and redisplay it through SetFormFromTerminal. On OK, after
 * ValidateForm, UploadSettingsFromForm writes the controls into the same record, so the caller
 * sees the edits through ConfigRecord. The proxy test writes the controls into a fresh AppConfig
 * instead, so testing never changes the record.
 */
using System;
using System.IO;
using System.Web;
using System.Net;
using System.Windows.Forms;
using System.Xml.Serialization;
using Beldelix.DataExport.Mt4;

namespace App
{
	public sealed partial class SettingsForm : Form
	{
		#region Fields
		
		/// <summary>
		/// The record the form reads from and writes into on OK. The ConfigRecord setter replaces
		/// it whole.
		/// </summary>
		private AppConfig settings = new AppConfig();
		/// <summary>
		/// The terminal shown on the Mt4 tab. The Select and Edit dialogs change this same object
		/// in place, and UploadSettingsFromForm checks it to decide whether the Mt4 paths are kept.
		/// </summary>
		private Mt4Terminal terminal = new Mt4Terminal();
		
		#endregion
		#region Constructor
		
		public SettingsForm()
		{
			InitializeComponent();
		}
		
		#endregion
		#region Properties
		
		public AppConfig ConfigRecord
		{
			get { return settings; }
			// Assigning a record refreshes the controls at once, so the form always shows what was
			// last assigned.
			set
			{
				settings = value;

				SetFormFromSettings( settings );
			}
		}

		private void SetFormFromSettings( AppConfig e )
		{
			if( settings != null )
			{
				txtOutputDirectory.Text =   e.DukascopyConfig.StoreLocation;
				chkUseProxy.Checked =       e.DukascopyConfig.UseProxy;
				txtProxyHost.Text =         e.DukascopyConfig.ProxyServer;
				
				// The port is shown as decimal text, so 8080 appears as "8080".
				int port = e.DukascopyConfig.ProxyPort;
				txtProxyPort.Text =         port.ToString();
				
				txtProxyUsername.Text =     e.DukascopyConfig.ProxyUsername;
				txtProxyDomain.Text =       e.DukascopyConfig.ProxyDomain;
				txtProxyPassword.Text =     e.DukascopyConfig.ProxyPassword;
				
				// Without Mt4Config, the current terminal and the Mt4 controls are left as they
				// were.
				if( settings.Mt4Config != null )
				{
					terminal = new Mt4Terminal(
						settings.Mt4Config.InstallDir,
						settings.Mt4Config.BaseDataDir,
						settings.Mt4Config.ServerName,
						settings.Mt4Config.LaunchCmdLineArgs );
					terminal.LaunchCmdLineArgs = settings.Mt4Config.LaunchCmdLineArgs;
					
					SetFormFromTerminal( terminal );
				}
			}
		}
		
		/// <summary>
		/// Storing e in the field makes it the current terminal, so a terminal chosen by Browse
		/// takes effect only when it reaches this method.
		/// </summary>
		private void SetFormFromTerminal( Mt4Terminal e )
		{
			terminal = e;
			
			// Both the install directory and the server name must be non-empty to show the
			// terminal. Otherwise the placeholder text is shown and the other fields are blanked.
			if( e != null && !string.IsNullOrEmpty( e.InstallDir ) && !string.IsNullOrEmpty( e.ServerName ) )
			{
				lblMt4Exe.Text = e.InstallDir;
				lblMt4ExpertDir.Text = e.BaseDataDir;
				lblMt4Dir.Text = e.ServerName;
				txtHistoryCenterDirectory.Text = e.LaunchCmdLineArgs;
			}
			else
			{
				lblMt4Exe.Text = LocalizedStrings.ServerNotSelected;
				lblMt4Dir.Text = string.Empty;
				lblMt4ExpertDir.Text = string.Empty;
				txtHistoryCenterDirectory.Text = string.Empty;
			}
		}
		
		#endregion
		#region Event Handlers
		
		/// <summary>
		/// The dialog closes with OK only when validation passes. Otherwise it stays open and the
		/// record is left unchanged.
		/// </summary>
		void OkButtonClick( object sender, EventArgs e )
		{
			if( ValidateForm() )
			{
				UploadSettingsFromForm( ConfigRecord );
				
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
				e.DukascopyConfig.StoreLocation =  txtOutputDirectory.Text;
				e.DukascopyConfig.UseProxy =         chkUseProxy.Checked;
				e.DukascopyConfig.ProxyServer =        txtProxyHost.Text;
				
				try
				{
					// Text that does not parse, such as "", "abc" or a value beyond int range,
					// throws here and is saved as port 0.
					e.DukascopyConfig.ProxyPort = int.Parse( txtProxyPort.Text );
				}
				catch( Exception )
				{
					e.DukascopyConfig.ProxyPort = 0;
				}
				
				e.DukascopyConfig.ProxyUsername =    txtProxyUsername.Text;
				e.DukascopyConfig.ProxyDomain =      txtProxyDomain.Text;
				e.DukascopyConfig.ProxyPassword =    txtProxyPassword.Text;
				
				// Keeps the terminal paths only when the chosen terminal is valid and shown, that is
				// has a server. Otherwise all four Mt4 paths are cleared together, so a partial
				// terminal or the placeholder text is never saved.
				if( terminal.IsValid && !string.IsNullOrEmpty( terminal.ServerName ) )
				{
					e.Mt4Config.InstallDir =         lblMt4Exe.Text;
					e.Mt4Config.BaseDataDir =    lblMt4ExpertDir.Text;
					e.Mt4Config.ServerName =   lblMt4Dir.Text;
					e.Mt4Config.LaunchCmdLineArgs =  txtHistoryCenterDirectory.Text;
				}
				else
				{
					e.Mt4Config.InstallDir =         string.Empty;
					e.Mt4Config.BaseDataDir =    string.Empty;
					e.Mt4Config.ServerName =   string.Empty;
					e.Mt4Config.LaunchCmdLineArgs =  string.Empty;
				}
			}
		}
		
		/// <summary>
		/// The proxy text boxes are enabled only while the checkbox is ticked. This runs on load
		/// and on each click.
		/// </summary>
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
			
			// Any result other than Cancel accepts the chosen path.
			if (result != DialogResult.Cancel)
				txtOutputDirectory.Text = dialog.SelectedPath;
		}

		private void SettingsFormLoad(object sender, System.EventArgs e)
		{
			lblProxyTestResult.Text = "";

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
			// Test settings come from the current controls and never from the stored record, so
			// unsaved edits are what gets tested.
			AppConfig testSettings = new AppConfig();
			UploadSettingsFromForm(testSettings);
			string message = string.Empty;

			try
			{
				HttpWebRequest request = (HttpWebRequest)WebRequest.Create(url);

				// The proxy and its credentials are applied only when the checkbox is ticked.
				// Otherwise the request uses the default proxy behaviour.
				if (testSettings.DukascopyConfig.UseProxy)
				{
					request.Proxy = new WebProxy(testSettings.DukascopyConfig.ProxyServer, testSettings.DukascopyConfig.ProxyPort);
					request.Proxy.Credentials = new NetworkCredential(testSettings.DukascopyConfig.ProxyUsername, testSettings.DukascopyConfig.ProxyPassword, testSettings.DukascopyConfig.ProxyDomain);
				}

				HttpWebResponse response = (HttpWebResponse)request.GetResponse();

				if (response.StatusCode == HttpStatusCode.OK)
					message = LocalizedStrings.Successful;

				response.Close();
			}
			catch (Exception ex)
			{
				// Any exception, from creating the request through reading the response, is shown
				// with its message and an error icon.
				succeeded = false;
				message = string.Format(LocalizedStrings.ErrorOccurred, StringTable.ReadString(38949), ex.Message);
			}

			MessageBox.Show(this, message, LocalizedStrings.TestConnection, MessageBoxButtons.OK, succeeded ? MessageBoxIcon.Information : MessageBoxIcon.Error);
		}

		/// <summary>
		/// The selector starts from the current terminal. On OK it writes the selection back into
		/// that same object, which is then redisplayed.
		/// </summary>
		private void BtnMt4SelectClick(object sender, EventArgs e)
		{
			using (Mt4ServerSelector dialog = new Mt4ServerSelector())
			{
				dialog.Populate(terminal);

				if (dialog.ShowDialog() == DialogResult.OK)
				{
					dialog.ExportSelected(terminal);
					SetFormFromTerminal(terminal);
				}
			}
		}

		/// <summary>
		/// A chosen folder replaces the terminal only if it holds a valid MT4 install.
		/// </summary>
		private void BtnMt4BrowseClick(object sender, EventArgs e)
		{
			// The folder dialog opens at the current install directory. Cancelling leaves the
			// terminal and the controls unchanged.
			FolderBrowserDialog dialog = new FolderBrowserDialog { ShowNewFolderButton = true, SelectedPath = terminal.InstallDir };
			if (dialog.ShowDialog() != DialogResult.OK)
				return;
			Mt4Terminal selected = new Mt4Terminal(dialog.SelectedPath);
			if (selected.IsValid)
				SetFormFromTerminal(selected);
			else
				MessageBox.Show(this, LocalizedStrings.InvalidMetatraderFolder, LocalizedStrings.InvalidLocation, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
		}

		/// <summary>
		/// The edit dialog receives the current terminal. On OK it binds its changes to that same
		/// object, and the form is refreshed from it.
		/// </summary>
		private void BtnMt4EditClick(object sender, EventArgs e)
		{
			using (TerminalExportForm dialog = new TerminalExportForm())
			{
				dialog.AppendLog(terminal);

				if (dialog.ShowDialog() == DialogResult.OK)
				{
					dialog.BindTerminal(terminal);
					SetFormFromTerminal(terminal);
				}
			}
		}
		#endregion
	}
}
