/*
 * Reports failed checks without stopping execution: each assert overload treats false, zero, 0.0
 * or null as failure and prints a heading plus the stack trace of a new exception to standard
 * error instead of throwing it.
 */
using System;

namespace com.pridalin.freedom.symboltable.qualified
{
	
	
	public class Assert
	{
		
		
		static private void  fail(string message)
		{
			System.Console.Error.WriteLine("Assertion failed: ");
			SupportClass.WriteStackTrace(new System.Exception(message), System.Console.Error);
		}
		
		public static void  assert(bool b, string message)
		{
			if (!b)
			{
				fail(message);
			}
		}
		
		public static void  assert(long lng, string message)
		{
			if (lng == 0)
			{
				fail(message);
			}
		}
		
		public static void  assert(double dbl, string message)
		{
			if (dbl == 0.0)
			{
				fail(message);
			}
		}
		
		public static void  assert(System.Object reference, string message)
		{
			if (reference == null)
			{
				fail(message);
			}
		}
	}
}
