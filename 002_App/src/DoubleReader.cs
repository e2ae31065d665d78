using System.IO;

namespace App
{
	internal sealed class DoubleReader
	{
		internal static double Invoke(BinaryReader reader)
		{
			return reader.ReadDouble();
		}
	}
}
