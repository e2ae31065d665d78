using System;

namespace App
{
	internal sealed class NamelessTypeHandle
	{
		/// <summary>
		/// Returns the runtime handle for c8ebaf55161d0d25da25a130869375de8.
		/// </summary>
		internal static RuntimeTypeHandle GetC8ebHandle()
		{
			return typeof(c8ebaf55161d0d25da25a130869375de8).TypeHandle;
		}
	}
}
