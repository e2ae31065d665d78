using System.IO;

namespace App
{
	internal sealed class BaseStreamGetter
	{
		internal static Stream Invoke(BinaryReader reader)
		{
			return reader.BaseStream;
		}
	}
}
