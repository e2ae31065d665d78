using System;
using System.Windows.Forms;

namespace App
{
	/// <summary>
	/// A button that opens its drop-down menu below itself. SelectionChanged is raised before the
	/// menu opens, by a click or a right-click, so the form knows which box the chosen entry is for.
	/// </summary>
	public sealed class ChoiceSelector : Button
	{
		public event EventHandler SelectionChanged;

		public ContextMenuStrip DropDownMenu { get; set; }

		protected override void OnMouseDown(MouseEventArgs e)
		{
			if (e.Button == MouseButtons.Right)
				SelectionChanged?.Invoke(this, EventArgs.Empty);
			base.OnMouseDown(e);
		}

		protected override void OnClick(EventArgs e)
		{
			SelectionChanged?.Invoke(this, EventArgs.Empty);
			base.OnClick(e);
			DropDownMenu?.Show(this, 0, Height);
		}
	}
}
