using System.Windows.Forms;

namespace App
{
	internal sealed class ControlsGetter
	{
		internal static Control.ControlCollection Invoke(Control control)
		{
			return control.Controls;
		}
	}
}
