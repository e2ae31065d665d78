using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;
using Beldelix.Model;
using Bar = Beldelix.Model.Bar;
using Symbol = Beldelix.Model.Symbol;

namespace App
{
	/// <summary>
	/// Draws one symbol's bars as candlesticks. The data is loaded as in the data viewer: a request
	/// thread feeds ticks, which are aggregated into bars of the chosen timeframe and drawn once the
	/// request completes.
	/// </summary>
	internal sealed class ChartDataForm : Form
	{
		private readonly DateTimePicker dtFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };

		private readonly DateTimePicker dtTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Width = 100 };

		private readonly ComboBox cbTimeframe = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 100 };

		private readonly System.Windows.Forms.Label lblFrom = new System.Windows.Forms.Label { AutoSize = true, Anchor = AnchorStyles.Left };

		private readonly System.Windows.Forms.Label lblTo = new System.Windows.Forms.Label { AutoSize = true, Anchor = AnchorStyles.Left };

		private readonly Button btnRequest = new Button { AutoSize = true };

		private readonly ZedGraphControl chart = new ZedGraphControl { Dock = DockStyle.Fill };

		private readonly ToolStripStatusLabel statusMain = new ToolStripStatusLabel();

		private Bars bars = new Bars();

		private Bar currentBar;

		private Timeframe selectedTimeframe;

		private Thread requestThread;

		public Symbol Symbol { get; set; }

		public ChartDataForm()
		{
			FlowLayoutPanel top = new FlowLayoutPanel { Dock = DockStyle.Top, AutoSize = true };
			top.Controls.AddRange(new Control[] { lblFrom, dtFrom, lblTo, dtTo, cbTimeframe, btnRequest });
			StatusStrip status = new StatusStrip();
			status.Items.Add(statusMain);
			Controls.Add(chart);
			Controls.Add(top);
			Controls.Add(status);
			ClientSize = new Size(700, 450);
			FormBorderStyle = FormBorderStyle.SizableToolWindow;
			// The default range runs from a week ago up to yesterday.
			dtFrom.Value = DateTime.Now.AddDays(-7.0);
			dtTo.Value = DateTime.Now.AddDays(-1.0);
			btnRequest.Click += btnRequest_Click;
			Load += ChartDataForm_Load;
			Shown += ChartDataForm_Shown;
			FormClosing += ChartDataForm_FormClosing;
		}

		private void ChartDataForm_Load(object sender, EventArgs e)
		{
			lblFrom.Text = LocalizedStrings.Starts;
			lblTo.Text = LocalizedStrings.Ends;
			btnRequest.Text = LocalizedStrings.Request;
			// Candles need a bar period, so the tick timeframe is left out.
			cbTimeframe.Items.AddRange(Timeframes.ToArray());
			cbTimeframe.Items.Remove(Timeframe.Tick);
			cbTimeframe.SelectedItem = Timeframe.FiveMinute;
		}

		private void ChartDataForm_Shown(object sender, EventArgs e)
		{
			if (Symbol != null)
			{
				Text = $"{LocalizedStrings.ChartTitle} {Symbol.SymbolName}";
			}
		}

		private void ChartDataForm_FormClosing(object sender, FormClosingEventArgs e)
		{
			StopRequestThread();
		}

		private void StopRequestThread()
		{
			if (requestThread == null)
			{
				return;
			}
			try
			{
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
			// The running request is stopped first, and aggregation then restarts from nothing, so
			// bars of an earlier request never mix in.
			StopRequestThread();
			bars = new Bars();
			currentBar = null;
			selectedTimeframe = (Timeframe)cbTimeframe.SelectedItem ?? Timeframe.FiveMinute;
			DateTime from = dtFrom.Value;
			DateTime to = dtTo.Value;
			statusMain.Text = LocalizedStrings.RequestingDataStatus;
			requestThread = new Thread(() => RequestData(from, to));
			requestThread.Start();
		}

		private void RequestData(DateTime from, DateTime to)
		{
			TickDataCache dataRequester = MainForm.CreateDataRequester();
			dataRequester.OnInfo += info => SetStatus(info.Description);
			dataRequester.OnError += SetStatus;
			dataRequester.OnData += HandleData;
			dataRequester.OnDataComplete += HandleDataComplete;
			dataRequester.Download(Symbol, from, to, DownloadDataType.const_0, DownloadPriceType.const_0);
		}

		private void HandleData(SymbolRequest data)
		{
			TickRequest tickData = data as TickRequest;
			if (tickData != null)
			{
				// The returned bar is fed back into the next call, until the request completes.
				currentBar = BarAggregator.BuildBar(tickData.Data, bars, currentBar, selectedTimeframe.Period, true);
			}
		}

		private void HandleDataComplete(ProgressReport info)
		{
			try
			{
				Invoke(new MethodInvoker(DrawBars));
				SetStatus(LocalizedStrings.ReadyStatus);
			}
			catch (Exception ex)
			{
				SetStatus(string.Format(LocalizedStrings.ErrorInChartStatus, ex.Message));
			}
		}

		/// <summary>
		/// The request thread reports here, so the label is set on the UI thread.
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

		private void DrawBars()
		{
			StockPointList points = new StockPointList();
			foreach (Bar bar in bars.Values)
			{
				points.Add(new StockPt(new XDate(bar.BeginTime), (double)bar.High, (double)bar.Low, (double)bar.Open, (double)bar.Close, bar.Volume));
			}
			GraphPane pane = chart.GraphPane;
			pane.CurveList.Clear();
			pane.Title.Text = Text;
			pane.XAxis.Type = AxisType.DateAsOrdinal;
			pane.XAxis.Title.Text = LocalizedStrings.Date;
			pane.YAxis.Title.Text = LocalizedStrings.Price;
			pane.AddJapaneseCandleStick(Symbol.SymbolName, points);
			chart.AxisChange();
			chart.Invalidate();
		}
	}
}
