/*
 * Returns the runtime handle of the open generic EqualityComparer<> type definition.
 */
using System;
using System.Collections.Generic;

namespace App
{
	internal sealed class EqualityComparerTypeHandle
	{
		internal static RuntimeTypeHandle GetEqualityComparerHandle()
		{
			return typeof(EqualityComparer<>).TypeHandle;
		}
	}
}
