using Beldelix.DataExport.Mt4;
using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	/// <summary>
	/// Whether a patch is made for the build of the terminal being launched.
	/// </summary>
	internal sealed class FeatureBuildMatcher
	{
		internal static bool Evaluate(Mt4PatchFeature feature)
		{
			return feature.TerminalBuild == ((Mt4Terminal)PatchParam.ParamMt4Terminal.Value).TerminalBuildNo;
		}
	}
}
