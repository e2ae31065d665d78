namespace App
{
	/// <summary>The cached validation state of a key: Low until it is validated.</summary>
	public enum Priority
	{
		Low, Medium, High, Invalid
	}
}
