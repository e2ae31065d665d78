using Beldelix.Model;

namespace App
{
	internal sealed class TickFactory
	{
		internal static Tick Create()
		{
			return new Tick();
		}
	}
}
