using System.Globalization;

namespace App
{
	internal sealed class StaticHolder127
	{
		internal static CultureInfo Invoke()
		{
			return CultureInfo.InvariantCulture;
		}
	}
}
