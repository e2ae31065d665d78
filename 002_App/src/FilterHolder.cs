using System.Drawing;

namespace App
{
	internal sealed class FilterHolder
	{
		internal static Color GetColor()
		{
			return SystemColors.Window;
		}
	}
}
