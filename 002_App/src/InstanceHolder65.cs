using Beldelix.Model;

namespace App
{
	internal sealed class InstanceHolder65
	{
		internal static Symbol Create(string name)
		{
			return new Symbol(name);
		}
	}
}
