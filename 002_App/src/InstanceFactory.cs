using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	internal sealed class InstanceFactory
	{
		internal static PatchParam Invoke(string name, string dataType, object value, bool alreadyDefined, bool saveParamOnExit)
		{
			return new PatchParam(name, dataType, value, alreadyDefined, saveParamOnExit);
		}
	}
}
