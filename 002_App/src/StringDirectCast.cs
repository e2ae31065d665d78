namespace App
{
	internal sealed class StringDirectCast
	{
		/// <summary>
		/// Direct cast: a value that is not a string throws InvalidCastException.
		/// </summary>
		internal static string ToString(object value)
		{
			return (string)value;
		}
	}
}
