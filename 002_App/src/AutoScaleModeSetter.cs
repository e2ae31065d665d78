using System.Windows.Forms;

namespace App
{
	internal sealed class AutoScaleModeSetter
	{
		internal static void Invoke(ContainerControl control, AutoScaleMode mode)
		{
			control.AutoScaleMode = mode;
		}
	}
}
