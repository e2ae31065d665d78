using System;
using Beldelix.Model;

namespace App
{
	internal sealed class SymbolTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle()
		{
			return typeof(Symbol).TypeHandle;
		}
	}
}
