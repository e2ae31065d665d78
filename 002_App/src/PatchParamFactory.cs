using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	internal sealed class PatchParamFactory
	{
		internal static PatchParam Invoke(string name, string dataType, object value, bool alreadyDefined, bool saveParamOnExit)
		{
			return new PatchParam(name, dataType, value, alreadyDefined, saveParamOnExit);
		}

		internal static PatchParam Invoke(string name, string dataType, object value, bool alreadyDefined)
		{
			return new PatchParam(name, dataType, value, alreadyDefined);
		}
	}
}
