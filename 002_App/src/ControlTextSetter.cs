using System.Windows.Forms;

namespace App
{
	internal sealed class ControlTextSetter
	{
		internal static void Call(Control control, string text)
		{
			control.Text = text;
		}

		internal static void Invoke(Control control, string text)
		{
			control.Text = text;
		}
	}
}
