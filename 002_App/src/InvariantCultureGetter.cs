using System.Globalization;

namespace App
{
	internal sealed class InvariantCultureGetter
	{
		internal static CultureInfo Invoke()
		{
			return CultureInfo.InvariantCulture;
		}
	}
}
