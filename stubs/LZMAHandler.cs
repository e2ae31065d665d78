// Stands in for the LZMA SDK decoder that TickDataCache uses for the hourly tick files (outside
// code, not in the first commit); it hands the work on to the SharpCompress package.
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace App
{
	internal sealed class LZMAHandler
	{
		private byte[] properties;

		/// <summary>
		/// Keeps the properties header (lc/lp/pb and dictionary size) for Code.
		/// </summary>
		public void SetDecoderProperties(byte[] properties)
		{
			this.properties = properties;
		}

		/// <summary>
		/// Decodes inSize bytes of inStream into outStream; an outSize of -1 decodes up to the end
		/// marker. No caller reports progress, so progress is not read.
		/// </summary>
		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, object progress)
		{
			new LzmaStream(properties, inStream, inSize, outSize).CopyTo(outStream);
		}
	}
}
