namespace App
{
	internal sealed class StaticHolder1312
	{
		internal static string GetDisplayName(Mt4PatchFeature feature)
		{
			return feature.Name;
		}
	}
}
