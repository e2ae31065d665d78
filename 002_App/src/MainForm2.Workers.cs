/*
 * Runs the main form's background work and dialogs. It checks the running version against a
 * minimum, asks for a time range and starts one download thread per list item, and opens the
 * settings dialog. Worker threads reach the UI through small state objects whose callbacks run via
 * Invoke, and static helpers build caches and exporters from settings. Several menu and timer
 * handlers lead to the same thread-starting or stop routine.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

namespace App
{
    public sealed partial class MainForm2 : Form
    {
        /// <summary>
        /// Returns false only when the executing assembly's version is below Details.MinVersion. In
        /// that case it shows a stop box, and choosing OK passes Details.ImageUrl to Process.Start.
        /// The method still returns false either way.
        /// </summary>
        private bool CheckVersion()
        {
            bool success = true;
            Version install_version = Assembly.GetExecutingAssembly().GetName().Version;
            string caption, msg;

            if (install_version.CompareTo(Details.MinVersion) < 0)
            {
                success = false;
                caption = Application.ProductName;
                msg = string.Concat(Application.ProductVersion, Details.Label);
                if (DialogResult.OK == MessageBox.Show(this, msg, caption
                    , MessageBoxButtons.OKCancel, MessageBoxIcon.Stop))
                {
                    Process p = Process.Start(Details.ImageUrl);
                }
            }
            return success;
        }

        /// <summary>
        /// Invoke blocks the calling thread until RefreshDisplay has finished on the UI thread.
        /// </summary>
        private void InvokeOnUi()
        {
            object o = this.Invoke(new ActionCallback(RefreshDisplay));
        }

        /// <summary>
        /// Colours rows by index parity: index 0 is LightGray, 1 is LightBlue, 2 is LightGray
        /// again.
        /// </summary>
        private static void ApplyRowStriping(ListView l)
        {
            for (int i = 0; i < l.Items.Count; i++)
            {
                ListViewItem li = l.Items[i];
                li.BackColor = (0 == i % 2) ? Color.LightGray : Color.LightBlue;
            }
        }

        /// <summary>
        /// Does nothing on an empty list. Each call shows the time-range dialog again, so a timer
        /// tick also waits on the user.
        /// </summary>
        private void StartWorkerThreads()
        {
            if (0 < fileList.Items.Count)
            {
                SelectionContext context = new SelectionContext();
                context.Range = new TimeRange();
                foreach (ListViewItem li in fileList.Items)
                {
                    SymbolDownloadState lc = li.Tag as SymbolDownloadState;
                    // Later items overwrite earlier ones. With tick times A, MinValue and B, From
                    // ends up as B. If no item has a tick time, From keeps the TimeRange default.
                    if (lc.LastTickTime != DateTime.MinValue)
                    {
                        context.Range.From = lc.LastTickTime;
                    }
                }
                // Closing the dialog with anything but OK starts no threads.
                if (context.Range.ShowDialog(this) == DialogResult.OK)
                {
                    List<ListViewItem> resort = new List<ListViewItem>();
                    foreach (ListViewItem li in fileList.Items)
                    {
                        resort.Add(li);
                    }
                    // All worker states share the one context and range chosen in the dialog.
                    List<Thread> threads = new List<Thread>();
                    foreach (ListViewItem li in resort)
                    {
                        ItemOpenState state = new ItemOpenState();
                        state.Context = context;
                        state.Owner = this;
                        state.Item = li;
                        // Every item is prepared and given a thread in this loop, so all
                        // preparation finishes before the next loop starts any worker.
                        DownloadRegistry.Prepare(state.Item.Tag as SymbolDownloadState);
                        threads.Add(new Thread(new ThreadStart(state.Connect)));
                    }
                    foreach (Thread t in threads)
                    {
                        t.Start();
                    }
                }
            }
        }

        /// <summary>
        /// Only items whose state is running and has a cache get ApplyLoggingSetting. No item is
        /// removed here.
        /// </summary>
        private void RemoveEmptyItems()
        {
            if (fileList.Items.Count > 0)
            {
                foreach (ListViewItem item in fileList.Items)
                {
                    ListViewItem li = item;
                    SymbolDownloadState lc = li.Tag as SymbolDownloadState;
                    if (lc.IsRunning && lc.Cache != null)
                    {
                        lc.Cache.ApplyLoggingSetting();
                    }
                }
            }
        }

        /// <summary>
        /// Any exception from Invoke or from RemoveItem is discarded, so the calling worker thread
        /// keeps running.
        /// </summary>
        private void InvokeSafely(ProgressReport report)
        {
            ItemRemovalState state = new ItemRemovalState();
            state.Key = report;
            state.Owner = this;
            try
            {
                object o = this.Invoke(new ActionCallback(state.RemoveItem));
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Marshals AddItem with the text onto the UI thread. Exceptions are swallowed, as in
        /// InvokeSafely.
        /// </summary>
        private void SetStatusText(string text)
        {
            ItemAddState state = new ItemAddState();
            state.Text = text;
            state.Owner = this;
            try
            {
                object o = this.Invoke(new ActionCallback(state.AddItem));
            }
            catch (Exception)
            {
            }
        }

        private void SetStatus(string text)
        {
            SetStatusText(text);
        }

        /// <summary>
        /// Unlike InvokeSafely, there is no try/catch here, so an exception from Invoke or
        /// RemoveSymbol reaches the calling thread.
        /// </summary>
        private void PostMessage(ProgressReport report)
        {
            ItemDeleteState state = new ItemDeleteState();
            state.Key = report;
            state.Owner = this;
            object o = this.Invoke(new ActionCallback(state.RemoveSymbol));
        }

        /// <summary>
        /// Cancelling leaves settings untouched. On OK, settings are reloaded before the symbol
        /// list is rebuilt, so the list reflects the new values.
        /// </summary>
        private void CheckForUpdates()
        {
            SettingsForm form = new SettingsForm();
            form.Settings = CurrentSettings;

            if (DialogResult.OK == form.ShowDialog(this))
            {
                ReloadSettings();
                PopulateSymbolList();
            }
        }

        private void OnShown(object sender, EventArgs e)
        {
            CheckForUpdates();
        }

        private void OnActivated(object sender, EventArgs e)
        {
            // Wired to the first menu item's Click, so the dialog opens once per click.
            CheckForUpdates();
        }

        /// <summary>
        /// The timer, the refresh item and refresh requests all run the same dialog-then-threads
        /// routine.
        /// </summary>
        private void OnTimerTick(object sender, EventArgs e)
        {
            StartWorkerThreads();
        }

        private void OnRefreshItems(object sender, EventArgs e)
        {
            StartWorkerThreads();
        }

        private void OnIdle(object sender, EventArgs e)
        {
        }

        private void OnRefreshRequested(object sender, EventArgs e)
        {
            StartWorkerThreads();
        }

        /// <summary>
        /// Stop and cancel requests both call StopDownloads.
        /// </summary>
        private void OnStopRequested(object sender, EventArgs e)
        {
            StopDownloads();
        }

        private void OnCancelRequested(object sender, EventArgs e)
        {
            StopDownloads();
        }

        /// <summary>
        /// Each call builds a new cache and reads every value from CurrentSettings.Data at that
        /// moment.
        /// </summary>
        public static TickDataCache BuildRequest()
        {
            TickDataCache result = new TickDataCache();
            result.CachePath = CurrentSettings.Data.CachePath;
            result.EnableLogging = CurrentSettings.Data.EnableLogging;
            result.MaxConnections = CurrentSettings.Data.MaxConnections;
            result.RetryCount = CurrentSettings.Data.RetryCount;
            result.ProxyHost = CurrentSettings.Data.ProxyHost;
            result.ProxyPort = CurrentSettings.Data.ProxyPort;
            result.RequestTimeout = CurrentSettings.Data.RequestTimeout;
            return result;
        }

        private static HistoryExporter CreateItemView(ExportSettings settings)
        {
            HistoryExporter result = new HistoryExporter(settings.OutputPath);
            // Only an empty string triggers the fallback. A null DateFormat is not equal to
            // string.Empty, so null is assigned as is.
            if (settings.Format.DateFormat != string.Empty)
            {
                result.DateFormat = settings.Format.DateFormat;
            }
            else
            {
                // Date and time fall back to the same string table entry.
                result.DateFormat = StringTable.ReadString(8667);
            }
            if (settings.Format.TimeFormat != string.Empty)
            {
                result.TimeFormat = settings.Format.TimeFormat;
            }
            else
            {
                result.TimeFormat = StringTable.ReadString(8667);
            }
            result.Delimiter = settings.Format.Delimiter;
            result.Symbol = settings.Symbol;
            result.StartTime = settings.StartTime;
            result.EndTime = settings.EndTime;
            result.Period = settings.Period;
            result.IncludeHeader = settings.IncludeHeader;
            result.Template = settings.Template;
            result.TimeZone = settings.TimeZone;
            result.PriceType = settings.PriceType;
            result.VolumeType = settings.VolumeType;
            result.FileMode = settings.FileMode;
            result.Progress = settings.Progress;
            return result;
        }

        /// <summary>
        /// Passes the options to the exporter constructor unchanged, with no defaulting.
        /// </summary>
        private static TickBarExporter CreateItemView(ExportOptions options)
        {
            TickBarExporter result = new TickBarExporter(options);
            return result;
        }
    }
}
