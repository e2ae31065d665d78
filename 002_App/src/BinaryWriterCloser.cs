namespace App
{
	internal sealed class BinaryWriterCloser
	{
		/// <summary>
		/// Also closes the underlying stream.
		/// </summary>
		internal static void Apply(System.IO.BinaryWriter writer)
		{
			writer.Close();
		}
	}
}
