using System.Windows.Forms;

namespace App
{
	internal sealed class ScaleModeAssigner
	{
		internal static void Invoke(ContainerControl control, AutoScaleMode mode)
		{
			control.AutoScaleMode = mode;
		}
	}
}
