/*
 * Downloads tick data for one symbol over a date range on a background thread and lists it in a
 * details ListView, either as raw ticks or as bars built for the chosen timeframe. The Request
 * button clears earlier results, resets the aggregation state and starts a thread that runs
 * RequestData. RequestData subscribes the form's handlers to a data requester and then calls
 * Download. Batches reach HandleData: in tick mode they are appended to the list through Invoke,
 * and otherwise they are folded into the bars and currentBar fields. HandleDataComplete then
 * pushes every collected bar to the list, and SetStatus updates the status label from any thread.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Globalization;
using System.Threading;
using System.Windows.Forms;
using Beldelix.Model;
using ZedGraphControl = ZedGraph.ZedGraphControl;

namespace App
{
	internal sealed class ViewDataForm : Form
	{
		/// <summary>
		/// Sub-item positions used by UpdateBarItem. They must match the column order added in
		/// ViewDataForm_Load, where sub-item 0 is the row text holding the date and time.
		/// </summary>
		private static int dateColumnIndex = 0;

		private static int openColumnIndex = 1;

		private static int highColumnIndex = 2;

		private static int lowColumnIndex = 3;

		private static int closeColumnIndex = 4;

		private static int volumeColumnIndex = 5;

		private GroupBox groupBox1;

		private Button btnRequest;

		private Label label3;

		private DateTimePicker dtTo;

		private Label label2;

		private DateTimePicker dtFrom;

		private GroupBox groupBox2;

		private Label label1;

		private ComboBox cbTimeframe;

		private StatusStrip statusStrip1;

		private ToolStripStatusLabel statusMain;

		private ListView lvData;

		private Symbol symbol;

		/// <summary>
		/// Holds the result of the last BuildBar call, which is passed back in with the next batch
		/// so aggregation carries over from one batch to the next.
		/// </summary>
		protected Bar currentBar = null;

		/// <summary>
		/// Passed to BuildBar while a request runs and enumerated by HandleDataComplete. A new
		/// instance is created for each request.
		/// </summary>
		protected Bars bars = null;

		protected TickDataCache dataRequester = null;

		/// <summary>
		/// Copied from the combo box on click, so the request thread never reads the control
		/// itself.
		/// </summary>
		protected Timeframe selectedTimeframe = null;

		private Thread requestThread = null;

		private IContainer components = null;

		private delegate void ShowTicksDelegate(Ticks ticks);

		private delegate void ShowBarDelegate(Bar bar);

		private delegate void BeginListUpdateDelegate();

		private delegate void EndListUpdateDelegate();

		public Symbol Symbol
		{
			get
			{
				return symbol;
			}
			set
			{
				symbol = value;
			}
		}

		public DateTime FromDate
		{
			get
			{
				return dtFrom.Value;
			}
			set
			{
				dtFrom.Value = value;
			}
		}

		public DateTime ToDate
		{
			get
			{
				return dtTo.Value;
			}
			set
			{
				dtTo.Value = value;
			}
		}

		public ViewDataForm()
		{
			InitializeComponent();
			// The default range runs from seven days ago to yesterday, both at the current time of
			// day. For example, opening the form on the 10th gives the 3rd to the 9th.
			dtFrom.Value = DateTime.Now.AddDays(-7.0);
			dtTo.Value = DateTime.Now.AddDays(-1.0);
		}

		private void ConfigureChart(ZedGraphControl chart)
		{
		}

		/// <summary>
		/// The request thread reports here too, so the label is set on the UI thread.
		/// </summary>
		private void SetStatus(string text)
		{
			if (InvokeRequired)
			{
				Invoke(new MethodInvoker(() => SetStatus(text)));
			}
			else
			{
				statusMain.Text = text;
			}
		}

		private void StopRequestThread()
		{
			if (requestThread == null)
			{
				return;
			}
			try
			{
				// Any exception from Abort is ignored. The field is cleared in finally, so a later
				// call finds no thread either way.
				requestThread.Abort();
			}
			catch (Exception)
			{
			}
			finally
			{
				requestThread = null;
			}
		}

		private void btnRequest_Click(object sender, EventArgs e)
		{
			// Any running request is stopped first, so only one thread ever feeds this form. All
			// aggregation state is then reset before the new thread starts, so bars from an earlier
			// request never mix with the new ones.
			StopRequestThread();
			lvData.Items.Clear();
			bars = new Bars();
			currentBar = null;
			selectedTimeframe = (Timeframe)cbTimeframe.SelectedItem;
			SetStatus("Requesting data...");
			requestThread = new Thread(RequestData);
			requestThread.Start();
		}

		private void HandleData(SymbolRequest data)
		{
			if (data is TickRequest)
			{
				TickRequest tickData = (TickRequest)data;
				Timeframe timeframe = selectedTimeframe;
				// With no selection, the five-minute timeframe is used, which is the same default
				// that Load selects.
				if (timeframe == null)
				{
					timeframe = Timeframe.FiveMinute;
				}
				Timeframe activeTimeframe = timeframe;
				// Tick mode shows each batch as soon as it arrives. Other timeframes only
				// accumulate, and their rows appear once HandleDataComplete runs.
				if (activeTimeframe == Timeframe.Tick)
				{
					ShowTicks(tickData.Data);
				}
				else
				{
					currentBar = BarAggregator.BuildBar(tickData.Data, bars, currentBar, activeTimeframe.Period, true);
				}
			}
		}

		private void UpdateBarItem(Bar bar)
		{
			// Keyed by the bar's start time in DateTime ticks, so a bar with the same start as an
			// existing row updates that row instead of adding a second one.
			string key = bar.BeginTime.Ticks.ToString();
			string timeText = string.Format("{0} {1}", bar.BeginTime.ToShortDateString(), bar.BeginTime.ToString("HH:mm:ss"));
			string openText = bar.Open.ToString(CultureInfo.CurrentCulture);
			string highText = bar.High.ToString(CultureInfo.CurrentCulture);
			string lowText = bar.Low.ToString(CultureInfo.CurrentCulture);
			string closeText = bar.Close.ToString(CultureInfo.CurrentCulture);
			string volumeText = bar.Volume.ToString(CultureInfo.CurrentCulture);
			ListViewItem listViewItem;
			if (lvData.Items.ContainsKey(key))
			{
				listViewItem = lvData.Items[key];
				listViewItem.Text = timeText;
				listViewItem.SubItems[openColumnIndex].Text = openText;
				listViewItem.SubItems[highColumnIndex].Text = highText;
				listViewItem.SubItems[lowColumnIndex].Text = lowText;
				listViewItem.SubItems[closeColumnIndex].Text = closeText;
				listViewItem.SubItems[volumeColumnIndex].Text = volumeText;
			}
			else
			{
				listViewItem = lvData.Items.Add(key, timeText);
				// Add(string, string) takes the text and an image key, so the row's key is set here.
				listViewItem.Name = key;
				listViewItem.Text = timeText;
				listViewItem.SubItems.Add(openText);
				listViewItem.SubItems.Add(highText);
				listViewItem.SubItems.Add(lowText);
				listViewItem.SubItems.Add(closeText);
				listViewItem.SubItems.Add(volumeText);
			}
		}

		private void AddTickItems(Ticks ticks)
		{
			long duplicateIndex = 0L;
			long count = 0L;
			Tick previousTick = null;
			try
			{
				lvData.BeginUpdate();
				foreach (Tick item in ticks)
				{
					// Only consecutive ticks with equal timestamps get distinct suffixes. For
					// three ticks at time T the keys are T.0, T.1 and T.2, and the next tick with
					// a different time resets the suffix to 0.
					duplicateIndex = ((previousTick != null && previousTick.Timestamp == item.Timestamp) ? (duplicateIndex + 1) : 0);
					double bid = item.Bid;
					double bidVolume = item.BidVolume;
					string key = item.Timestamp.Ticks + "." + duplicateIndex;
					string timeText = $"{item.Timestamp.ToShortDateString()} {item.Timestamp.ToString("HH:mm:ss:fff")}";
					// Ticks carry no open, high or low values, so the bid goes in the Close column
					// and the bid volume in the Volume column.
					string openText = "";
					string highText = "";
					string lowText = "";
					string closeText = bid.ToString(CultureInfo.CurrentCulture);
					string volumeText = bidVolume.ToString(CultureInfo.CurrentCulture);
					ListViewItem listViewItem = lvData.Items.Add(key, timeText);
					// Add used the key as the row text, so the time text is assigned again here.
					listViewItem.Text = timeText;
					listViewItem.SubItems.Add(openText);
					listViewItem.SubItems.Add(highText);
					listViewItem.SubItems.Add(lowText);
					listViewItem.SubItems.Add(closeText);
					listViewItem.SubItems.Add(volumeText);
					previousTick = item;
					count++;
					// Every 100 rows, painting resumes and DoEvents pumps pending messages so the
					// window stays responsive, then updates are suspended again. For 250 ticks
					// this happens after rows 100 and 200.
					if (count % 100 == 0)
					{
						lvData.EndUpdate();
						Application.DoEvents();
						lvData.BeginUpdate();
					}
				}
			}
			finally
			{
				// Runs even if adding a row throws, so the list is never left with updates
				// suspended.
				lvData.EndUpdate();
			}
		}

		private void ShowTicks(Ticks ticks)
		{
			if (InvokeRequired)
			{
				// Invoke blocks the caller until the UI thread has added all rows of the batch.
				object[] args = new object[1] { ticks };
				Invoke(new ShowTicksDelegate(ShowTicks), args);
			}
			else
			{
				AddTickItems(ticks);
			}
		}

		private void ShowBar(Bar bar)
		{
			if (InvokeRequired)
			{
				object[] args = new object[1] { bar };
				Invoke(new ShowBarDelegate(ShowBar), args);
			}
			else
			{
				UpdateBarItem(bar);
			}
		}

		private void BeginListUpdate()
		{
			lvData.BeginUpdate();
		}

		private void EndListUpdate()
		{
			lvData.EndUpdate();
		}

		private void HandleDataComplete(ProgressReport info)
		{
			try
			{
				SetStatus(LocalizedStrings.PopulatingListStatus);
				// BeginUpdate and EndUpdate must run on the UI thread, so both are invoked. Each
				// ShowBar call also marshals its own row.
				Invoke(new BeginListUpdateDelegate(BeginListUpdate));
				foreach (Bar value in bars.Values)
				{
					ShowBar(value);
				}
				Invoke(new EndListUpdateDelegate(EndListUpdate));
				SetStatus(LocalizedStrings.ReadyStatus);
			}
			catch (Exception ex)
			{
				// Any failure while filling the list ends as a status message instead of
				// propagating to the requester.
				SetStatus(string.Format(LocalizedStrings.ErrorLoadingData, ex.Message));
			}
		}

		private void HandleError(string message)
		{
			SetStatus(message);
		}

		private void HandleInfo(ProgressReport info)
		{
			SetStatus(info.Description);
		}

		private void ViewDataForm_Load(object sender, EventArgs e)
		{
			// The order of the columns added here fixes the sub-item indices held in the static
			// fields.
			lvData.Columns.Add(string.Format("{0}/{1}", LocalizedStrings.Date, LocalizedStrings.Time), 160);
			lvData.Columns.Add(LocalizedStrings.Open, 80);
			lvData.Columns.Add(LocalizedStrings.High, 80);
			lvData.Columns.Add(LocalizedStrings.Low, 80);
			lvData.Columns.Add(LocalizedStrings.Close, 80);
			lvData.Columns.Add(LocalizedStrings.Volume, 120);
			cbTimeframe.Items.AddRange(Timeframes.ToArray());
			cbTimeframe.SelectedItem = Timeframe.FiveMinute;
		}

		private void ViewDataForm_Shown(object sender, EventArgs e)
		{
			if (Symbol != null)
			{
				Text = $"{LocalizedStrings.DataInspector} {Symbol.SymbolName}";
			}
		}

		private void ViewDataForm_FormClosed(object sender, FormClosedEventArgs e)
		{
		}

		private void ViewDataForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			// Stops the request thread before the form closes, so it does not keep invoking onto
			// the form afterwards.
			StopRequestThread();
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(ViewDataForm));
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.label1 = new System.Windows.Forms.Label();
			this.cbTimeframe = new System.Windows.Forms.ComboBox();
			this.btnRequest = new System.Windows.Forms.Button();
			this.label3 = new System.Windows.Forms.Label();
			this.dtTo = new System.Windows.Forms.DateTimePicker();
			this.label2 = new System.Windows.Forms.Label();
			this.dtFrom = new System.Windows.Forms.DateTimePicker();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.lvData = new System.Windows.Forms.ListView();
			this.statusStrip1 = new System.Windows.Forms.StatusStrip();
			this.statusMain = new System.Windows.Forms.ToolStripStatusLabel();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.statusStrip1.SuspendLayout();
			base.SuspendLayout();
			resources.ApplyResources(groupBox1, "groupBox1");
			groupBox1.Controls.Add(label1);
			groupBox1.Controls.Add(cbTimeframe);
			groupBox1.Controls.Add(btnRequest);
			groupBox1.Controls.Add(label3);
			groupBox1.Controls.Add(dtTo);
			groupBox1.Controls.Add(label2);
			groupBox1.Controls.Add(dtFrom);
			groupBox1.Name = "groupBox1";
			groupBox1.TabStop = false;
			resources.ApplyResources(label1, "label1");
			label1.Name = "label1";
			resources.ApplyResources(cbTimeframe, "cbTimeframe");
			cbTimeframe.DropDownStyle = ComboBoxStyle.DropDownList;
			cbTimeframe.FormattingEnabled = true;
			cbTimeframe.Name = "cbTimeframe";
			resources.ApplyResources(btnRequest, "btnRequest");
			btnRequest.Name = "btnRequest";
			btnRequest.UseVisualStyleBackColor = true;
			btnRequest.Click += btnRequest_Click;
			resources.ApplyResources(label3, "label3");
			label3.Name = "label3";
			resources.ApplyResources(dtTo, "dtTo");
			dtTo.Format = DateTimePickerFormat.Short;
			dtTo.Name = "dtTo";
			resources.ApplyResources(label2, "label2");
			label2.Name = "label2";
			resources.ApplyResources(dtFrom, "dtFrom");
			dtFrom.Format = DateTimePickerFormat.Short;
			dtFrom.Name = "dtFrom";
			resources.ApplyResources(groupBox2, "groupBox2");
			groupBox2.Controls.Add(lvData);
			groupBox2.Name = "groupBox2";
			groupBox2.TabStop = false;
			resources.ApplyResources(lvData, "lvData");
			lvData.FullRowSelect = true;
			lvData.HideSelection = false;
			lvData.Name = "lvData";
			lvData.UseCompatibleStateImageBehavior = false;
			lvData.View = View.Details;
			resources.ApplyResources(statusStrip1, "statusStrip1");
			ToolStripItemCollection items = statusStrip1.Items;
			ToolStripItem[] value = new ToolStripItem[1] { statusMain };
			items.AddRange(value);
			statusStrip1.Name = "statusStrip1";
			resources.ApplyResources(statusMain, "statusMain");
			statusMain.Name = "statusMain";
			resources.ApplyResources(this, "$this");
			base.AutoScaleMode = AutoScaleMode.Font;
			base.Controls.Add(statusStrip1);
			base.Controls.Add(groupBox2);
			base.Controls.Add(groupBox1);
			base.FormBorderStyle = FormBorderStyle.SizableToolWindow;
			base.Name = "ViewDataForm";
			base.FormClosing += new FormClosingEventHandler(ViewDataForm_FormClosing);
			base.FormClosed += new FormClosedEventHandler(ViewDataForm_FormClosed);
			base.Load += ViewDataForm_Load;
			base.Shown += ViewDataForm_Shown;
			groupBox1.ResumeLayout(false);
			groupBox1.PerformLayout();
			groupBox2.ResumeLayout(false);
			statusStrip1.ResumeLayout(false);
			statusStrip1.PerformLayout();
			base.ResumeLayout(false);
			base.PerformLayout();
		}

		private void RequestData()
		{
			// Runs on the request thread. All handlers are attached before Download starts, so no
			// event raised by the download is lost.
			dataRequester = MainForm.CreateDataRequester();
			dataRequester.OnInfo += HandleInfo;
			dataRequester.OnError += HandleError;
			dataRequester.OnDataComplete += HandleDataComplete;
			dataRequester.OnData += HandleData;
			dataRequester.Download(Symbol, FromDate, ToDate, DownloadDataType.const_0, DownloadPriceType.const_0);
		}
	}
}
