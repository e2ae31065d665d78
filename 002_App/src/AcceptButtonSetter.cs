using System.Windows.Forms;

namespace App
{
	internal sealed class AcceptButtonSetter
	{
		internal static void Invoke(Form form, IButtonControl button)
		{
			form.AcceptButton = button;
		}
	}
}
