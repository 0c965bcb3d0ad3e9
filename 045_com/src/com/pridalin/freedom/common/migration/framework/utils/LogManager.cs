/*
 * Holds no state or behaviour; Main only constructs an instance and exits.
 */
namespace com.pridalin.freedom.common.migration.framework.utils
{
	using System;
	
	public class LogManager
	{
		public LogManager()
		{
		}
		
		[STAThread]
		public static void  Main(System.String[] args)
		{
			LogManager logManager = new LogManager();
		}
	}
}
