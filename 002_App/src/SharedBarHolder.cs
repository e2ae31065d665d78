using Beldelix.Model;

namespace App
{
	internal sealed class SharedBarHolder
	{
		internal static Bar CurrentBar;
	}
}
