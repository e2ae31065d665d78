using System.Windows.Forms;

namespace App
{
	internal sealed class CancelButtonSetter
	{
		internal static void Invoke(Form form, IButtonControl button)
		{
			form.CancelButton = button;
		}
	}
}
