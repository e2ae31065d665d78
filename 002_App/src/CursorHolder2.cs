using System.IO;

namespace App
{
	internal sealed class CursorHolder2
	{
		internal static MemoryStream Call()
		{
			return new MemoryStream();
		}
	}
}
