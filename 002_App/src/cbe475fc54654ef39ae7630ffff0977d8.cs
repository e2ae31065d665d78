using System.IO;

namespace App
{
	internal sealed class cbe475fc54654ef39ae7630ffff0977d8
	{
		internal static long c3467bde97541753bcbc700f6dc515a5e(Stream stream)
		{
			return stream.Length;
		}
	}
}
