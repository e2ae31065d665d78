using System.ComponentModel;

namespace App
{
	internal sealed class ResourceApplier
	{
		internal static void Call(ComponentResourceManager resources, object value, string name)
		{
			resources.ApplyResources(value, name);
		}

		internal static void Invoke(ComponentResourceManager resources, object value, string name)
		{
			resources.ApplyResources(value, name);
		}

		internal static void InvokeWith(ComponentResourceManager resources, object value, string name)
		{
			resources.ApplyResources(value, name);
		}
	}
}
