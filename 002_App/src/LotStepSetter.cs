namespace App
{
	internal sealed class LotStepSetter
	{
		internal static void Invoke(SymbolInfo info, double value)
		{
			info.LotStep = value;
		}
	}
}
