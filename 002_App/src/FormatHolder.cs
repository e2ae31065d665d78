using System.IO;

namespace App
{
	internal sealed class FormatHolder
	{
		internal static void Invoke(BinaryWriter writer, long value)
		{
			writer.Write(value);
		}
	}
}
