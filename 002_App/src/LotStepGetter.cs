namespace App
{
	internal sealed class LotStepGetter
	{
		internal static double Apply(SymbolInfo symbol)
		{
			return symbol.LotStep;
		}

		internal static double Invoke(SymbolInfo info)
		{
			return info.LotStep;
		}
	}
}
