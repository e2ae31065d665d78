using System.ComponentModel;

namespace App
{
	internal sealed class BeginInitProxy
	{
		internal static void Invoke(ISupportInitialize component)
		{
			component.BeginInit();
		}
	}
}
