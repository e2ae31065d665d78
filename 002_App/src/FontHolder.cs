using System.ComponentModel;

namespace App
{
	internal sealed class FontHolder
	{
		internal static void Invoke(ISupportInitialize component)
		{
			component.EndInit();
		}
	}
}
