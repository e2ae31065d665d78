using System.Globalization;

namespace App
{
	internal sealed class FormatCultureGetter
	{
		internal static CultureInfo Create(ExportForm2 form)
		{
			return form.FormatCulture;
		}
	}
}
