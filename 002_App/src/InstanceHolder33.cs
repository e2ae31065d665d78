namespace App
{
	internal sealed class InstanceHolder33
	{
		internal static string Get()
		{
			return LocalizedStrings.NinjaBarFormat;
		}
	}
}
