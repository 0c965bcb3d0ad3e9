/*
 * Supplies the message manager, always a console one.
 */
namespace ZenleTia.Asp2Net.Kernel
{
	public class MessageManagerFactory 
	{
		public static MessageManager getMessageManager()
		{
			return new ConsoleMessageManager();
		}
	}
}
