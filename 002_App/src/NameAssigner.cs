using System.Windows.Forms;

namespace App
{
	internal sealed class NameAssigner
	{
		internal static void Call(Control control, string name)
		{
			control.Name = name;
		}

		internal static void Invoke(Control control, string name)
		{
			control.Name = name;
		}
	}
}
