using System.Text;

namespace App
{
	internal sealed class ProgressHolder
	{
		internal static byte[] Invoke(Encoding encoding, string text)
		{
			return encoding.GetBytes(text);
		}
	}
}
