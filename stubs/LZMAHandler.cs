// Stands in for the LZMA SDK decoder that TickDataCache uses for the hourly tick files (outside
// code, not in the first commit); it hands the work on to the SharpCompress package's decoder.
using System.IO;
using SharpCompress.Compressors.LZMA;

namespace App
{
	internal sealed class LZMAHandler
	{
		private readonly Decoder decoder = new Decoder();

		/// <summary>
		/// Takes the properties header (lc/lp/pb and dictionary size) for Code.
		/// </summary>
		public void SetDecoderProperties(byte[] properties)
		{
			decoder.SetDecoderProperties(properties);
		}

		/// <summary>
		/// Decodes inSize bytes of inStream into outStream, stopping at outSize or, when outSize is
		/// -1, at the end marker. No caller reports progress, so progress is not read.
		/// </summary>
		public void Code(Stream inStream, Stream outStream, long inSize, long outSize, object progress)
		{
			decoder.Code(inStream, outStream, inSize, outSize, null);
		}
	}
}
