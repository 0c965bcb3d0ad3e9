/*
 * Supplies documents by URI and name, an owner object, and namespace lookup for prefixes.
 */
using System.Xml;

namespace BrileRix.Xmlaccess.Intrinsics
{
	public interface DocumentFinder
	{
		XmlDocument GetDocument(string uri, string name);

		object GetOwner();

		string GetNamespaceForPrefix(string prefix);
	}
}
