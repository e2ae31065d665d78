using System.Windows.Forms;

namespace App
{
	internal sealed class AutoScaleSetter
	{
		internal static void Call(ContainerControl control, AutoScaleMode mode)
		{
			control.AutoScaleMode = mode;
		}
	}
}
