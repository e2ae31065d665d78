using System.Drawing;
using System.Windows.Forms;

namespace App
{
	internal sealed class BackColorSetter
	{
		internal static void Invoke(Control control, Color color)
		{
			control.BackColor = color;
		}
	}
}
