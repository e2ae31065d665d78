using System.Windows.Forms;

namespace App
{
	internal sealed class ZoomController
	{
		internal static void Call(Button button, DialogResult result)
		{
			button.DialogResult = result;
		}
	}
}
