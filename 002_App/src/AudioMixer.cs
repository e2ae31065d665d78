namespace App
{
	internal sealed class AudioMixer
	{
		internal static double Invoke(SymbolInfo info)
		{
			return info.MarginMaintenance;
		}
	}
}
