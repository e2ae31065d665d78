using System.Windows.Forms;

namespace App
{
	internal sealed class LinkLabelTabStopSetter
	{
		internal static void Call(LinkLabel label, bool value)
		{
			label.TabStop = value;
		}
	}
}
