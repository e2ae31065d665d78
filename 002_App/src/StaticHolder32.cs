using System.Windows.Forms;

namespace App
{
	internal sealed class StaticHolder32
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
