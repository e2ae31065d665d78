using System.Windows.Forms;

namespace App
{
	internal sealed class SingletonHolder129
	{
		internal static void Call(Control control)
		{
			control.SuspendLayout();
		}

		internal static void Invoke(Control control)
		{
			control.SuspendLayout();
		}
	}
}
