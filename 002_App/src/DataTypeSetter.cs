using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	internal sealed class DataTypeSetter
	{
		internal static void Invoke(PatchParam param, string dataType)
		{
			param.DataType = dataType;
		}
	}
}
