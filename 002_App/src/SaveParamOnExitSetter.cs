using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	internal sealed class SaveParamOnExitSetter
	{
		internal static void Invoke(PatchParam param, bool saveParamOnExit)
		{
			param.SaveParamOnExit = saveParamOnExit;
		}
	}
}
