using System.IO;

namespace App
{
	internal sealed class StaticHolder522
	{
		internal static void c3467bde97541753bcbc700f6dc515a5e(Stream stream)
		{
			stream.Dispose();
		}
	}
}
