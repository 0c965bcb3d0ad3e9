/*
 * Runs a function on XPath argument values, with a finder for reaching documents.
 */
namespace BrileRix.Xmlaccess.Intrinsics
{
	public interface FunctionExecutor
	{
		XPathObject Execute(XPathObject[] @params, DocumentFinder finder);
	}
}
