using System;

namespace App
{
	internal sealed class CredentialsFormTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle()
		{
			return typeof(CredentialsForm).TypeHandle;
		}
	}
}
