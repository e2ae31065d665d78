using System.IO;

namespace App
{
	internal sealed class MarginSettings
	{
		/// <summary>
		/// Closes the underlying stream too.
		/// </summary>
		internal static void c3467bde97541753bcbc700f6dc515a5e(BinaryReader reader)
		{
			reader.Close();
		}
	}
}
