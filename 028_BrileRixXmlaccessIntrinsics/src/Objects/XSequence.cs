/*
 * Holds a list of XPathObject values as a sequence, stored as an array when constructed. Scalar
 * conversions use only the first member. An empty sequence is false, NaN as a number and "" as a
 * string, while a nonempty one converts like its first member.
 */
using Comm = BrileRix.Framework.Util;

namespace BrileRix.Xmlaccess.Intrinsics.Objects
{
	public class XSequence : XObject
	{
		private XPathObject[] members;

		internal XSequence(Comm::IJList list)
		{
			members = (XPathObject[])list.ToArray(new XPathObject[0]);
		}

		public override int GetTypeCode()
		{
			return XPathObjectTypes.XPATH_OBJECT_SEQUENCE;
		}

		public override string GetTypeName()
		{
			return "#SEQUENCE";
		}

		public override bool AsBoolean()
		{
			return members.Length > 0;
		}

		public override double AsNumber()
		{
			if (members.Length == 0)
				return double.NaN;
			return members[0].AsNumber();
		}

		public override string AsString()
		{
			if (members.Length == 0)
				return "";
			return members[0].AsString();
		}

		public override Comm::IJList AsSequence()
		{
			return BrileRix.Framework.Util.Arrays.AsList(members);
		}

		internal override Comm::IJIterator AsIterator()
		{
			return AsSequence().Iterator();
		}
	}
}
