namespace App
{
	/// <summary>
	/// One template token: the text written in a template and the expression source it stands
	/// for. Until an expression is given, the text stands for itself as a string literal.
	/// </summary>
	public sealed class TemplateToken
	{
		public TemplateToken(string text)
		{
			Text = text;
			Expression = "\"" + text.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"";
			IsEnabled = true;
		}

		public string Text { get; private set; }

		public string Expression { get; set; }

		/// <summary>
		/// A parameterless Tokenizer takes only enabled entries into its map.
		/// </summary>
		public bool IsEnabled { get; set; }

		public bool IsHidden { get; set; }
	}
}
