using System.Drawing;
using System.Windows.Forms;

namespace App
{
	internal sealed class ForeColorSetter
	{
		internal static void Call(Control control, Color color)
		{
			control.ForeColor = color;
		}
	}
}
