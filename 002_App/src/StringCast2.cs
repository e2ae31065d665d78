namespace App
{
	internal sealed class StringCast2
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
