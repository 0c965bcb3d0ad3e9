using System;

namespace com.pridalin.freedom.util.argumentshelper
{
	/// <summary>  This class is an exception dedicated to application arguments easyer to use this exception
	/// than contruct a new one
	/// </summary>
	public class AppArgumentException:Exception
	{
		
		private string param;
		private string kind;
		
		/// <summary>
		/// Kind strings that mark why the exception was thrown; they are compared as string values.
		/// </summary>
		public static readonly string NOT_SPECIFIED = "UNKNOWN";
		public static readonly string INVALID_ARGUMENT = "INVALID";
		public static readonly string MISSING_VALUE = "VALUE";
		public static readonly string REQUIERED_ARGUMENT = "REQUIRED";
		
		public string Parameter
		{
			get
			{
				return param;
			}
			
		}
		public string Kind
		{
			get
			{
				return kind;
			}
			
		}
		
		/// <summary>
		/// With no message given, the base Message is empty. Callers should read Parameter and Kind
		/// instead.
		/// </summary>
		public AppArgumentException(string param):this(param, NOT_SPECIFIED, "")
		{
		}
		
		public AppArgumentException(string param, string kind):this(param, kind, "")
		{
		}
		public AppArgumentException(string param, string kind, string message):base(message)
		{
			this.param = param;
			this.kind = kind;
		}
	}
}
