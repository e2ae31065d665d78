using System.Windows.Forms;

namespace App
{
	internal sealed class GroupBoxFactory
	{
		internal static GroupBox Call()
		{
			return new GroupBox();
		}

		internal static GroupBox Invoke()
		{
			return new GroupBox();
		}
	}
}
