using System.Collections.Generic;

namespace App
{
	/// <summary>
	/// The patches the launcher may apply.
	/// </summary>
	internal sealed class PatchFeatureRegistry
	{
		internal static readonly List<Mt4PatchFeature> Features = new List<Mt4PatchFeature>();

		internal static bool Remove(Mt4PatchFeature feature)
		{
			return Features.Remove(feature);
		}

		internal static void Add(Mt4PatchFeature feature)
		{
			Features.Add(feature);
		}
	}
}
