using System.Windows.Forms;

namespace App
{
	internal sealed class ControlsAccessor
	{
		internal static Control.ControlCollection Call(Control control)
		{
			return control.Controls;
		}

		internal static Control.ControlCollection Invoke(Control control)
		{
			return control.Controls;
		}
	}
}
