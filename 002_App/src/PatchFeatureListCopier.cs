using System.Collections.Generic;

namespace App
{
	internal sealed class PatchFeatureListCopier
	{
		internal static List<Mt4PatchFeature> GetPatchFeatures()
		{
			return new List<Mt4PatchFeature>(PatchFeatureRegistry.Features);
		}
	}
}
