using System.Text;

namespace App
{
	internal sealed class BytesDecoder
	{
		internal static string Invoke(Encoding encoding, byte[] bytes)
		{
			return encoding.GetString(bytes);
		}
	}
}
