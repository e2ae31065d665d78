using System;

namespace App
{
	internal sealed class DelegateDynamicInvoker
	{
		internal static object Invoke(Delegate method, object[] args)
		{
			return method.DynamicInvoke(args);
		}
	}
}
