using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	internal sealed class SingletonHolder030
	{
		internal static void Invoke(PatchParam param, string dataType)
		{
			param.DataType = dataType;
		}
	}
}
