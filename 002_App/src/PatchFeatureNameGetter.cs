namespace App
{
	internal sealed class PatchFeatureNameGetter
	{
		internal static string GetDisplayName(Mt4PatchFeature feature)
		{
			return feature.Name;
		}
	}
}
