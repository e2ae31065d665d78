using System.IO;

namespace App
{
	internal sealed class c4eed79d060a04e0c606d52a4321aa5e7
	{
		internal static void c3467bde97541753bcbc700f6dc515a5e(Stream stream, long position)
		{
			stream.Position = position;
		}
	}
}
