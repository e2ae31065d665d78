namespace App
{
	/// <summary>The result of Register: None on success, Primary when the server failed, Secondary for a malformed key.</summary>
	public enum DataState
	{
		None, Primary, Secondary
	}
}
