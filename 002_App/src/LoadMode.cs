namespace App
{
	public enum LoadMode
	{
		None
	}
}
