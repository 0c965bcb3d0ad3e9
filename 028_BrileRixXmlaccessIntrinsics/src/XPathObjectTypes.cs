/*
 * Integer codes for kinds of XPath value. The scalar codes 1 to 3 lie below
 * XPATH_OBJECT_MAX_SCALAR, and node-set and sequence lie above it.
 */
namespace BrileRix.Xmlaccess.Intrinsics
{
	public class XPathObjectTypes
	{
		public const int XPATH_OBJECT_UNKNOWN = -1;
		public const int XPATH_OBJECT_BOOLEAN = 1;
		public const int XPATH_OBJECT_NUMBER = 2;
		public const int XPATH_OBJECT_STRING = 3;
		public const int XPATH_OBJECT_MAX_SCALAR = 9;
		public const int XPATH_OBJECT_NODE_SET = 10;
		public const int XPATH_OBJECT_SEQUENCE = 11;

		public XPathObjectTypes()
		{
		}
	}
}
