namespace App
{
	public enum DisplayMode
	{
		Primary
	}
}
