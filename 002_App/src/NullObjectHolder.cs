namespace App
{
	internal sealed class NullObjectHolder
	{
		/// <summary>
		/// Stands for no object: no state for a callback, no entry chosen in a list.
		/// </summary>
		internal static readonly object Resource = null;
	}
}
