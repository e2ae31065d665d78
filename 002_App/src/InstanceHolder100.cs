using System.Drawing;
using System.Windows.Forms;

namespace App
{
	internal sealed class InstanceHolder100
	{
		internal static void Call(Control control, Color color)
		{
			control.ForeColor = color;
		}
	}
}
