/*
 * Maps a namespace prefix to its namespace string.
 */
namespace BrileRix.Xmlaccess.Intrinsics
{
	public interface PrefixResolver
	{
		string GetNamespaceForPrefix(string prefix);
	}
}
