using System.IO;

namespace App
{
	internal sealed class InstanceHolder61
	{
		internal static void Invoke(BinaryWriter writer, float value)
		{
			writer.Write(value);
		}
	}
}
