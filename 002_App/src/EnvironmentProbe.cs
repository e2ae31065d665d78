using System;

namespace App
{
	internal sealed class EnvironmentProbe
	{
		/// <summary>
		/// True when the program runs in a partial-trust sandbox.
		/// </summary>
		internal static bool IsSandboxed()
		{
			return !AppDomain.CurrentDomain.IsFullyTrusted;
		}
	}
}
