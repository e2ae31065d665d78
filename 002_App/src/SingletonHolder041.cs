using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	internal sealed class SingletonHolder041
	{
		internal static void Invoke(PatchParam param, string name)
		{
			param.Name = name;
		}
	}
}
