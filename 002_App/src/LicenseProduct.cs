namespace App
{
	/// <summary>
	/// Product a licence is for; its values are kept in BinaryResource.
	/// </summary>
	public enum LicenseProduct
	{
	}
}
