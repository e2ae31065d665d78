using System.IO;
using Beldelix.DataExport.Mt4;

namespace App
{
	internal sealed class TerminalExecutablePathBuilder
	{
		internal static string GetTerminalPath(Mt4Terminal terminal)
		{
			return Path.Combine(terminal.InstallDir, "terminal.exe");
		}
	}
}
