using System.Text;

namespace App
{
	internal sealed class InstanceHolder40
	{
		internal static string Invoke(Encoding encoding, byte[] bytes)
		{
			return encoding.GetString(bytes);
		}
	}
}
