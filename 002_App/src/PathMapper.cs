namespace App
{
	internal sealed class PathMapper
	{
		internal static System.Exception Invoke(string message)
		{
			return new System.Exception(message);
		}
	}
}
