using System;

namespace App
{
	internal sealed class ProviderTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle()
		{
			return typeof(InputDialog).TypeHandle;
		}
	}
}
