namespace App
{
	internal sealed class SharedInstance18
	{
		internal static int Invoke(string value)
		{
			return value.Length;
		}
	}
}
