using System.ComponentModel;

namespace App
{
	internal sealed class EndInitProxy
	{
		internal static void Invoke(ISupportInitialize component)
		{
			component.EndInit();
		}
	}
}
