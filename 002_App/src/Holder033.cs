using System.Drawing;

namespace App
{
	internal sealed class Holder033
	{
		internal static Color Call()
		{
			return SystemColors.Window;
		}
	}
}
