using System.Windows.Forms;

namespace App
{
	internal sealed class LayoutSuspender
	{
		internal static void Call(Control control)
		{
			control.SuspendLayout();
		}

		internal static void Invoke(Control control)
		{
			control.SuspendLayout();
		}
	}
}
