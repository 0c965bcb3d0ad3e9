/*
 * Immutable definition of one command-line argument: its text, description, optional example, and
 * whether it takes a value (Qualified) and must appear (Required). The shorter constructors set
 * both flags false. Equals is not overridden, so AppArgManager's collections match instances by
 * reference.
 */
namespace com.pridalin.freedom.util.argumentshelper
{
	/// <summary>
	/// Class that represents an argument
	/// </summary>
	public class AppArgument
	{
		public virtual string Argument
		{
			get
			{
				return argument;
			}
			
		}
		public virtual string Description
		{
			get
			{
				return description;
			}
			
		}
		public virtual string Example
		{
			get
			{
				return example;
			}
			
		}
		public virtual bool Qualified
		{
			get
			{
				return qualified;
			}
			
		}
		public virtual bool Required
		{
			get
			{
				return required;
			}
			
		}
		private string argument;
		private string description;
		private string example;
		private bool qualified;
		private bool required;
		
		public AppArgument(string argument, string description):this(argument, description, null, false, false)
		{
		}
		
		public AppArgument(string argument, string description, string example):this(argument, description, example, false, false)
		{
		}
		
		public AppArgument(string argument, string description, string example, bool qualified, bool required)
		{
			this.argument = argument;
			this.description = description;
			this.example = example;
			this.qualified = qualified;
			this.required = required;
		}
	}
}
