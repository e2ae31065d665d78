/*
 * Returns the runtime type handle of the byte type.
 */
using System;

namespace App
{
	internal sealed class ByteTypeHandle
	{
		internal static RuntimeTypeHandle GetByteHandle()
		{
			return typeof(byte).TypeHandle;
		}
	}
}
