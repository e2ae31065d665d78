using System.Windows.Forms;

namespace App
{
	internal sealed class LayoutResumer
	{
		internal static void Call(Control control, bool performLayout)
		{
			control.ResumeLayout(performLayout);
		}

		internal static void Invoke(Control control, bool performLayout)
		{
			control.ResumeLayout(performLayout);
		}
	}
}
