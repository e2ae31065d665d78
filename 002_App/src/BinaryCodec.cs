/*
 * Converts timestamps to and from counts of milliseconds or seconds after a fixed Epoch, and
 * writes or reads integers, floating-point values, dates, integer and string arrays and
 * fixed-length strings through a BinaryWriter or BinaryReader. The per-value work is handed to
 * shared static delegates such as Int32Writer, IntegerReader and ByteWriter. The mode methods
 * choose a format from an IntStorageType or SinglePrecisionMode value, so a reader must pass the
 * same mode, and the same element range, that the writer used.
 */
using System;
using System.IO;

namespace App {
    public sealed class BinaryCodec {
public BinaryCodec ()
{
}
/// <summary>
/// Built once from resource integers in the invariant culture's calendar; every conversion below
/// measures ticks from it, so changing it shifts all stored dates.
/// </summary>
private static readonly System.DateTime Epoch = new System.DateTime (BinaryResource.ReadInt (7084), BinaryResource.ReadInt (7088), BinaryResource.ReadInt (7092), BinaryResource.ReadInt (7096), BinaryResource.ReadInt (7100), BinaryResource.ReadInt (7104), BinaryResource.ReadInt (7108), System.Globalization.CultureInfo.InvariantCulture.Calendar, (System.DateTimeKind) BinaryResource.ReadInt (7112));
public static DateTime FromUnixMilliseconds (long milliseconds) {
	// Scales milliseconds to ticks (10,000 per millisecond) before adding the epoch: 1,500 ms
	// gives 15,000,000 ticks past Epoch.
	DateTime result = new DateTime (milliseconds * 10000, DateTimeKind.Unspecified);
	result = result.AddTicks (Epoch.Ticks);
	return result;
	}
public static long ToUnixMilliseconds (DateTime value) {
	return (value.Ticks - Epoch.Ticks) / 10000;
	}
public static long ToUnixSeconds (DateTime value) {
	// Integer division truncates toward zero, so 2.5 s after Epoch gives 2 and 2.5 s before it
	// gives -2.
	return (value.Ticks - Epoch.Ticks) / TimeSpan.TicksPerSecond;
	}
public static void WriteDateTime (BinaryWriter writer, DateTime value) {
	// Whole seconds fit the four bytes, where milliseconds would overflow them.
	long seconds = ToUnixSeconds (value);
	BinaryCodec.WriteIntWithMode(writer, (int)seconds, IntStorageType.TestInt4);
}
public static void ReadDateTime (BinaryReader reader, ref DateTime value) {
	int seconds = 0;
	BinaryCodec.ReadIntWithMode(reader, ref seconds, IntStorageType.TestInt4);
	// Widens to long before multiplying, so seconds times ten million ticks cannot overflow an
	// int.
	value = new DateTime ((long)seconds * TimeSpan.TicksPerSecond + Epoch.Ticks);
}
public static void WriteInt32 (BinaryWriter writer, int value) {
	Int32Writer.Invoke(writer, value);
}
public static void WriteInt16Pair (BinaryWriter writer, int value) {
	// Keeps only the low 16 bits and writes the low byte first: 0x12345 becomes 0x2345, written as
	// 0x45 then 0x23, and -2 is written as 0xFE then 0xFF.
	short shortValue = (short) value;
	byte low = ((byte) (shortValue & 255));
	byte high = ((byte) ((shortValue >> 8) & 255));
	ByteWriter.Invoke(writer, low);
	ByteWriter.Invoke(writer, high);
}
public static void WriteInt64 (BinaryWriter writer, long value) {
    Int64Writer.Invoke(writer, value);
	}
public static void ReadInt32 (BinaryReader reader, ref int value) {
    value = IntegerReader.Invoke(reader);
	}
public static void ReadInt32Skipped (BinaryReader reader, ref int value) {
	}
public static void WriteIntWithMode (BinaryWriter writer, int value, IntStorageType storage)
    {
        switch (storage) {
          case IntStorageType.TestInt4:
            WriteInt32(writer, value);
            break;
          case IntStorageType.TestShort2:
            WriteInt16Pair(writer, value);
            break;
        }
	}
public static void ReadIntWithMode (BinaryReader reader, ref int value, IntStorageType storage)
    {
        switch (storage) {
          case IntStorageType.TestInt4:
            ReadInt32(reader, ref value);
            break;
          case IntStorageType.TestShort2:
            ReadInt32Skipped(reader, ref value);
            break;
        }
	}
public static void WriteDouble (BinaryWriter writer, double value) {
    DoubleWriter.Invoke(writer, value);
	}
public static void WriteSingle (BinaryWriter writer, double value) {
    // Narrowing to float rounds to about seven significant digits, so a later ReadDoubleWithMode
    // in On mode returns the rounded value.
    SingleWriter.Invoke(writer, (float) value);
	}
public static void ReadDouble (BinaryReader reader, ref double value) {
    value = DoubleReader.Invoke(reader);
	}
public static void ReadSingle (BinaryReader reader, ref float value) {
    value = SingleReader.Invoke(reader);
	}
public static void WriteDoubleWithMode (BinaryWriter writer, double value, SinglePrecisionMode storage)
    {
        switch (storage) {
          case SinglePrecisionMode.Off:
            WriteDouble(writer, value);
            break;
          case SinglePrecisionMode.On:
            WriteSingle(writer, value);
            break;
        }
	}
public static void ReadDoubleWithMode (BinaryReader reader, ref double value, SinglePrecisionMode storage)
    {
        switch (storage) {
          case SinglePrecisionMode.Off:
            ReadDouble(reader, ref value);
            break;
          case SinglePrecisionMode.On:
            float single = 0;
            ReadSingle(reader, ref single);
            // Widening the float is exact, but the precision lost on write is not recovered.
            value = single;
            break;
        }
	}
public static void WriteIntArray (BinaryWriter writer, int[] values, int start, int end)
	{
		// Covers the half-open range start to end-1; a start at or past end writes nothing, and
		// the reader must use the same range.
		for (int index = start; index < end; index += 1)
		{
            Int32Writer.Invoke(writer, values[index]);
		}
	}
public static void ReadIntArray (BinaryReader reader, int[] values, int start, int end)
	{
		for (int index = start; index < end; index += 1)
		{
			int item = IntegerReader.Invoke(reader);
			values[index] = item;
		}
	}
public static void WriteStringArray (BinaryWriter writer, string[] values, int start, int end)
	{
		for (int index = start; index < end; index += 1)
		{
			// Appends a table string to each element and sizes the field from the combined text,
			// so every stored value carries that suffix.
			string text = StringPairConcatenator.Call(values[index], StringTable.ReadString(1175));
            WriteEncodedString(writer, text, StringLengthGetter.Invoke(text));
		}
	}
public static void ReadStringArray (BinaryReader reader, string[] values, int start, int end)
	{
		String text = string.Empty;
		for (int index = start; index < end; index += 1)
		{
			text = BinaryStringReader.Invoke(reader);
			values[index] = text;
		}
	}
public static void WriteEncodedString (BinaryWriter writer, string text, int length)
	{
		// The pad character is NUL, which ReadEncodedString discards when it reads the field back.
		byte[] bytes = StringBytesEncoder.Invoke(AsciiEncodingGetter.Call(), StringRightPadder.Invoke(text, length, (char) (0)));
        ByteArrayWriter.Invoke(writer, bytes);
	}
public static void ReadEncodedString (BinaryReader reader, out String text, int length)
	{
        MemoryStream memStream = MemoryStreamFactory.Call();
		text = String.Empty;
		byte current = 0;
		// Consumes exactly length bytes and keeps only the non-zero ones, so bytes 'A','B',0,0
		// with length 4 give "AB"; a zero inside the text is dropped too.
		for (int index = 0; index < length; index += 1)
		{
			current = ByteReader.Invoke(reader);
			if (current != 0)
				MemoryStreamByteWriter.Invoke(memStream, current);
		}
        text = BytesDecoder.Invoke(AsciiEncodingGetter.Call(), MemoryStreamArrayCopier.Invoke(memStream));
	}
}
}
