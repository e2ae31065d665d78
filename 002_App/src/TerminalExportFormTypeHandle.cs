using System;

namespace App
{
	internal sealed class TerminalExportFormTypeHandle
	{
		/// <summary>
		/// Returns the runtime handle for TerminalExportForm.
		/// </summary>
		internal static RuntimeTypeHandle GetC4dbHandle()
		{
			return typeof(TerminalExportForm).TypeHandle;
		}
	}
}
