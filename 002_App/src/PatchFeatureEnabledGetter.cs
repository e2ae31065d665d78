namespace App
{
	internal sealed class PatchFeatureEnabledGetter
	{
		internal static bool Evaluate(Mt4PatchFeature feature)
		{
			return feature.Enabled;
		}
	}
}
