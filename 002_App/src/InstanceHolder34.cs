namespace App
{
	internal sealed class InstanceHolder34
	{
		internal static string Get()
		{
			return LocalizedStrings.ForexTesterBarFormat;
		}
	}
}
