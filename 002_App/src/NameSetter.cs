using System.Windows.Forms;

namespace App
{
	internal sealed class NameSetter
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
