using System.Globalization;

namespace App
{
	internal sealed class FormatCultureSetter
	{
		internal static void Invoke(ExportForm2 form, CultureInfo culture)
		{
			form.FormatCulture = culture;
		}
	}
}
