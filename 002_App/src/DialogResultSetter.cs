using System.Windows.Forms;

namespace App
{
	internal sealed class DialogResultSetter
	{
		internal static void Call(Button button, DialogResult result)
		{
			button.DialogResult = result;
		}
	}
}
