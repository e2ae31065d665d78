using System.IO;
using System.IO.Compression;

namespace App
{
	internal sealed partial class FileArchive
	{
		/// <summary>
		/// The field order matches the order of the reads in ReadArchive, not the order of the
		/// bytes on disk.
		/// </summary>
		public struct EntryHeader
		{
			public long Timestamp;

			public long PayloadSize;

			public long Checksum;

			public int SectionOffset;
		}

		/// <summary>
		/// Reads the uncompressed size stored near the end of the stream, rewinds, then inflates
		/// into a buffer of that size. Both streams are disposed, so the caller's stream is
		/// unusable afterwards.
		/// </summary>
		private static byte[] DecompressPayload(ref MemoryStream memoryStream)
		{
			GZipStream gZipStream = DiagnosticsLog.cbaf39102d607c0b3de0254e277c272c9(memoryStream, (CompressionMode)BinaryResource.ReadInt(24496));
			byte[] sizeBuffer = ByteArrayFactory.CreateByteArray(BinaryResource.ReadInt(24500));
			// Moves the position back from the stream end by a fixed distance, to where the size
			// bytes sit.
			c4eed79d060a04e0c606d52a4321aa5e7.c3467bde97541753bcbc700f6dc515a5e(memoryStream, cbe475fc54654ef39ae7630ffff0977d8.c3467bde97541753bcbc700f6dc515a5e(memoryStream) - BinaryResource.ReadInt(24504));
			int sizeBytesRead = ChordToken.c3467bde97541753bcbc700f6dc515a5e(memoryStream, sizeBuffer, BinaryResource.ReadInt(24508), BinaryResource.ReadInt(24512));
			int uncompressedSize = InstanceHolder133.cbaf39102d607c0b3de0254e277c272c9(sizeBuffer, BinaryResource.ReadInt(24516));
			// The size read moved the position, so it is reset before the GZip stream reads.
			c4eed79d060a04e0c606d52a4321aa5e7.c3467bde97541753bcbc700f6dc515a5e(memoryStream, BinaryResource.ReadInt(24520));
			byte[] output = ByteArrayFactory.CreateByteArray(uncompressedSize - BinaryResource.ReadInt(24524) + BinaryResource.ReadInt(24528));
			// A GZip read may return fewer bytes than asked for, so reads go on until the size is
			// reached or the stream ends.
			int decompressedCount = 0;
			int readCount;
			while (decompressedCount < uncompressedSize && (readCount = ChordToken.c3467bde97541753bcbc700f6dc515a5e(gZipStream, output, BinaryResource.ReadInt(24532) + decompressedCount, uncompressedSize - decompressedCount)) > 0)
			{
				decompressedCount += readCount;
			}
			StaticHolder522.c3467bde97541753bcbc700f6dc515a5e(gZipStream);
			StaticHolder522.c3467bde97541753bcbc700f6dc515a5e(memoryStream);
			return output;
		}

		/// <summary>
		/// Inflates the body that ReadArchive read.
		/// </summary>
		private static byte[] ca3cf0dbb44a5a0c4f2517ef30d44be59(ref EntryHeader header, ref byte[] data)
		{
			MemoryStream memoryStream = new MemoryStream(data);
			return DecompressPayload(ref memoryStream);
		}

		/// <summary>
		/// Reads the section offset first, seeks using it, reads three 64-bit header fields, then
		/// copies the body byte by byte.
		/// </summary>
		public static byte[] ReadArchive(ref string path)
		{
			FileStream fileStream = StaticHolder822.cbaf39102d607c0b3de0254e277c272c9(path, (FileMode)BinaryResource.ReadInt(24536), (FileAccess)BinaryResource.ReadInt(24540));
			BinaryReader binaryReader = c7588a156ff23f708557e251a1e434de3.cbaf39102d607c0b3de0254e277c272c9(fileStream);
			try
			{
				EntryHeader header = default(EntryHeader);
				long position = StaticHolder53.c3467bde97541753bcbc700f6dc515a5e(EventBroker.c3467bde97541753bcbc700f6dc515a5e(binaryReader), BinaryResource.ReadInt(24544), (SeekOrigin)BinaryResource.ReadInt(24548));
				header.SectionOffset = SingletonHolder011.c3467bde97541753bcbc700f6dc515a5e(binaryReader);
				// This seek depends on SectionOffset, so it must follow the read of that field.
				long position2 = StaticHolder53.c3467bde97541753bcbc700f6dc515a5e(EventBroker.c3467bde97541753bcbc700f6dc515a5e(binaryReader), BinaryResource.ReadInt(24552) - header.SectionOffset, (SeekOrigin)BinaryResource.ReadInt(24556));
				// These three reads must stay in this order: each ReadInt64 advances the reader by 8
				// bytes.
				header.Timestamp = StaticHolder342.c3467bde97541753bcbc700f6dc515a5e(binaryReader);
				header.PayloadSize = StaticHolder342.c3467bde97541753bcbc700f6dc515a5e(binaryReader);
				header.Checksum = StaticHolder342.c3467bde97541753bcbc700f6dc515a5e(binaryReader);
				long position3 = StaticHolder53.c3467bde97541753bcbc700f6dc515a5e(EventBroker.c3467bde97541753bcbc700f6dc515a5e(binaryReader), BinaryResource.ReadInt(24560), (SeekOrigin)BinaryResource.ReadInt(24564));
				// The buffer size comes from the header. PayloadSize is narrowed to int before the
				// addition.
				byte[] data = ByteArrayFactory.CreateByteArray(header.SectionOffset + (int)header.PayloadSize + BinaryResource.ReadInt(24568));
				for (int lastIndex = (int)ByteArrayLength.GetLength(data) - BinaryResource.ReadInt(24572), index = BinaryResource.ReadInt(24576); (index > lastIndex ? 1 : 0) == BinaryResource.ReadInt(24584); index += BinaryResource.ReadInt(24580))
				{
					data[index] = SingletonHolder108.c3467bde97541753bcbc700f6dc515a5e(binaryReader);
				}
				// Hands the header and the raw bytes on for processing, and replaces data with the
				// result.
				data = ca3cf0dbb44a5a0c4f2517ef30d44be59(ref header, ref data);
				return data;
			}
			finally
			{
				MarginSettings.c3467bde97541753bcbc700f6dc515a5e(binaryReader);
			}
		}
	}
}
