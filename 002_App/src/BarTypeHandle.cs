using System;
using Beldelix.Model;

namespace App
{
	internal sealed class BarTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle()
		{
			return typeof(Bar).TypeHandle;
		}
	}
}
