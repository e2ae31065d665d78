using System.IO;

namespace App
{
	internal sealed class BinaryReaderCloser
	{
		/// <summary>
		/// Closes the underlying stream too.
		/// </summary>
		internal static void Invoke(BinaryReader reader)
		{
			reader.Close();
		}
	}
}
