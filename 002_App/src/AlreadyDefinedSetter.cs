using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	internal sealed class AlreadyDefinedSetter
	{
		internal static void Invoke(PatchParam param, bool alreadyDefined)
		{
			param.AlreadyDefined = alreadyDefined;
		}
	}
}
