/*
 * Common interface of XPath values, giving a type code and name plus conversions to each value
 * kind.
 */
using Comm = BrileRix.Framework.Util;

namespace BrileRix.Xmlaccess.Intrinsics
{
	public interface XPathObject
	{
		int GetTypeCode();

		string GetTypeName();

		bool AsBoolean();

		double AsNumber();

		string AsString();

		BrileRix.DOM.NodeIterator AsNodeSet();

		Comm::IJList AsSequence();

		void CalculateNow();
	}
}
