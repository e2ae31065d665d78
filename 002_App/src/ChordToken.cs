using System.IO;

namespace App
{
	internal sealed class ChordToken
	{
		/// <summary>
		/// Returns the count actually read, which may be less than count.
		/// </summary>
		internal static int c3467bde97541753bcbc700f6dc515a5e(Stream stream, byte[] buffer, int offset, int count)
		{
			return stream.Read(buffer, offset, count);
		}
	}
}
