/*
 * Downloads ticks for one symbol and date range and feeds them into a history exporter. A click
 * builds a transport and an exporter, configures the exporter from a config file, the local time
 * zone, the typed symbol and the ticked timeframes, starts it, and only then starts the download.
 * From there the transport's events drive the work: tick payloads go to WriteTicks, progress
 * updates the label, and completion calls Finish. The generator field is the state shared between
 * the click and those handlers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;
using Beldelix.Model;

namespace App
{
	internal sealed class Form1 : Form
	{
		private Button button1;
		private ComboBox comboSymbol;
		private DateTimePicker dtFrom;
		private DateTimePicker dtTo;
		private CheckBox cbGenTimeframeM1;
		private CheckBox cbGenTimeframeM5;
		private CheckBox cbGenTimeframeM15;
		private CheckBox cbGenTimeframeM30;
		private CheckBox cbGenTimeframeH1;
		private CheckBox cbGenTimeframeH4;
		private CheckBox cbGenTimeframeDaily;
		private CheckBox cbGenTimeframeWeekly;
		private Label label1;
		private Label label2;
		private Label label3;
		private Label lblInfo;

		/// <summary>
		/// Stays null until the first click, so ticks arriving before then are dropped by
		/// transport_OnData.
		/// </summary>
		HistoryExporter generator = null;

		private IContainer components = null;

		public Form1()
		{
			InitializeComponent();
		}

		private void button1_Click(object sender, EventArgs e)
		{
			DukascopyTransport transport = new DukascopyTransport();
			transport.UseProxy = true;
			transport.ProxyUsername = "proxyuser";
			transport.ProxyPassword = "<proxy-password>";
			transport.ProxyDomain = "EXAMPLEDOMAIN";
			transport.ProxyServer = "203.0.113.10";
			transport.ProxyPort = 8080;
			// Handlers are attached before StartDownload so that no early progress or tick event
			// is missed.
			transport.OnData += transport_OnData;
			transport.OnInfo += transport_OnInfo;
			transport.OnDataComplete += transport_OnDataComplete;

			ConfigItem config = new ConfigItem();
			config.Load("Mt4.Default.mt4config");

			// Each click builds a fresh exporter and points the shared field at it, so the
			// handlers write to this one from now on.
			generator = new HistoryExporter(config);
			generator.AdjustTimezone = TimeZoneInfo.Local;

			// The combo box text is read, so a typed value not in the list is used as it stands.
			Symbol symbol = new Symbol(comboSymbol.Text);
			// The picker values go to StartDownload unchanged, time of day included.
			DateTime dateFrom = dtFrom.Value;
			DateTime dateTo = dtTo.Value;

			// Only the ticked timeframes are generated; with none ticked the list stays empty.
			generator.GenerationPeriods.Clear();

			if (cbGenTimeframeM1.Checked) { generator.GenerationPeriods.Add(Mt4Timeframe.PERIOD_M1); }
			if (cbGenTimeframeM5.Checked) { generator.GenerationPeriods.Add(Mt4Timeframe.PERIOD_M5); }
			if (cbGenTimeframeM15.Checked) { generator.GenerationPeriods.Add(Mt4Timeframe.PERIOD_M15); }
			if (cbGenTimeframeM30.Checked) { generator.GenerationPeriods.Add(Mt4Timeframe.PERIOD_M30); }
			if (cbGenTimeframeH1.Checked) { generator.GenerationPeriods.Add(Mt4Timeframe.PERIOD_H1); }
			if (cbGenTimeframeH4.Checked) { generator.GenerationPeriods.Add(Mt4Timeframe.PERIOD_H4); }
			if (cbGenTimeframeDaily.Checked) { generator.GenerationPeriods.Add(Mt4Timeframe.PERIOD_D1); }
			if (cbGenTimeframeWeekly.Checked) { generator.GenerationPeriods.Add(Mt4Timeframe.PERIOD_W1); }

			generator.Symbol = symbol;
			// Runs after Symbol and the periods are set and before the download starts, so the
			// first tick finds them in place.
			generator.Start();

			transport.StartDownload(symbol, dateFrom, dateTo, DownloadDataType.const_0, DownloadPriceType.PriceLast);
		}

		private void transport_OnInfo(ProgressReport info)
        {
            // A null report skips the label update but still pumps messages below.
            if (info != null)
            {
				// For example, a report with Description "X" and PercentComplete 40 shows "X
				// (40)".
				lblInfo.Text = string.Format("{0} ({1})", info.Description, info.PercentComplete);
            }

			// Processes pending window messages so the new label text is painted while the
			// download keeps the UI thread busy.
			Application.DoEvents();
		}

		private void transport_OnDataComplete(ProgressReport info)
		{
			// generator is set here because button1_Click assigns it before calling StartDownload,
			// and that is the only place this handler is attached.
			generator.Finish();
		}

		private void transport_OnData(SymbolRequest data)
		{
			if (generator != null)
			{
				// Only TickRequest payloads carry ticks; other SymbolRequest kinds are ignored.
				if (data is TickRequest)
				{
					// The request's tick data is handed to WriteTicks as it is.
					Ticks tick = ((TickRequest)data).Data;
					generator.WriteTicks(tick);
				}
			}
		}

		private void Form1_Load(object sender, EventArgs e)
		{
			// The default range is the last two months up to now.
			DateTime dt1 = DateTime.Now.AddMonths(-2);
			DateTime dt2 = DateTime.Now.AddDays(0);

			dtFrom.Value = dt1;
			dtTo.Value = dt2;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// All eight timeframe boxes start ticked, so a first click generates every timeframe
		/// unless some are cleared.
		/// </summary>
		private void InitializeComponent()
		{
			ComponentResourceManager resources = new ComponentResourceManager(typeof(Form1));
			this.button1 = new Button();
			this.comboSymbol = new ComboBox();
			this.dtFrom = new DateTimePicker();
			this.dtTo = new DateTimePicker();
			this.cbGenTimeframeM1 = new CheckBox();
			this.cbGenTimeframeM5 = new CheckBox();
			this.cbGenTimeframeM15 = new CheckBox();
			this.cbGenTimeframeM30 = new CheckBox();
			this.cbGenTimeframeH1 = new CheckBox();
			this.cbGenTimeframeH4 = new CheckBox();
			this.cbGenTimeframeDaily = new CheckBox();
			this.cbGenTimeframeWeekly = new CheckBox();
			this.label1 = new Label();
			this.label2 = new Label();
			this.label3 = new Label();
			this.lblInfo = new Label();
			this.SuspendLayout();
			// 
			// button1
			// 
			resources.ApplyResources(this.button1, "button1");
			this.button1.Name = "button1";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new EventHandler(this.button1_Click);
			// 
			// comboSymbol
			// 
			this.comboSymbol.FormattingEnabled = true;
			this.comboSymbol.Items.AddRange(new object[] {
				resources.GetString("comboSymbol.Items")});
			resources.ApplyResources(this.comboSymbol, "comboSymbol");
			this.comboSymbol.Name = "comboSymbol";
			// 
			// dtFrom
			// 
			resources.ApplyResources(this.dtFrom, "dtFrom");
			this.dtFrom.Format = DateTimePickerFormat.Custom;
			this.dtFrom.Name = "dtFrom";
			// 
			// dtTo
			// 
			resources.ApplyResources(this.dtTo, "dtTo");
			this.dtTo.Format = DateTimePickerFormat.Custom;
			this.dtTo.Name = "dtTo";
			// 
			// cbGenTimeframeM1
			// 
			resources.ApplyResources(this.cbGenTimeframeM1, "cbGenTimeframeM1");
			this.cbGenTimeframeM1.Checked = true;
			this.cbGenTimeframeM1.CheckState = CheckState.Checked;
			this.cbGenTimeframeM1.Name = "cbGenTimeframeM1";
			this.cbGenTimeframeM1.UseVisualStyleBackColor = true;
			// 
			// cbGenTimeframeM5
			// 
			resources.ApplyResources(this.cbGenTimeframeM5, "cbGenTimeframeM5");
			this.cbGenTimeframeM5.Checked = true;
			this.cbGenTimeframeM5.CheckState = CheckState.Checked;
			this.cbGenTimeframeM5.Name = "cbGenTimeframeM5";
			this.cbGenTimeframeM5.UseVisualStyleBackColor = true;
			// 
			// cbGenTimeframeM15
			// 
			resources.ApplyResources(this.cbGenTimeframeM15, "cbGenTimeframeM15");
			this.cbGenTimeframeM15.Checked = true;
			this.cbGenTimeframeM15.CheckState = CheckState.Checked;
			this.cbGenTimeframeM15.Name = "cbGenTimeframeM15";
			this.cbGenTimeframeM15.UseVisualStyleBackColor = true;
			// 
			// cbGenTimeframeM30
			// 
			resources.ApplyResources(this.cbGenTimeframeM30, "cbGenTimeframeM30");
			this.cbGenTimeframeM30.Checked = true;
			this.cbGenTimeframeM30.CheckState = CheckState.Checked;
			this.cbGenTimeframeM30.Name = "cbGenTimeframeM30";
			this.cbGenTimeframeM30.UseVisualStyleBackColor = true;
			// 
			// cbGenTimeframeH1
			// 
			resources.ApplyResources(this.cbGenTimeframeH1, "cbGenTimeframeH1");
			this.cbGenTimeframeH1.Checked = true;
			this.cbGenTimeframeH1.CheckState = CheckState.Checked;
			this.cbGenTimeframeH1.Name = "cbGenTimeframeH1";
			this.cbGenTimeframeH1.UseVisualStyleBackColor = true;
			// 
			// cbGenTimeframeH4
			// 
			resources.ApplyResources(this.cbGenTimeframeH4, "cbGenTimeframeH4");
			this.cbGenTimeframeH4.Checked = true;
			this.cbGenTimeframeH4.CheckState = CheckState.Checked;
			this.cbGenTimeframeH4.Name = "cbGenTimeframeH4";
			this.cbGenTimeframeH4.UseVisualStyleBackColor = true;
			// 
			// cbGenTimeframeDaily
			// 
			resources.ApplyResources(this.cbGenTimeframeDaily, "cbGenTimeframeDaily");
			this.cbGenTimeframeDaily.Checked = true;
			this.cbGenTimeframeDaily.CheckState = CheckState.Checked;
			this.cbGenTimeframeDaily.Name = "cbGenTimeframeDaily";
			this.cbGenTimeframeDaily.UseVisualStyleBackColor = true;
			// 
			// cbGenTimeframeWeekly
			// 
			resources.ApplyResources(this.cbGenTimeframeWeekly, "cbGenTimeframeWeekly");
			this.cbGenTimeframeWeekly.Checked = true;
			this.cbGenTimeframeWeekly.CheckState = CheckState.Checked;
			this.cbGenTimeframeWeekly.Name = "cbGenTimeframeWeekly";
			this.cbGenTimeframeWeekly.UseVisualStyleBackColor = true;
			// 
			// label1
			// 
			resources.ApplyResources(this.label1, "label1");
			this.label1.Name = "label1";
			// 
			// label2
			// 
			resources.ApplyResources(this.label2, "label2");
			this.label2.Name = "label2";
			// 
			// label3
			// 
			resources.ApplyResources(this.label3, "label3");
			this.label3.Name = "label3";
			// 
			// lblInfo
			// 
			resources.ApplyResources(this.lblInfo, "lblInfo");
			this.lblInfo.Name = "lblInfo";
			// 
			// Form1
			// 
			resources.ApplyResources(this, "$this");
			this.AutoScaleMode = AutoScaleMode.Font;
			this.Controls.Add(this.lblInfo);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.cbGenTimeframeWeekly);
			this.Controls.Add(this.cbGenTimeframeDaily);
			this.Controls.Add(this.cbGenTimeframeH4);
			this.Controls.Add(this.cbGenTimeframeH1);
			this.Controls.Add(this.cbGenTimeframeM30);
			this.Controls.Add(this.cbGenTimeframeM15);
			this.Controls.Add(this.cbGenTimeframeM5);
			this.Controls.Add(this.cbGenTimeframeM1);
			this.Controls.Add(this.dtTo);
			this.Controls.Add(this.dtFrom);
			this.Controls.Add(this.comboSymbol);
			this.Controls.Add(this.button1);
			this.Name = "Form1";
			this.Load += new EventHandler(this.Form1_Load);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
