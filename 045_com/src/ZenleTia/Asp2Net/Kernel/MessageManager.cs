/*
 * Contract for reporting text in four kinds: plain, same-line, verbose and error.
 */
namespace ZenleTia.Asp2Net.Kernel
{
	public interface MessageManager
	{
		void message(string theMessage);

		void SameLineMessage(string theMessage);

		void VerboseMessage(string theMessage);

		void ErrorMessage(string theMessage);
	}
}
