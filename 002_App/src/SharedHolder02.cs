using System.Globalization;

namespace App
{
	internal sealed class SharedHolder02
	{
		internal static CultureInfo Create(ExportForm2 form)
		{
			return form.FormatCulture;
		}
	}
}
