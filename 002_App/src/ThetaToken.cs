using System.IO;

namespace App
{
	internal sealed class ThetaToken
	{
		internal static string Invoke(BinaryReader reader)
		{
			return reader.ReadString();
		}
	}
}
