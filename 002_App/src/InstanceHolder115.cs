using System;

namespace App
{
	/// <summary>
	/// Starts the patch registry empty.
	/// </summary>
	internal sealed class InstanceHolder115
	{
		internal static Action Alternate = PatchFeatureRegistry.Features.Clear;
	}
}
