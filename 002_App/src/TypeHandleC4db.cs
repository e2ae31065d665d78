using System;

namespace App
{
	internal sealed class TypeHandleC4db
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
