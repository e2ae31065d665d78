namespace App
{
	/// <summary>Primary is a failed refresh and Secondary a good one; Available and Unavailable give the server state it starts from.</summary>
	public enum StatusLevel
	{
		Primary, Secondary, Available, Unavailable
	}
}
