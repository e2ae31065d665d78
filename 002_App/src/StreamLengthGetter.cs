using System.IO;

namespace App
{
	internal sealed class StreamLengthGetter
	{
		internal static long Invoke(Stream stream)
		{
			return stream.Length;
		}
	}
}
