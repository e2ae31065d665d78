using System;
using System.ComponentModel;

namespace App
{
	internal sealed class ComponentResourceManagerFactory
	{
		internal static ComponentResourceManager Call(Type type)
		{
			return new ComponentResourceManager(type);
		}

		internal static ComponentResourceManager Invoke(Type type)
		{
			return new ComponentResourceManager(type);
		}
	}
}
