using System.Windows.Forms;

namespace App
{
	internal sealed class GroupBoxTabStopSetter
	{
		internal static void Call(GroupBox groupBox, bool value)
		{
			groupBox.TabStop = value;
		}

		internal static void Invoke(GroupBox groupBox, bool value)
		{
			groupBox.TabStop = value;
		}
	}
}
