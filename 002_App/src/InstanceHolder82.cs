using Beldelix.Plugin.Mt4Launcher;

namespace App
{
	internal sealed class InstanceHolder82
	{
		internal static PatchParam Invoke(string name, string dataType, object value, bool alreadyDefined)
		{
			return new PatchParam(name, dataType, value, alreadyDefined);
		}
	}
}
