using System.Windows.Forms;

namespace App
{
	internal sealed class FilterSlot
	{
		internal static void Call(LinkLabel label, bool value)
		{
			label.TabStop = value;
		}
	}
}
