using System.IO;

namespace App
{
	internal sealed class Int64Writer
	{
		internal static void Invoke(BinaryWriter writer, long value)
		{
			writer.Write(value);
		}
	}
}
