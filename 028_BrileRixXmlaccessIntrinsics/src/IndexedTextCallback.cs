/*
 * Callback that returns a piece of text for an integer index.
 */
namespace BrileRix.Xmlaccess.Intrinsics
{
	public interface IndexedTextCallback
	{
		string ReturnText(int index);
	}
}
