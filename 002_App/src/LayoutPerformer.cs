using System.Windows.Forms;

namespace App
{
	internal sealed class LayoutPerformer
	{
		internal static void Call(Control control)
		{
			control.PerformLayout();
		}

		internal static void Invoke(Control control)
		{
			control.PerformLayout();
		}
	}
}
