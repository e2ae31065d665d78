using System.Collections.Generic;

namespace App
{
	internal sealed class StringListAdder
	{
		internal static void Invoke(List<string> list, string line)
		{
			list.Add(line);
		}
	}
}
