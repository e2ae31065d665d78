using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	internal sealed class PatchParamValueSetter
	{
		internal static void Invoke(PatchParam param, object value)
		{
			param.Value = value;
		}

		internal static void SetParameter(PatchParam param, object value)
		{
			param.Value = value;
		}
	}
}
