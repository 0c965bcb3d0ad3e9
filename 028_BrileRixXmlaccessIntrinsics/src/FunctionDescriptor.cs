/*
 * Describes a function: its name, URI, description, allowed argument count range and integer
 * return type.
 */
namespace BrileRix.Xmlaccess.Intrinsics
{
	public interface FunctionDescriptor
	{
		string GetName();

		string GetURI();

		string GetDescription();

		int GetMinArgs();

		int GetMaxArgs();

		bool CurrentNodeIsDefaultArg();

		int GetReturnType();
	}
}
