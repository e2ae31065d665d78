using System;

namespace App
{
	internal sealed class Mt4ServerSelectorTypeHandle
	{
		/// <summary>
		/// Returns the runtime handle for Mt4ExportForm.
		/// </summary>
		internal static RuntimeTypeHandle GetC8b6Handle()
		{
			return typeof(Mt4ExportForm).TypeHandle;
		}
	}
}
