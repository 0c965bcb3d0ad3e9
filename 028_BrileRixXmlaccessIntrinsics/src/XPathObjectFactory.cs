/*
 * Creates XPath value objects from strings, doubles, booleans and lists, and maps between type
 * codes and their names. GetTypeName and GetTypeCode invert each other over boolean, number,
 * string, node-set and sequence. Anything else gives "unknown" or XPATH_OBJECT_UNKNOWN. AsNumber
 * and AsString convert by wrapping the value in an object and reading it back.
 */
using BrileRix.Xmlaccess.Intrinsics.Objects;
using Comm = BrileRix.Framework.Util;

namespace BrileRix.Xmlaccess.Intrinsics
{
	public class XPathObjectFactory
	{
		public static XPathObject Create(string @string)
		{
			return new XString(@string);
		}

		public static XPathObject Create(double number)
		{
			return new XNumber(number);
		}

		public static XPathObject Create(bool @bool)
		{
			return new XBoolean(@bool);
		}

		public static XPathObject Create(Comm::IJList objects)
		{
			return new XSequence(objects);
		}

		public static string GetTypeName(int code)
		{
			switch (code)
			{
				case XPathObjectTypes.XPATH_OBJECT_BOOLEAN:
					return "boolean";
				case XPathObjectTypes.XPATH_OBJECT_NUMBER:
					return "number";
				case XPathObjectTypes.XPATH_OBJECT_STRING:
					return "string";
				case XPathObjectTypes.XPATH_OBJECT_NODE_SET:
					return "node-set";
				case XPathObjectTypes.XPATH_OBJECT_SEQUENCE:
					return "sequence";
			}
			return "unknown";
		}

		public static int GetTypeCode(string name)
		{
			// Matching is case-sensitive, and a null name matches no branch, so it falls through
			// to XPATH_OBJECT_UNKNOWN.
			if ("boolean".Equals(name))
			{
				return XPathObjectTypes.XPATH_OBJECT_BOOLEAN;
			}
			else if ("number".Equals(name))
			{
				return XPathObjectTypes.XPATH_OBJECT_NUMBER;
			}
			else if ("string".Equals(name))
			{
				return XPathObjectTypes.XPATH_OBJECT_STRING;
			}
			else if ("node-set".Equals(name))
			{
				return XPathObjectTypes.XPATH_OBJECT_NODE_SET;
			}
			else if ("sequence".Equals(name))
			{
				return XPathObjectTypes.XPATH_OBJECT_SEQUENCE;
			}
			return XPathObjectTypes.XPATH_OBJECT_UNKNOWN;
		}

		/// <summary>
		/// Goes through XString's parsing, so unparseable text gives NaN rather than throwing.
		/// </summary>
		public static double AsNumber(string str)
		{
			XPathObject temp = Create(str);
			return temp.AsNumber();
		}

		public static string AsString(double d)
		{
			XPathObject temp = Create(d);
			return temp.AsString();
		}

		public static XPathObject GetEmptyNodeset()
		{
			return XPathObjectSupport.EmptyNodeset();
		}
	}
}
