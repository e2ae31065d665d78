using System;

namespace App
{
	internal sealed class ResultTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle()
		{
			return typeof(CredentialsForm).TypeHandle;
		}
	}
}
