using System;

namespace App
{
	/// <summary>
	/// Returns the runtime handle for MainForm2.
	/// </summary>
	internal sealed class MainForm2TypeHandle
	{
		internal static RuntimeTypeHandle GetNestedHandle()
		{
			return typeof(MainForm2).TypeHandle;
		}
	}
}
