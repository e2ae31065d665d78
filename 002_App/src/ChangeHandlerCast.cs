namespace App
{
	internal sealed class ChangeHandlerCast
	{
		/// <summary>
		/// Direct cast: a value of another type throws InvalidCastException.
		/// </summary>
		internal static ChangeHandler AsC7542(object value)
		{
			return (ChangeHandler)value;
		}
	}
}
