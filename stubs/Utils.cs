// Stand-in for the GeneXus runtime: the string, number, date, file and message helpers (GeneXus.Utils).
// GeneXus rules: strings count from 1, and a position past the end gives "" rather than an error.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;
using System.Xml.Linq;

namespace GeneXus.Utils
{
	public static class StringUtil
	{
		public static int Len( string s )
		{
			return s.Length;
		}

		public static string Lower( string s )
		{
			return s.ToLowerInvariant();
		}

		public static string Upper( string s )
		{
			return s.ToUpperInvariant();
		}

		public static string Trim( string s )
		{
			return s.Trim(' ');
		}

		public static string RTrim( string s )
		{
			return s.TrimEnd(' ');
		}

		public static string Space( int count )
		{
			return new string(' ', Math.Max(count, 0));
		}

		public static string Str( decimal number, int length, int decimals )
		{
			// A number wider than length is returned whole here, longer than length, while
			// GeneXus's Str fills the result with asterisks.
			return Math.Round(number, decimals, MidpointRounding.AwayFromZero).ToString("F" + decimals, CultureInfo.InvariantCulture).PadLeft(length);
		}

		public static int StrCmp( string a, string b )
		{
			return Math.Sign(string.CompareOrdinal(RTrim(a), RTrim(b)));
		}

		public static string StringReplace( string s, string oldValue, string newValue )
		{
			return oldValue.Length == 0 ? s : s.Replace(oldValue, newValue);
		}

		public static int StringSearch( string s, string what, int from )
		{
			if (from < 1 || from > s.Length || what.Length == 0)
				return 0;
			return s.IndexOf(what, from - 1, StringComparison.Ordinal) + 1;
		}

		public static string Substring( string s, int from, int length )
		{
			int start = Math.Max(from, 1) - 1;
			if (start >= s.Length || length <= 0)
				return "";
			return s.Substring(start, Math.Min(length, s.Length - start));
		}
	}

	public static class NumberUtil
	{
		public static long Int( decimal value )
		{
			return (long)Math.Truncate(value);
		}

		public static decimal Round( decimal value, int decimals )
		{
			return Math.Round(value, decimals, MidpointRounding.AwayFromZero);
		}

		/* The number that the text starts with, 0 when there is none. */
		public static decimal Val( string text, string decimalPoint )
		{
			string s = text.TrimStart(' ');
			int end = 0;
			if (end < s.Length && (s[end] == '-' || s[end] == '+'))
				end++;
			bool point = false;
			while (end < s.Length && (char.IsDigit(s[end]) || (!point && s[end] == decimalPoint[0])))
			{
				point = point || s[end] == decimalPoint[0];
				end++;
			}
			decimal value;
			return decimal.TryParse(s.Substring(0, end).Replace(decimalPoint[0], '.'), NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0;
		}
	}

	public static class DateTimeUtil
	{
		public static int Year( DateTime date )
		{
			return date.Year;
		}
	}

	public static class GXUtil
	{
		/* No event log here: the error goes to standard error. */
		public static void SaveToEventLog( string source, Exception e )
		{
			Console.Error.WriteLine(source + ": " + e);
		}
	}

	public static class LVCharUtil
	{
		public static int LinesWrap( string text, int width )
		{
			return Wrap(text, width).Count;
		}

		public static string GetLineWrap( string text, int line, int width )
		{
			List<string> lines = Wrap(text, width);
			return line >= 1 && line <= lines.Count ? lines[line - 1] : "";
		}

		/* Lines of at most width characters, broken between words; a longer word is cut. */
		private static List<string> Wrap( string text, int width )
		{
			List<string> lines = new List<string>();
			string current = "";
			foreach (string word in text.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries))
			{
				string rest = word;
				if (current.Length > 0 && current.Length + 1 + rest.Length <= width)
				{
					current += " " + rest;
					continue;
				}
				if (current.Length > 0)
					lines.Add(current);
				while (rest.Length > width)
				{
					lines.Add(rest.Substring(0, width));
					rest = rest.Substring(width);
				}
				current = rest;
			}
			if (current.Length > 0)
				lines.Add(current);
			return lines;
		}
	}

	public class LocalUtil
	{
		/* Day/month/year, the year in yearDigits digits; blanks for an empty date. */
		public string DToC( DateTime date, int yearDigits, string separator )
		{
			if (date == DateTime.MinValue)
				return "  " + separator + "  " + separator + new string(' ', yearDigits);
			// The order is always day, month, year here, while GeneXus's DToC follows the
			// application's date format setting.
			string year = date.Year.ToString("D4");
			return date.ToString("dd") + separator + date.ToString("MM") + separator + year.Substring(4 - yearDigits);
		}

		/* Z: a digit, or a blank before the number begins; 9: always a digit; ",": thousands separator; ".": decimal point. */
		public string Format( decimal number, string picture )
		{
			// Only Z, 9, comma and point are handled. Any other picture character is copied as it
			// stands, unlike GeneXus pictures, which also take signs, text and date masks.
			int point = picture.IndexOf('.');
			int decimals = point < 0 ? 0 : picture.Length - point - 1;
			decimal rounded = Math.Round(number, decimals, MidpointRounding.AwayFromZero);
			string[] parts = Math.Abs(rounded).ToString("F" + decimals, CultureInfo.InvariantCulture).Split('.');
			string integer = parts[0].TrimStart('0');
			char[] result = picture.ToCharArray();
			int next = integer.Length - 1;
			for (int i = (point < 0 ? picture.Length : point) - 1; i >= 0; i--)
			{
				if (result[i] == 'Z' || result[i] == '9')
					result[i] = next >= 0 ? integer[next--] : (result[i] == '9' ? '0' : ' ');
			}
			for (int i = point + 1; point >= 0 && i < picture.Length; i++)
				result[i] = parts[1][i - point - 1];
			int firstDigit = Array.FindIndex(result, char.IsDigit);
			for (int i = 0; i < (firstDigit < 0 ? result.Length : firstDigit); i++)
				result[i] = result[i] == ',' ? ' ' : result[i];
			int sign = firstDigit > 0 ? Array.LastIndexOf(result, ' ', firstDigit - 1) : -1;
			if (rounded < 0 && sign >= 0)
				result[sign] = '-';
			return new string(result);
		}
	}

	public class msglist : List<string>
	{
		public void addItem( string message )
		{
			Add(message);
		}
	}

	/* A structured data type (SDT): its gxTpr_ properties go to and from XML, one element each. */
	public abstract class GxUserType
	{
		protected GeneXus.Application.IGxContext context;

		public string ToXml( )
		{
			XElement root = new XElement(GetType().Name.Substring(3));
			foreach (PropertyInfo property in GetType().GetProperties())
			{
				if (property.Name.StartsWith("gxTpr_"))
					root.Add(new XElement(property.Name.Substring(6), property.GetValue(this)));
			}
			return root.ToString();
		}

		public void FromXml( string xml )
		{
			if (xml.Length == 0)
				return;
			foreach (XElement element in XElement.Parse(xml).Elements())
			{
				PropertyInfo property = GetType().GetProperty("gxTpr_" + element.Name.LocalName);
				if (property != null)
					property.SetValue(this, element.Value);
			}
		}
	}
}
