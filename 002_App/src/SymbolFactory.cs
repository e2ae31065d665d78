using Beldelix.Model;

namespace App
{
	internal sealed class SymbolFactory
	{
		internal static Symbol Create(string name)
		{
			return new Symbol(name);
		}
	}
}
