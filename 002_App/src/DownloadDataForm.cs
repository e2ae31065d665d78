using System;
using System.Drawing;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// Asks for the date range of a download. As in the data viewer, the range starts a week ago and
	/// ends yesterday; OK and Cancel close the dialog with their result.
	/// </summary>
	internal sealed class DownloadDataForm : Form
	{
		private readonly DateTimePicker dtFrom = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(60, 12), Width = 120 };

		private readonly DateTimePicker dtTo = new DateTimePicker { Format = DateTimePickerFormat.Short, Location = new Point(60, 40), Width = 120 };

		public DownloadDataForm()
		{
			Button btnOK = new Button { Text = "OK", DialogResult = DialogResult.OK, Location = new Point(24, 76) };
			Button btnCancel = new Button { Text = "Cancel", DialogResult = DialogResult.Cancel, Location = new Point(105, 76) };
			Controls.AddRange(new Control[] {
				new Label { Text = "From:", Location = new Point(12, 16), AutoSize = true }, dtFrom,
				new Label { Text = "To:", Location = new Point(12, 44), AutoSize = true }, dtTo,
				btnOK, btnCancel });
			AcceptButton = btnOK;
			CancelButton = btnCancel;
			Text = "Download data";
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			ShowInTaskbar = false;
			StartPosition = FormStartPosition.CenterParent;
			ClientSize = new Size(196, 110);
			dtFrom.Value = DateTime.Now.AddDays(-7.0);
			dtTo.Value = DateTime.Now.AddDays(-1.0);
		}

		public DateTime FromDate
		{
			get { return dtFrom.Value; }
			set { dtFrom.Value = value; }
		}

		public DateTime ToDate
		{
			get { return dtTo.Value; }
		}
	}
}
