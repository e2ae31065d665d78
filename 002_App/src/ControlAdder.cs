using System.Windows.Forms;

namespace App
{
	internal sealed class ControlAdder
	{
		internal static void Call(Control.ControlCollection controls, Control control)
		{
			controls.Add(control);
		}

		internal static void Invoke(Control.ControlCollection controls, Control control)
		{
			controls.Add(control);
		}

		internal static void InvokeWith(Control.ControlCollection controls, Control control)
		{
			controls.Add(control);
		}
	}
}
