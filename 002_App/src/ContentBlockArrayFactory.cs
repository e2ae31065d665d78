namespace App
{
	internal sealed class ContentBlockArrayFactory
	{
		/// <summary>
		/// Allocates an array of default elements; a negative length throws.
		/// </summary>
		internal static ContentBlock[] CreateHeaderArray(int length)
		{
			return new ContentBlock[length];
		}
	}
}
