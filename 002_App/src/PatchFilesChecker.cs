using System.IO;

namespace App
{
	/// <summary>
	/// Whether every file of a patch is present.
	/// </summary>
	internal sealed class PatchFilesChecker
	{
		internal static bool Evaluate(Mt4PatchFeature feature)
		{
			return feature.FilePaths.TrueForAll(File.Exists);
		}
	}
}
