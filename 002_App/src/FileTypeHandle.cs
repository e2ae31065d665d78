/*
 * Returns the runtime type handle of the static System.IO.File class.
 */
using System;
using System.IO;

namespace App
{
	internal sealed class FileTypeHandle
	{
		internal static RuntimeTypeHandle GetFileHandle()
		{
			return typeof(File).TypeHandle;
		}
	}
}
