using System;

namespace App
{
	internal sealed class ObjectDisposer
	{
		internal static void Call(IDisposable disposable)
		{
			disposable.Dispose();
		}

		internal static void Invoke(IDisposable disposable)
		{
			disposable.Dispose();
		}

		internal static void InvokeWith(IDisposable disposable)
		{
			disposable.Dispose();
		}
	}
}
