/*
 * Reads a GZip-compressed payload from a file and returns it inflated. ReadArchive opens the file
 * and seeks to an int offset. It then seeks again relative to that offset and reads three Int64
 * values into an EntryHeader. Next it copies bytes one at a time into a buffer sized from the
 * offset and payload size. InflateBody wraps that buffer in a MemoryStream, and DecompressPayload
 * reads the uncompressed size stored near the stream's end, rewinds, and inflates. The file mode,
 * access, seek distances and origins all come from BinaryResource integers.
 */
using System.IO;
using System.IO.Compression;

namespace App
{
	internal sealed partial class FileArchive
	{
		/// <summary>
		/// Header values read by ReadArchive; of these, only SectionOffset and PayloadSize size the
		/// read buffer.
		/// </summary>
		public struct EntryHeader
		{
			public long Timestamp;

			public long PayloadSize;

			public long Checksum;

			public int SectionOffset;
		}

		private static byte[] DecompressPayload(ref MemoryStream memoryStream)
		{
			GZipStream gZipStream = GZipStreamFactory.Create(memoryStream, (CompressionMode)BinaryResource.ReadInt(24496));
			byte[] sizeBuffer = ByteArrayFactory.CreateByteArray(BinaryResource.ReadInt(24500));
			// The size field sits a fixed distance before the stream's end; the position is reset
			// afterwards because the GZip stream reads from the memory stream's current position.
			StreamPositionSetter.Invoke(memoryStream, StreamLengthGetter.Invoke(memoryStream) - BinaryResource.ReadInt(24504));
			int sizeBytesRead = StreamBytesReader.Invoke(memoryStream, sizeBuffer, BinaryResource.ReadInt(24508), BinaryResource.ReadInt(24512));
			int uncompressedSize = ByteArrayInt32Reader.Invoke(sizeBuffer, BinaryResource.ReadInt(24516));
			StreamPositionSetter.Invoke(memoryStream, BinaryResource.ReadInt(24520));
			byte[] output = ByteArrayFactory.CreateByteArray(uncompressedSize - BinaryResource.ReadInt(24524) + BinaryResource.ReadInt(24528));
			// A GZip read may return fewer bytes than asked for, so reads go on until the size is
			// reached or the stream ends.
			int decompressedCount = 0;
			int readCount;
			while (decompressedCount < uncompressedSize && (readCount = StreamBytesReader.Invoke(gZipStream, output, BinaryResource.ReadInt(24532) + decompressedCount, uncompressedSize - decompressedCount)) > 0)
			{
				decompressedCount += readCount;
			}
			// Both streams are disposed here, so the memoryStream passed in by reference cannot be
			// used after this returns.
			StreamDisposer.Invoke(gZipStream);
			StreamDisposer.Invoke(memoryStream);
			return output;
		}

		/// <summary>
		/// Inflates the body that ReadArchive read.
		/// </summary>
		private static byte[] InflateBody(ref EntryHeader header, ref byte[] data)
		{
			MemoryStream memoryStream = new MemoryStream(data);
			return DecompressPayload(ref memoryStream);
		}

		public static byte[] ReadArchive(ref string path)
		{
			FileStream fileStream = FileStreamFactory.Invoke(path, (FileMode)BinaryResource.ReadInt(24536), (FileAccess)BinaryResource.ReadInt(24540));
			BinaryReader binaryReader = BinaryReaderFactory.Invoke(fileStream);
			try
			{
				EntryHeader header = default(EntryHeader);
				long position = StreamSeeker.Invoke(BaseStreamGetter.Invoke(binaryReader), BinaryResource.ReadInt(24544), (SeekOrigin)BinaryResource.ReadInt(24548));
				header.SectionOffset = Int32Reader.Invoke(binaryReader);
				// This seek subtracts SectionOffset, so where the header is read depends on the
				// int just read.
				long position2 = StreamSeeker.Invoke(BaseStreamGetter.Invoke(binaryReader), BinaryResource.ReadInt(24552) - header.SectionOffset, (SeekOrigin)BinaryResource.ReadInt(24556));
				header.Timestamp = IntegerReader.ReadInt64(binaryReader);
				header.PayloadSize = IntegerReader.ReadInt64(binaryReader);
				header.Checksum = IntegerReader.ReadInt64(binaryReader);
				long position3 = StreamSeeker.Invoke(BaseStreamGetter.Invoke(binaryReader), BinaryResource.ReadInt(24560), (SeekOrigin)BinaryResource.ReadInt(24564));
				// PayloadSize is cast to int here, so it must fit in an int for the buffer size to
				// be right.
				byte[] data = ByteArrayFactory.CreateByteArray(header.SectionOffset + (int)header.PayloadSize + BinaryResource.ReadInt(24568));
				// Bytes are read from the reader into data one at a time, with start, step and
				// stop taken from resource integers.
				for (int lastIndex = (int)ByteArrayLength.GetLength(data) - BinaryResource.ReadInt(24572), index = BinaryResource.ReadInt(24576); (index > lastIndex ? 1 : 0) == BinaryResource.ReadInt(24584); index += BinaryResource.ReadInt(24580))
				{
					data[index] = ByteReader.Call(binaryReader);
				}
				// data is replaced by the inflated bytes, so the raw file bytes are not what is
				// returned.
				data = InflateBody(ref header, ref data);
				return data;
			}
			finally
			{
				// The reader is closed whether reading succeeds or throws.
				BinaryReaderCloser.Invoke(binaryReader);
			}
		}
	}
}
