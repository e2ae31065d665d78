using System.IO;

namespace App
{
	internal sealed class SingleWriter
	{
		internal static void Invoke(BinaryWriter writer, float value)
		{
			writer.Write(value);
		}
	}
}
