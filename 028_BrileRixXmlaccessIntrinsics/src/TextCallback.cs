/*
 * Callback that supplies a piece of text on request, without arguments.
 */
namespace BrileRix.Xmlaccess.Intrinsics
{
	public interface TextCallback
	{
		string ReturnText();
	}
}
