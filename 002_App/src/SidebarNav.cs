using System.Windows.Forms;

namespace App
{
	internal sealed class SidebarNav
	{
		internal static string Invoke(Control control)
		{
			return control.Text;
		}
	}
}
