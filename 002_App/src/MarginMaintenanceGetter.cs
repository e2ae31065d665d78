namespace App
{
	internal sealed class MarginMaintenanceGetter
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.MarginMaintenance;
		}
	}
}
