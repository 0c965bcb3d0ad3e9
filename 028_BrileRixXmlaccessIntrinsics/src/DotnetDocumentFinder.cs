/*
 * Adds lookup by ID, a start time and a top node to document finding.
 */
using System.Xml;

namespace BrileRix.Xmlaccess.Intrinsics
{
	public interface DotnetDocumentFinder : DocumentFinder
	{
		XmlNode LookupID(XmlDocument document, string href);

		System.DateTime StartTime
		{
			get;
		}

		XmlNode GetTopNode();
	}
}
