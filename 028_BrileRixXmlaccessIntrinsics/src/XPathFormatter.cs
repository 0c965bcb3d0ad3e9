/*
 * Turns booleans, strings, doubles, ints and longs into text. Booleans become "true" or "false",
 * strings pass through unchanged, and doubles use XNumber's Str formatting.
 */
using BrileRix.Framework.Lang;
using BrileRix.Xmlaccess.Intrinsics.Objects;

namespace BrileRix.Xmlaccess.Intrinsics
{
	public class XPathFormatter
	{
		private XPathFormatter()
		{
		}

		public static string FormatAsText(bool b)
		{
			return b ? "true" : "false";
		}

		public static string FormatAsText(string s)
		{
			return s;
		}

		public static string FormatAsText(double d)
		{
			XNumber temp = new XNumber(d);
			return temp.Str();
		}

		public static string FormatAsText(int i)
		{
			return JInteger.ToString(i);
		}

		public static string FormatAsText(long l)
		{
			return JLong.ToString(l);
		}
	}
}
