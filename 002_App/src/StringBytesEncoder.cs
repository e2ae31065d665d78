using System.Text;

namespace App
{
	internal sealed class StringBytesEncoder
	{
		internal static byte[] Invoke(Encoding encoding, string text)
		{
			return encoding.GetBytes(text);
		}
	}
}
