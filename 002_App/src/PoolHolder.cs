using System.Windows.Forms;

namespace App
{
	internal sealed class PoolHolder
	{
		internal static void Invoke(Form form, IButtonControl button)
		{
			form.CancelButton = button;
		}
	}
}
