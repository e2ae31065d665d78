namespace App
{
	internal sealed class StringLengthGetter
	{
		internal static int Invoke(string value)
		{
			return value.Length;
		}
	}
}
