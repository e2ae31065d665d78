using Beldelix.DataExport.Mt4;

namespace App
{
	/// <summary>
	/// The starting value of the terminal parameter: a terminal with no folders.
	/// </summary>
	internal sealed class Mt4TerminalFactory
	{
		internal static object Invoke()
		{
			return new Mt4Terminal();
		}
	}
}
