using System;

namespace App
{
	internal sealed class SingletonHolder043
	{
		internal static object Invoke(Delegate method, object[] args)
		{
			return method.DynamicInvoke(args);
		}
	}
}
