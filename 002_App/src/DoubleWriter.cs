using System.IO;

namespace App
{
	internal sealed class DoubleWriter
	{
		internal static void Invoke(BinaryWriter writer, double value)
		{
			writer.Write(value);
		}
	}
}
