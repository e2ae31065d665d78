using System.Diagnostics;
using System.IO;

namespace App
{
	/// <summary>
	/// Whether a process runs under the name of the given program file.
	/// </summary>
	internal sealed class ProcessRunningChecker
	{
		internal static bool IsTerminalRunning(string path)
		{
			return Process.GetProcessesByName(Path.GetFileNameWithoutExtension(path)).Length > 0;
		}
	}
}
