using System.Windows.Forms;

namespace App
{
	internal sealed class ShowInTaskbarSetter
	{
		internal static void Invoke(Form form, bool value)
		{
			form.ShowInTaskbar = value;
		}
	}
}
