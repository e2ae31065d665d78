using System.Collections.Generic;

namespace App
{
	internal sealed class StringListFactory
	{
		internal static List<string> GetFiles()
		{
			return new List<string>();
		}
	}
}
