using System;
using System.Security.Cryptography;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;

namespace App
{
	/// <summary>
	/// Helpers of the licence code for strings and byte arrays. Key text is base 32 (A-Z, 2-7,
	/// either case); dashes and white space in it are skipped.
	/// </summary>
	internal sealed class StringUtil
	{
		internal const string Base64Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZabcdefghijklmnopqrstuvwxyz0123456789+/";
		private const string Base32Alphabet = "ABCDEFGHIJKLMNOPQRSTUVWXYZ234567";

		internal static bool IsNullOrEmpty(string text)
		{
			return text == null || text.Length == 0;
		}

		internal static bool IsNullOrEmpty(byte[] data)
		{
			return data == null || data.Length == 0;
		}

		internal static byte[] CloneBytes(byte[] data)
		{
			return data == null ? null : (byte[])data.Clone();
		}

		/// <summary>
		/// False when either array holds fewer than count bytes from its offset.
		/// </summary>
		internal static bool BytesEqual(byte[] a, int aOffset, byte[] b, int bOffset, int count)
		{
			if (a == null || b == null || a.Length - aOffset < count || b.Length - bOffset < count) return false;
			for (int i = 0; i < count; i++)
				if (a[aOffset + i] != b[bOffset + i]) return false;
			return true;
		}

		internal static byte[] ConcatBytes(byte[][] parts)
		{
			int length = 0;
			foreach (byte[] part in parts) length += part.Length;
			byte[] result = new byte[length];
			int offset = 0;
			foreach (byte[] part in parts)
			{
				part.CopyTo(result, offset);
				offset += part.Length;
			}
			return result;
		}

		internal static void SplitBytes(byte[] data, out byte[] head, out byte[] rest, int headLength)
		{
			head = new byte[headLength];
			rest = new byte[data.Length - headLength];
			Buffer.BlockCopy(data, 0, head, 0, headLength);
			Buffer.BlockCopy(data, headLength, rest, 0, rest.Length);
		}

		/// <summary>
		/// Inverts every bit in place; applied twice it restores the bytes.
		/// </summary>
		internal static void Scramble(byte[] data)
		{
			for (int i = 0; i < data.Length; i++) data[i] = (byte)~data[i];
		}

		/// <summary>
		/// Folds a hash to half its length by XOR of its two halves.
		/// </summary>
		internal static byte[] MixBytes(byte[] hash)
		{
			byte[] result = new byte[hash.Length / 2];
			for (int i = 0; i < result.Length; i++) result[i] = (byte)(hash[i] ^ hash[i + result.Length]);
			return result;
		}

		/// <summary>
		/// Null when the text holds a character outside the alphabet. Bits left over at the end
		/// are dropped, so 31 characters give 19 bytes.
		/// </summary>
		internal static byte[] TextToBytes(string text)
		{
			if (text == null) return null;
			byte[] result = new byte[text.Length * 5 / 8];
			int bits = 0, buffer = 0, count = 0;
			foreach (char c in text)
			{
				if (c == '-' || char.IsWhiteSpace(c)) continue;
				int value = Base32Alphabet.IndexOf(char.ToUpperInvariant(c));
				if (value < 0) return null;
				buffer = (buffer << 5) | value;
				bits += 5;
				if (bits >= 8)
				{
					bits -= 8;
					result[count++] = (byte)(buffer >> bits);
				}
			}
			Array.Resize(ref result, count);
			return result;
		}

		internal static string BytesToText(byte[] data)
		{
			StringBuilder text = new StringBuilder();
			int bits = 0, buffer = 0;
			foreach (byte b in data)
			{
				buffer = (buffer << 8) | b;
				bits += 8;
				while (bits >= 5)
				{
					bits -= 5;
					text.Append(Base32Alphabet[(buffer >> bits) & 31]);
				}
			}
			if (bits > 0) text.Append(Base32Alphabet[(buffer << (5 - bits)) & 31]);
			return text.ToString();
		}

		/// <summary>
		/// Puts the separator between groups of size characters; with fromEnd the groups are
		/// counted from the end, so the short group comes first.
		/// </summary>
		internal static string FormatGroups(string text, string separator, int size, bool fromEnd)
		{
			StringBuilder result = new StringBuilder();
			int first = fromEnd ? text.Length % size : 0;
			for (int i = 0; i < text.Length; i++)
			{
				if (i > 0 && (i - first) % size == 0) result.Append(separator);
				result.Append(text[i]);
			}
			return result.ToString();
		}

		internal static string Normalize(string key)
		{
			return key.Trim().ToUpperInvariant();
		}

		/// <summary>
		/// A registry key name made from the MD5 of the text, as a GUID, in braces if asked.
		/// </summary>
		internal static string HashName(string text, bool braces)
		{
			byte[] hash = MD5.Create().ComputeHash(Encoding.UTF8.GetBytes(text ?? string.Empty));
			return new Guid(hash).ToString(braces ? "B" : "D");
		}

		internal static string HashName(string text)
		{
			return HashName(text, false);
		}

		/// <summary>
		/// Turns a wildcard pattern (* and ?) into an anchored regular expression.
		/// </summary>
		internal static string ToPattern(string wildcard)
		{
			return "^" + Regex.Escape(wildcard).Replace("\\*", ".*").Replace("\\?", ".") + "$";
		}

		internal static string CombineUrl(string baseUrl, string path)
		{
			return baseUrl.TrimEnd('/') + "/" + path.TrimStart('/');
		}

		internal static string BuildQuery(string[] names, string[] values)
		{
			StringBuilder query = new StringBuilder();
			for (int i = 0; i < names.Length; i++)
			{
				if (i > 0) query.Append('&');
				query.Append(Encode(names[i])).Append('=').Append(Encode(values[i]));
			}
			return query.ToString();
		}

		internal static string Encode(string text)
		{
			return HttpUtility.UrlEncode(text);
		}

		internal static string[] SplitString(string text, string[] separators)
		{
			return text.Split(separators, StringSplitOptions.RemoveEmptyEntries);
		}
	}
}
