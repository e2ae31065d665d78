using System.Windows.Forms;

namespace App
{
	internal sealed class ControlTextGetter
	{
		internal static string Invoke(Control control)
		{
			return control.Text;
		}
	}
}
