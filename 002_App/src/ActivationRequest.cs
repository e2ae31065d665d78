namespace App
{
	/// <summary>
	/// An online activation of a key: the server is sent the user name with the password as the
	/// details and answers with the licence code, which the key takes.
	/// </summary>
	public sealed class ActivationRequest
	{
		private readonly ActivationKey key;
		public string UserName;
		public string Password;
		public DisplayMode Mode;

		public ActivationRequest(ActivationKey key)
		{
			this.key = key;
		}

		public bool Execute()
		{
			return key.ActivateOnline(UserName, Password);
		}
	}
}
