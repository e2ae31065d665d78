namespace App
{
	/// <summary>
	/// Hands out a new, disabled patch with no files.
	/// </summary>
	internal sealed class PatchFeatureFactory
	{
		internal static Mt4PatchFeature PatchFeature
		{
			get { return new Mt4PatchFeature(); }
		}
	}
}
