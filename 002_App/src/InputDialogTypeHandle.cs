using System;

namespace App
{
	internal sealed class InputDialogTypeHandle
	{
		internal static RuntimeTypeHandle GetTypeHandle()
		{
			return typeof(InputDialog).TypeHandle;
		}
	}
}
