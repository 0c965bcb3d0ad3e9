/*
 * Parses command-line tokens against registered AppArgument definitions. Definitions sit in a
 * table keyed by their argument text; each processArgs call clears and refills the list of found
 * arguments and the map from argument to value, which hasArgument, getValue and NotFoundArguments
 * then read. Found arguments and values are keyed by AppArgument instance, which has no Equals
 * override, so queries must pass the registered object or the one processAutoArguments returned.
 */
using System;

namespace com.pridalin.freedom.util.argumentshelper
{
	
	/// <summary> This class is a wrapper around a set of arguments
	/// </summary>
	public class AppArgManager
	{
		/// <summary>
		/// Required definitions missing from the found list after the last processing; the order
		/// follows Hashtable enumeration and is not fixed.
		/// </summary>
		public virtual AppArgument[] NotFoundArguments
		{
			get
			{
				System.Collections.ArrayList list = new System.Collections.ArrayList();
				System.Collections.IEnumerator it = arguments.Values.GetEnumerator();

				while (it.MoveNext())
				{
                    AppArgument argument = (AppArgument)it.Current;
					if (argument.Required && !(hasArgument(argument)))
						list.Add(argument);
				}
				AppArgument[] args = new AppArgument[list.Count];
				
				args = (AppArgument[])(list.ToArray(typeof(AppArgument)));
				
				return args;
			}
			
		}
		/// <summary>
		/// Registered definitions keyed by their Argument text, e.g. "-arg1".
		/// </summary>
		private System.Collections.Hashtable arguments;
		private System.Collections.ArrayList argumentsFound;
		private System.Collections.Hashtable argumentValue;
		private void  InitBlock()
		{
			arguments = new System.Collections.Hashtable();
			argumentsFound = new System.Collections.ArrayList();
			argumentValue = new System.Collections.Hashtable();
		}
		public AppArgManager()
		{
			InitBlock();
		}
		
		public virtual string getHelp(string appDescription)
		{
			System.Text.StringBuilder helpTxt = new System.Text.StringBuilder(appDescription);
			helpTxt.Append("\n");
			helpTxt.Append("Options:\n");
			System.Collections.IEnumerator it = arguments.Values.GetEnumerator();
			while (it.MoveNext())
			{
				AppArgument argument = (AppArgument) it.Current;
				helpTxt.Append(getArgumentHelp(argument));
			}
			return helpTxt.ToString();
		}
		
		/// <summary>
		/// Optional arguments are bracketed and qualified ones followed by " value": a required
		/// qualified -arg2 gives "  -arg2 value", an optional plain -arg1 gives "  [-arg1]"; an
		/// example adds its own line.
		/// </summary>
		private string getArgumentHelp(AppArgument argument)
		{
			System.Text.StringBuilder txt = new System.Text.StringBuilder("  ");
			if (!argument.Required)
				txt.Append("[");
			txt.Append(argument.Argument);
			if (argument.Qualified)
				txt.Append(" value");
			if (!argument.Required)
				txt.Append("]");
			
			if (argument.Example != null)
				txt.Append("\n   Example: ").Append(argument.Example).Append("\n");
			return txt.ToString();
		}
		
		public virtual void  addArgument(AppArgument argument)
		{
			SupportClass.PutElement(arguments, argument.Argument, argument);
		}
		
		/// <summary>  Process the requiered arguments automaticly and return the processed arguments</summary>
		public virtual AppArgument[] processAutoArguments(string[] args)
		{
			// Only tokens with '=' after the first character are taken, and one leading '-' is
			// dropped from the key: "-arg5=value" gives key "arg5" and value "value", while "=x"
			// is skipped. Each key becomes a new qualified, optional AppArgument; the found lists
			// are not cleared, so results add to the last processArgs until the next one clears
			// them.
			System.Collections.IList proccessed = new System.Collections.ArrayList();
			for (int i = 0; i < args.Length; i++)
			{
				if (args[i].IndexOf("=") > 0)
				{
					var qualifier = args[i].StartsWith("-") ? 1 : 0;
					string key = args[i].Substring(qualifier, (args[i].IndexOf("=") - (qualifier)));
					string value = args[i].Substring(args[i].IndexOf("=") + 1);
					
					AppArgument arg = new AppArgument(key, "", "", true, false);
					
					argumentsFound.Add(arg);
					SupportClass.PutElement(argumentValue, arg, value);
					
					proccessed.Add(arg);
				}
			}
			
			return (AppArgument[])(((System.Collections.ArrayList)proccessed).ToArray(typeof(AppArgument)));
		}
		
		public virtual void  addArguments(AppArgument[] arguments)
		{
			for (int i = 0; i < arguments.Length; i++)
				SupportClass.PutElement(this.arguments, arguments[i].Argument, arguments[i]);
		}
		
		/// <summary>
		/// Applies values from a key-to-value table for registered arguments not already found, so
		/// tokens on the command line take precedence; keys that match no definition are ignored,
		/// and values of unqualified arguments are dropped.
		/// </summary>
		private void  processAdditionalValues(System.Collections.Hashtable values)
		{
			System.Collections.IEnumerator it = new SupportClass.SetSupport(values.Keys).GetEnumerator();
			while (it.MoveNext())
			{
				object key = it.Current;

                AppArgument argument = (AppArgument)arguments[key];
				if (argument != null && !(hasArgument(argument)))
				{
					argumentsFound.Add(argument);
					if (argument.Qualified)
						SupportClass.PutElement(argumentValue, argument, values[key]);
				}
			}
		}
		
		/// <summary>  Get a hash table with all arguments parsed and the additional values passed in the HashMap, if any of the required arguments is missing or invalid the an AppArgumentException is thrown
		/// *
		/// </summary>
		/// <param name="args">
		/// </param>
		/// <param name="addtionalValues">
		/// </param>
		/// <param name="checkRequieredArgs">
		/// </param>
		/// <exception cref="AppArgumentException">can be thrown</exception>
        public virtual void processArgs(string[] args, System.Collections.Hashtable addtionalValues, bool checkRequieredArgs)
        {
            // The required check is deferred here so that arguments supplied only through
            // addtionalValues count before checkRequieredArgs runs.
            processArgs(args, false);
            processAdditionalValues(addtionalValues);
            if (checkRequieredArgs)
                this.checkRequieredArgs();
        }
		
		/// <summary>  Processes de args and check if all required Args will be found, the validation check if all arguments are valid, if there is a missing value or if a required argument is missing it will
		/// throw an AppArgumentException
		/// </summary>
		public virtual void  processArgs(string[] args, bool checkRequieredArgs)
		{
			processArgs(args, checkRequieredArgs, false);
		}
		
		/// <summary>  Processes the args with a boolean flag for checking the missing required args also it accepts a boolean to make the validation</summary>
		/// <seealso cref="processArgs">
		/// </seealso>
		public virtual void  processArgs(string[] args, bool checkRequieredArgs, bool validateArguments)
		{
			// Clearing first makes each call replace, not extend, earlier results, including
			// arguments added by processAutoArguments.
			argumentsFound.Clear();
			argumentValue.Clear();

			for (int i = 0; i < args.Length; i++)
			{
                var argument = (AppArgument)arguments[args[i]];
				// Unregistered tokens are ignored unless validateArguments is true, in which case
				// they throw with kind INVALID.
				if (argument != null)
				{
					argumentsFound.Add(argument);
					if (argument.Qualified)
					{
						// A qualified argument consumes the next token as its value unless that
						// token is a registered argument name or there is none; in Main, "-arg2"
						// stores "\"arg2 value\"" with its quotes, and "-arg4" takes "-arg5=value"
						// since that is not a registered name.
						i++;
						if (i < args.Length && arguments[args[i]] == null)
						{
							SupportClass.PutElement(argumentValue, argument, args[i]);
						}
						else if (validateArguments)
						{
							// ERROR: Missing value for argument;
							throw new AppArgumentException(argument.Argument, AppArgumentException.MISSING_VALUE);
						}
					}
				}
				else if (validateArguments)
				{
					// ERROR: Invalid argument
					throw new AppArgumentException(args[i], AppArgumentException.INVALID_ARGUMENT);
				}
			}

			if (checkRequieredArgs)
				this.checkRequieredArgs();
		}
		
		/// <summary>
		/// Throws with the first missing argument's name and kind REQUIRED when any required
		/// definition was not found; otherwise returns without effect.
		/// </summary>
		private void  checkRequieredArgs()
		{
			AppArgument[] notFoundArgs = NotFoundArguments;
			System.Text.StringBuilder help = new System.Text.StringBuilder("Requiered arguments: \n");
			for (int i = 0; i < notFoundArgs.Length; i++)
			{
				help.Append("  ");
				help.Append(notFoundArgs[i].Argument).Append(" : ");
				help.Append(notFoundArgs[i].Description).Append("\n");
			}
			if (notFoundArgs.Length > 0)
				throw new AppArgumentException(notFoundArgs[0].Argument, AppArgumentException.REQUIERED_ARGUMENT);
		}
		
		/// <summary>
		/// Reference comparison: a separately constructed AppArgument with the same text is not
		/// found.
		/// </summary>
		public virtual bool hasArgument(AppArgument argument)
		{
			return argumentsFound.Contains(argument);
		}
		
		/// <summary>
		/// Null when the argument was absent, unqualified or followed by no value.
		/// </summary>
		public virtual string getValue(AppArgument argument)
		{
            return (string)argumentValue[argument];
			
		}
		
		public virtual string getValue(AppArgument argument, string defaultValue)
		{
			string v = getValue(argument);
			if (v == null)
				return defaultValue;
			return v;
		}
		
		/// <summary>
		/// Int32.Parse throws ArgumentNullException when no value was stored and FormatException
		/// for non-numeric text; the overload below returns the default in the null case.
		/// </summary>
		public virtual int getIntValue(AppArgument argument)
		{
            return System.Int32.Parse((string)argumentValue[argument]);
		}
		
		public virtual int getIntValue(AppArgument argument, int defaultValue)
		{
			string v = getValue(argument);
			if (v == null)
				return defaultValue;
			return System.Int32.Parse(v);
		}

		/// <summary>
		/// With args2, the checking pass succeeds because the required -arg2 and -arg3 are present;
		/// the last pass with only "-arg1" lacks them, so checkRequieredArgs throws and the catch
		/// prints the exception's message.
		/// </summary>
		[System.STAThread]
		public static void Main(string[] args)
		{
			try
			{
                var args2 = new[] {"-arg1", "-arg2", "\"arg2 value\"", "-arg3", "\"arg3 value\"", "-arg4", "-arg5=value"};
				
				AppArgument[] arguments = new AppArgument[]{
					new AppArgument("-arg1", "arg 1 test", "arg1 usage"), 
					new AppArgument("-arg2", "arg 2 test", "arg2 usage", true, true), 
					new AppArgument("-arg3", "arg 3 test", "arg3 usage", true, true), 
					new AppArgument("-arg4", "arg 4 test", "arg4 usage", true, false), 
					};
				
				AppArgManager manager = new AppArgManager();
				manager.addArguments(arguments);
				System.Console.Out.WriteLine(manager.getHelp("Copyright 1995-2024, Contoso Tools Inc.\n"));
				manager.processArgs(args2, false);
				
				manager.processArgs(args2, true);
				
				System.Console.Out.WriteLine("-arg1 is in args : " + manager.hasArgument(arguments[0]));
				
				System.Console.Out.WriteLine("-arg2 value : " + manager.getValue(arguments[1]));
				
				System.Console.Out.WriteLine("-arg3 value : " + manager.getValue(arguments[2]));
				
				string[] newargs = new string[]{"-arg1"};
				
				manager.processArgs(newargs, true);
			}
			catch (System.Exception e)
			{
				System.Console.Out.WriteLine(e.Message);
			}
		}
	}
}
