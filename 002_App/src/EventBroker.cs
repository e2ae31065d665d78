using System.IO;

namespace App
{
	internal sealed class EventBroker
	{
		internal static Stream c3467bde97541753bcbc700f6dc515a5e(BinaryReader reader)
		{
			return reader.BaseStream;
		}
	}
}
