using System.Linq;

namespace App
{
	/// <summary>
	/// Turns an export template into the source of one expression: the expressions of its tokens
	/// in template order, joined by the given operator.
	/// </summary>
	internal sealed class TemplateParser
	{
		private readonly string _template;

		internal TemplateParser(string template)
		{
			_template = template;
		}

		internal string Translate(Tokenizer tokenizer, string separator)
		{
			return string.Join(separator, tokenizer.Tokenize(_template).Select(token => token.Expression));
		}
	}
}
