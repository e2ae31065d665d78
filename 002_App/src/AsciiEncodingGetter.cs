using System.Text;

namespace App
{
	internal sealed class AsciiEncodingGetter
	{
		/// <summary>
		/// The encoding of the fixed-width text fields of the MT4 files.
		/// </summary>
		internal static Encoding Call()
		{
			return Encoding.ASCII;
		}
	}
}
