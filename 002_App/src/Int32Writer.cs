using System.IO;

namespace App
{
	internal sealed class Int32Writer
	{
		internal static void Invoke(BinaryWriter writer, int value)
		{
			writer.Write(value);
		}
	}
}
