using System.IO;

namespace App
{
	internal sealed class SingleReader
	{
		internal static float Invoke(BinaryReader reader)
		{
			return reader.ReadSingle();
		}
	}
}
