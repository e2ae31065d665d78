using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	internal sealed class PatchParamNameSetter
	{
		internal static void Invoke(PatchParam param, string name)
		{
			param.Name = name;
		}
	}
}
