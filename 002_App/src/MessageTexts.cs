namespace App
{
	internal sealed class MessageTexts
	{
		internal static string TerminalNotRunning()
		{
			return "The MetaTrader terminal is not running. Start it and try again.";
		}
	}
}
