/*
 * Holds a string as an XPath value. It is true when nonempty, and as a number it is parsed with
 * the invariant culture, where any parse failure gives NaN instead of an exception.
 */
namespace BrileRix.Xmlaccess.Intrinsics.Objects
{
	public class XString : XObject
	{
		private string value;

		public XString(string d)
		{
			value = d;
		}

		public override int GetTypeCode()
		{
			return XPathObjectTypes.XPATH_OBJECT_STRING;
		}

		public override string GetTypeName()
		{
			return "#STRING";
		}

		public override bool AsBoolean()
		{
			return value.Length > 0;
		}

		public override double AsNumber()
		{
			try
			{
				return double.Parse(value, System.Globalization.CultureInfo.InvariantCulture);
			}
			catch (System.Exception)
			{
			}
			return double.NaN;
		}

		public override string AsString()
		{
			return value;
		}
	}
}
