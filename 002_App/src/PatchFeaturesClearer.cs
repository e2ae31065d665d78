using System;

namespace App
{
	/// <summary>
	/// Starts the patch registry empty.
	/// </summary>
	internal sealed class PatchFeaturesClearer
	{
		internal static Action Alternate = PatchFeatureRegistry.Features.Clear;
	}
}
