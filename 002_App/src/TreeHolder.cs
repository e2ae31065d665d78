namespace App
{
	internal sealed class TreeHolder
	{
		internal static bool Evaluate(Mt4PatchFeature feature)
		{
			return feature.Enabled;
		}
	}
}
