using System.Windows.Forms;

namespace App
{
	internal sealed class InstanceHolder112
	{
		internal static void Invoke(Form form, bool value)
		{
			form.ShowInTaskbar = value;
		}
	}
}
