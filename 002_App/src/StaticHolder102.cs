using System.Collections.Generic;

namespace App
{
	internal sealed class StaticHolder102
	{
		internal static List<string> GetFiles()
		{
			return new List<string>();
		}
	}
}
