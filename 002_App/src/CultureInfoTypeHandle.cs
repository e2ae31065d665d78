using System;
using System.Globalization;

namespace App
{
	internal sealed class CultureInfoTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle()
		{
			return typeof(CultureInfo).TypeHandle;
		}
	}
}
