using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using ZedGraph;

namespace ns8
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

		private Class77 bars = new Class77();

		private Class76 currentBar;

		private Class85 selectedTimeframe;

		private Thread requestThread;

		public Class81 Symbol { get; set; }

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
			lblFrom.Text = Class27.Starts;
			lblTo.Text = Class27.Ends;
			btnRequest.Text = Class27.Request;
			// Candles need a bar period, so the tick timeframe is left out.
			cbTimeframe.Items.AddRange(Class86.ToArray());
			cbTimeframe.Items.Remove(Class85.Tick);
			cbTimeframe.SelectedItem = Class85.FiveMinute;
		}

		private void ChartDataForm_Shown(object sender, EventArgs e)
		{
			if (Symbol != null)
			{
				Text = $"{Class27.ChartTitle} {Symbol.SymbolName}";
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
			bars = new Class77();
			currentBar = null;
			selectedTimeframe = (Class85)cbTimeframe.SelectedItem ?? Class85.FiveMinute;
			DateTime from = dtFrom.Value;
			DateTime to = dtTo.Value;
			statusMain.Text = Class27.RequestingDataStatus;
			requestThread = new Thread(() => RequestData(from, to));
			requestThread.Start();
		}

		private void RequestData(DateTime from, DateTime to)
		{
			Class53 dataRequester = MainForm.smethod_1();
			dataRequester.OnInfo += info => SetStatus(info.Description);
			dataRequester.OnError += SetStatus;
			dataRequester.OnData += HandleData;
			dataRequester.OnDataComplete += HandleDataComplete;
			dataRequester.method_1(Symbol, from, to, Enum9.const_0, Enum10.const_0);
		}

		private void HandleData(Class49 data)
		{
			Class51 tickData = data as Class51;
			if (tickData != null)
			{
				// The returned bar is fed back into the next call, until the request completes.
				currentBar = Class32.BuildBar(tickData.Data, bars, currentBar, selectedTimeframe.Period, true);
			}
		}

		private void HandleDataComplete(Class52 info)
		{
			try
			{
				Invoke(new MethodInvoker(DrawBars));
				SetStatus(Class27.ReadyStatus);
			}
			catch (Exception ex)
			{
				SetStatus(string.Format(Class27.ErrorInChartStatus, ex.Message));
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
			foreach (Class76 bar in bars.Values)
			{
				points.Add(new StockPt(new XDate(bar.BeginTime), (double)bar.High, (double)bar.Low, (double)bar.Open, (double)bar.Close, bar.Volume));
			}
			GraphPane pane = chart.GraphPane;
			pane.CurveList.Clear();
			pane.Title.Text = Text;
			pane.XAxis.Type = AxisType.DateAsOrdinal;
			pane.XAxis.Title.Text = Class27.Date;
			pane.YAxis.Title.Text = Class27.Price;
			pane.AddJapaneseCandleStick(Symbol.SymbolName, points);
			chart.AxisChange();
			chart.Invalidate();
		}
	}
}
