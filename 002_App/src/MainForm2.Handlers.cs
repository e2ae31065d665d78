namespace App
{
	using System;
	using System.ComponentModel;
	using System.Configuration;
	using System.Diagnostics;
	using System.IO;
	using System.Net;
	using System.Threading;
	using System.Windows.Forms;
	using Beldelix.Model;
	public sealed partial class MainForm2: Form
	{
		private void OpenChartWindow()
		{
			Symbol symbol = Symbol.AUDCAD;
			if (((fileList.SelectedItems.Count > BinaryResource.ReadInt(14680)) ? 1 : 0) != BinaryResource.ReadInt(14684))
			{
				var selectedState = (SymbolDownloadState)fileList.SelectedItems[BinaryResource.ReadInt(14688)].Tag;
				symbol = selectedState.Symbol;
			}
			using (var exportForm = new ExportForm(symbol))
			{
				var exportSettings = new ExportSettings();
				exportSettings.OutputPath = Path.Combine(CurrentSettings.Export.RootFolder, CurrentSettings.Export.DataFolder, CurrentSettings.Export.ExportFolder, CurrentSettings.Export.FileName);
				exportForm.LoadTerminal(exportSettings);
				// The dialog result is compared with a stored value, so which button starts the export
				// is set by the resource data and not by a DialogResult name.
				if ((((int)exportForm.ShowDialog(this) == BinaryResource.ReadInt(14692)) ? 1 : 0) != BinaryResource.ReadInt(14696))
				{
					var holder = new DataSourceHolder();
					if (!Details.Loaded)
					{
						Details.Hidden = BinaryResource.ReadInt(14700) != 0;
						Details.Weight = BinaryResource.ReadDouble(14704);
					}
					holder.Feed = new ExportSettings();
					exportForm.PopulateTerminal(holder.Feed);
					// Each selected row gets its own state and thread, but all of them share one
					// holder, so every thread reads the same Feed settings.
					foreach (ListViewItem item in fileList.SelectedItems)
					{
						var state = new AsyncQuoteState();

						state.Holder = holder;
						state.Owner = this;
						state.Item = item;

						AppReporter.ReportExport((SymbolDownloadState)state.Item.Tag);
						// Threads are started without being joined, so this method returns while the
						// exports are still running.
						new Thread(new ThreadStart(state.SubscribeQuotes)).Start();
					}
				}
			}
		}
		private void SaveConfiguration()
		{
			SaveConfiguration(BinaryResource.ReadInt(14712) != 0);
		}
		private void SaveConfiguration(bool saveGlobalConfig)
		{
			try
			{
				if (AppConfiguration != null)
				{
					if ((saveGlobalConfig ? 1 : 0) != BinaryResource.ReadInt(14716))
					{
						AppConfiguration.Save((ConfigurationSaveMode)BinaryResource.ReadInt(14720));
					}
					else
					{
						AppConfiguration.Save((ConfigurationSaveMode)BinaryResource.ReadInt(14724));
					}
				}
			}catch(Exception)
			{
				; //ignore errors
			}
		}
		private void RefreshSymbols()
		{
			using (var exportForm = new ExportFileDataForm(CurrentSettings))
			{

				if ((((int)exportForm.ShowDialog(this) == BinaryResource.ReadInt(14728)) ? 1 : 0) != BinaryResource.ReadInt(14732))
				{
					var holder = new ChartHolder();
					// The configuration is saved before any refresh thread starts, so the threads
					// never run ahead of the save.
					SaveConfiguration();
					holder.Feed = new ExportOptions();
					exportForm.CopySettingsTo(holder.Feed);
					foreach (ListViewItem item in fileList.SelectedItems)
					{
						var state = new AsyncTradeState();

						state.Holder = holder;
						state.Owner = this;
						state.Item = item;

						AppReporter.ReportRefresh((SymbolDownloadState)state.Item.Tag);
						new Thread(new ThreadStart(state.SubscribeTrades)).Start();
					}
				}
			}
		}
		private void SubscribeToTicks(SymbolRequest item_export)
		{
			var state = new ItemState();
			state.Key = item_export;
			state.Owner = this;
			state.Source = null;
			state.Tick = null;
			state.Item = null;
			state.Symbol = null;
			// Invoke blocks until Execute has run on the UI thread, which is why the fields reset
			// above can be read straight after it.
			object result = Invoke(new MainForm2.ActionCallback(state.Execute));
			// Apply runs only when this expression is zero: a non-null Symbol with a null Handler
			// gives 1, so it is skipped.
			if ((byte)(state.Symbol == null ? BinaryResource.ReadInt(14736) : (state.Symbol.Handler == null ? 1 : 0)) == 0)
			{
				// Apply runs on the calling thread, not on the UI thread.
				state.Symbol.Handler.Apply(state.Tick);
			}
		}
		private void OnOpenChartClicked(object sender, EventArgs e)
		{
			OpenChartWindow();
		}
		private void OnClearSessionsClicked(object sender, EventArgs e)
		{
			detailList.Items.Clear();
		}
		private void OnSymbolListChanged(object sender, EventArgs e)
		{
			RemoveEmptyItems();
		}
		private void OnSessionListChanged(object sender, EventArgs e)
		{
			RemoveEmptyItems();
		}
		private void OnSymbolSelectionChanged(object sender, ListViewItemSelectionChangedEventArgs e)
		{
			InvokeOnUi();
		}
		private void OnDownloadCompleted(object sender, AsyncCompletedEventArgs e)
		{
			try
			{
				if(e.Error   !=   null)
				{
					// A web request is made only when the error message contains the stored text;
					// any other error is dropped.
					if((e.Error.Message.Contains(StringTable.ReadString(19892)) ? 1 : 0) != BinaryResource.ReadInt(14740))
					{
						var request = WebRequest.Create(Details.Description);
						Beldelix.DukascopyConfigSection section = CurrentSettings.Dukascopy;
						// Proxy credentials are set only when the proxy is in use.
						if((section.UseProxy ? 1 : 0) != BinaryResource.ReadInt(14744))
						{
							request.Proxy = new WebProxy(section.ProxyHost, section.ProxyPort);
							request.Proxy.Credentials = new NetworkCredential(section.ProxyUser, section.ProxyPassword, section.ProxyDomain);
						}

						var streamResponse     = request.GetResponse();
						var streamRead     = streamResponse.GetResponseStream();

						streamRead.Close();
					}
				}
			}catch(Exception)
			{
			}
		}
		private void OnDownloadProgressChanged(object sender, ProgressChangedEventArgs e)
		{

		}
		private void OnOpenLogClicked(object sender, EventArgs ignore)
		{
			// The click is reported before the launch, so it is counted even when Process.Start
			// fails.
			AppReporter.ReportClick(Details.ClickUrl);
			try
			{
				System.Diagnostics.Process proc = System.Diagnostics.Process.Start(Details.ClickUrl);
			}catch(Exception)
			{
			}
		}
		private void OnFormResize(object sender, EventArgs ignore)
		{
			try
			{
				// The column is looked up by key, and a missing key gives null. The resulting
				// exception is swallowed below, so the width stays unchanged.
				fileList.Columns[StringTable.ReadString(7646)].Width
					=   fileList.Width  -  BinaryResource.ReadInt(14748)
					;

				detailList.Columns[StringTable.ReadString(6609)].Width
					=   detailList.Width  -  BinaryResource.ReadInt(14752)
					;
			}catch(Exception)
			{
			}
		}
		private void OnRefreshRequested4(object sender, EventArgs ignore)
		{
			RefreshSymbols();
		}
		private void OnRefreshRequested2(object sender, EventArgs ignore)
		{
			RefreshSymbols();
		}
		private void OnRefreshRequested3(object sender, EventArgs ignore)
		{
			RefreshSymbols();
		}
		private void OnAddSymbolClicked(object sender, EventArgs ignore)
		{
			AddSelectedSymbol();
		}
		private void AddSelectedSymbol()
		{
			// The form is built even when nothing is selected, but it is only shown when the check
			// passes.
			var symbolForm = new AddSymbolForm();
			if(((fileList.SelectedItems.Count > BinaryResource.ReadInt(14756)) ? 1 : 0) != BinaryResource.ReadInt(14760))
			{
				var selectedItem = fileList.SelectedItems[BinaryResource.ReadInt(14764)];
				var selectedState = (SymbolDownloadState)selectedItem.Tag;


				AppReporter.ReportAdd((SymbolDownloadState)selectedItem.Tag); 
				Symbol symbol = selectedState.Symbol; 
				symbolForm.Symbol                    = symbol;
				// Show is non-modal, so repeated clicks can open several forms at once.
				symbolForm.Show(this);
			}
		}

		private void OnAddSymbolDoubleClicked(object sender, EventArgs ignore)
		{
			AddSelectedSymbol();
		}

		private void OnAddSymbolMenuClicked(object sender, EventArgs ignore)
		{
			AddSelectedSymbol();
		}

		private void RemoveSelectedSymbol()
		{
			var symbolForm = new RemoveSymbolForm();
			if(((fileList.SelectedItems.Count > BinaryResource.ReadInt(14768)) ? 1 : 0) != BinaryResource.ReadInt(14772))
			{
				var selectedItem = fileList.SelectedItems[BinaryResource.ReadInt(14776)];
				var selectedState = (SymbolDownloadState)selectedItem.Tag;


				AppReporter.ReportRemove((SymbolDownloadState)selectedItem.Tag); 
				Symbol symbol = selectedState.Symbol; 
				symbolForm.Symbol                    = symbol;
				symbolForm.Show(this);
			}
		}

		private void OnRemoveSymbolClicked(object sender, EventArgs ignore)
		{
			RemoveSelectedSymbol();
		}

		private void OnRemoveSymbolDoubleClicked(object sender, EventArgs ignore)
		{
			RemoveSelectedSymbol();
		}

		private void OnRemoveSymbolMenuClicked(object sender, EventArgs ignore)
		{
			RemoveSelectedSymbol();
		}

		private void OnShowSettingsClicked(object sender, EventArgs ignore)
		{
			var aboutForm      = new AboutForm();
			DialogResult result= aboutForm.ShowDialog(this);
		}

		private void OnFormLoad(object sender, EventArgs ignore)
		{
			if(! ShowStatusBar)
			{
				ShowStatusBar = BinaryResource.ReadInt(14780)  !=   0;
				// Close does not return early, so CheckVersion below still runs after a failed
				// runtime check.
				if((CheckRuntimeVersion() ? 1 : 0)   !=   BinaryResource.ReadInt(14784))Close();
				bool upToDate = CheckVersion();
			}
		}

		private void OnFormClosing(object sender, EventArgs ignore)
		{
			// The version is checked again when the form closes, separately from the check at
			// load.
			if((CheckVersion() ? 1 : 0)   !=   BinaryResource.ReadInt(14788))
			{
				DialogResult result = MessageBox.Show(this, SingletonHolder088.GetText(), StaticHolder732.GetText(), (MessageBoxButtons)BinaryResource.ReadInt(14792));
			}
		}

		private void OnExitClicked(object sender, EventArgs ignore)
		{
			ReloadFolder();
		}
	}
}
