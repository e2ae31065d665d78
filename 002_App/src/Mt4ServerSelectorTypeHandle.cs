using System;

namespace App
{
	internal sealed class Mt4ServerSelectorTypeHandle
	{
		/// <summary>
		/// Returns the runtime handle for Mt4ServerSelector.
		/// </summary>
		internal static RuntimeTypeHandle GetC8b6Handle()
		{
			return typeof(Mt4ServerSelector).TypeHandle;
		}
	}
}
