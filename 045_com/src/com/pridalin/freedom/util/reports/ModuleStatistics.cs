/*
 * Collects statistics for one module while it is processed, and merges several modules into one
 * aggregate. The caller toggles InsideFunction and names elements with
 * setCurrentElementDescription; the add and inc calls go to currentElement, which is either the
 * module-wide GlobalStatistics or the function being walked. Warning events for this file are
 * grouped by area, and calls are counted per called name. To aggregate, call initializeValues with
 * the first module and calcAndSetAverage with each further one.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;

	using SupportClass = com.pridalin.utils.SupportClass;
	
	public class ModuleStatistics:EventListener
	{
		public virtual System.String Name
		{
			get
			{
				return name;
			}
			
			set
			{
				name = value;
			}
			
		}
		public virtual GlobalStatistics GlobalStatistics
		{
			get
			{
				return globalStatistics;
			}
			
		}
		/// <summary>
		/// Returns the stored objects, not copies, in Hashtable order.
		/// </summary>
		public virtual ElementStatistics[] Functions
		{
			get
			{
				ElementStatistics[] result = new ElementStatistics[functions.Count];
				System.Collections.IEnumerator iter = functions.Values.GetEnumerator();
				
				for (int pos = 0; iter.MoveNext(); ++pos)
				{
					result[pos] = (ElementStatistics) iter.Current;
				}

				return result;
			}
			
		}
		public virtual FunctionCalls[] CallsToFunctions
		{
			get
			{
				FunctionCalls[] result = new FunctionCalls[functionCalls.Count];
				System.Collections.IEnumerator iter = functionCalls.Values.GetEnumerator();
				for (int pos = 0; iter.MoveNext(); ++pos)
				{
					result[pos] = (FunctionCalls) iter.Current;
				}

				return result;
			}
			
		}
		public virtual ElementStatistics[] Warnings
		{
			get
			{
				ElementStatistics[] result = new ElementStatistics[warnings.Count];
				System.Collections.IEnumerator iter = warnings.Values.GetEnumerator();
				for (int pos = 0; iter.MoveNext(); ++pos)
				{
					result[pos] = (ElementStatistics) iter.Current;
				}

				return result;
			}
			
		}
		/// <summary>
		/// True starts a fresh, unregistered element for the function about to be walked; false
		/// returns counting to the module-global element.
		/// </summary>
		public virtual bool InsideFunction
		{
			set
			{
				if (value)
				{
					currentElement = new ElementStatistics();
				}
				else
				{
					currentElement.decVariablesCount(); // palliative !!!
					currentElement = globalStatistics;
				}
			}
			
		}
		/// <summary>
		/// Sets code lines on the module-global element only.
		/// </summary>
		public virtual long CodeLines
		{
			set
			{
				globalStatistics.CodeLines = value;
			}
			
		}
		private System.Collections.Hashtable functions;
		private System.Collections.Hashtable warnings;
		private System.String name;
		/// <summary>
		/// Target of all add and inc calls; it starts as globalStatistics.
		/// </summary>
		private ElementStatistics currentElement;
		private System.Collections.Hashtable functionCalls;
		private GlobalStatistics globalStatistics;
		private bool mainModule = false;
		
		public ModuleStatistics(System.String name)
		{
			InitBlock();
			this.name = name;
			currentElement = globalStatistics;
		}
		
		public ModuleStatistics(System.String name, bool ismain):this(name)
		{
			mainModule = ismain;
		}
		
		private void  InitBlock()
		{
			functions = new System.Collections.Hashtable();
			warnings = new System.Collections.Hashtable();
			functionCalls = new System.Collections.Hashtable();
			globalStatistics = new GlobalStatistics("MODULE-GLOBAL");
		}
		
		/// <summary>
		/// The parentModule of the first call for a name is kept; later calls' parentModule is
		/// ignored.
		/// </summary>
		private FunctionCalls getFunctionCalls(System.String name, System.String parentModule)
		{
			FunctionCalls result = (FunctionCalls) functionCalls[name];
			if (result == null)
			{
				result = new FunctionCalls(name, parentModule);
				SupportClass.PutElement(functionCalls, name, result);
			}
			return result;
		}
		
		/// <summary>
		/// A new description registers currentElement under it and counts it as defined or only
		/// declared. For a known description, a definition switches currentElement to the stored
		/// entry and, if that entry was only declared, moves it from the declared count to the
		/// defined count. A repeated declaration changes nothing, so counts gathered until
		/// InsideFunction is set false go to the fresh element, which is not stored.
		/// </summary>
		public virtual void  setCurrentElementDescription(System.String desc, bool isdefined)
		{
			if (!functions.ContainsKey(desc))
			{
				currentElement.setDescription(desc);
				SupportClass.PutElement(functions, desc, currentElement);
				currentElement.Defined = isdefined;
				if (isdefined)
					globalStatistics.incFunctionCount();
				else
					globalStatistics.incOnlyDeclFunctionCount();
			}
			else
			{
				if (isdefined)
				{
					ElementStatistics function = (ElementStatistics) functions[desc];
					currentElement = function;
					if (!function.Defined)
					{
						function.Defined = true;
						globalStatistics.incFunctionCount();
						globalStatistics.decOnlyDeclFunctionCount();
					}
				}
			}
		}
		
		public virtual void  addCommentsCount(long lines)
		{
			currentElement.addCommentsCount(lines);
		}
		
		public virtual void  incVariablesCount()
		{
			currentElement.incVariablesCount();
		}
		
		public virtual void  incStructsCount()
		{
			currentElement.incStructsCount();
		}
		
		/// <summary>
		/// The name must already be registered in functions; otherwise the lookup yields null and
		/// the call throws NullReferenceException.
		/// </summary>
		public virtual void  incUseCount(System.String name)
		{
			((ElementStatistics) functions[name]).incUseCount();
		}
		
		public virtual void  incCallCount(System.String name, System.String parentModule)
		{
			getFunctionCalls(name, parentModule).incCount();
		}
		
		public virtual void  addUnsupported(long lines)
		{
			currentElement.addUnsupported(lines);
		}
		
		public virtual void  addEmptyLines(long lines)
		{
			currentElement.addEmptyLines(lines);
		}
		
		/// <summary>
		/// Seeds this aggregate from its first module with copies of each function and call, and
		/// with the global counters at divisor 1.
		/// </summary>
		public virtual void  initializeValues(ModuleStatistics module)
		{
			GlobalStatistics.initializeValues(module.GlobalStatistics);
			
			// This local shadows the functions field; this.functions names the field below.
			ElementStatistics[] functions = module.Functions; int functionsSize = functions.Length;
			
			for (int pos = 0; pos < functionsSize; pos++)
			{
				ElementStatistics func = new ElementStatistics(functions[pos].getDescription());
				func.initializeValues(functions[pos]);
				SupportClass.PutElement(this.functions, func.getDescription(), func);
			}
			
			FunctionCalls[] calls = module.CallsToFunctions; int callsSize = calls.Length;
			
			for (int pos = 0; pos < callsSize; pos++)
			{
				FunctionCalls call = new FunctionCalls(calls[pos].Name, calls[pos].ParentModule);
				call.initializeValues(calls[pos]);
				SupportClass.PutElement(this.functionCalls, call.Name, call);
			}
		}

		/// <summary>
		/// Functions match by description and calls by name. A function seen before sums its
		/// counters and bumps its own divisor, so each function averages over the modules that
		/// contain it, not over all modules; calls use the pairwise integer mean of FunctionCalls.
		/// </summary>
		public virtual void  calcAndSetAverage(ModuleStatistics module)
		{
			GlobalStatistics.calcAndSetAverage(module.GlobalStatistics);
			
			ElementStatistics[] functions = module.Functions; int functionsSize = functions.Length;
			
			for (int pos = 0; pos < functionsSize; pos++)
			{
				// A function seen for the first time is added with its first module's values.
				ElementStatistics func = (ElementStatistics) this.functions[functions[pos].getDescription()];
				if (func == null)
				{
					func = new ElementStatistics(functions[pos].getDescription());
					SupportClass.PutElement(this.functions, func.getDescription(), func);
					func.initializeValues(functions[pos]);
				}
				else
				{
					func.calcAndSetAverage(functions[pos]);
				}
			}
			
			FunctionCalls[] calls = module.CallsToFunctions; int callsSize = calls.Length;
			
			for (int pos = 0; pos < callsSize; pos++)
			{
				FunctionCalls call = (FunctionCalls) this.functionCalls[calls[pos].Name];
				if (call == null)
				{
					// As with functions, the first sighting of a call takes its first module's values.
					call = new FunctionCalls(calls[pos].Name, calls[pos].ParentModule);
					call.initializeValues(calls[pos]);
					SupportClass.PutElement(this.functionCalls, call.Name, call);
				}
				else
				{
					call.calcAndSetAverage(calls[pos]);
				}
			}
		}
		
		/// <summary>
		/// Copies each warning group of the other module into the matching group here, creating it
		/// with that group's priority if missing and replacing its entries.
		/// </summary>
		private void  initializeValues2(ModuleStatistics module)
		{
			ElementStatistics[] warnings = module.Warnings; int warningsSize = warnings.Length;
			for (int pos = 0; pos < warningsSize; pos++)
			{
				ElementStatistics warning = getWarning(warnings[pos].getDescription(), warnings[pos].Priority);
				warning.initializeValues2(warnings[pos]);
			}
		}
		
		/// <summary>
		/// Adds each warning group's entries into the matching group here, creating the group if it
		/// is missing.
		/// </summary>
		private void  calcAndSetAverage2(ModuleStatistics module)
		{
			ElementStatistics[] warnings = module.Warnings; int warningsSize = warnings.Length;
			for (int pos = 0; pos < warningsSize; pos++)
			{
				ElementStatistics warning = getWarning(warnings[pos].getDescription(), warnings[pos].Priority);
				warning.calcAndSetAverage2(warnings[pos]);
			}
		}
		
		/// <summary>
		/// Each function and warning group prints through ElementStatistics.ToString, which
		/// regenerates and prunes its table.
		/// </summary>
		public override System.String ToString()
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder("****************************\n********* MODULE: " + name + " ********\n***********************");
			System.Collections.IEnumerator iter = functions.Values.GetEnumerator();
			
			buffer.Append(globalStatistics.ToString());
			
			while (iter.MoveNext())
			{
				buffer.Append(iter.Current).Append("\n");
			}

			buffer.Append("\n                             <CALLS TO FUNCTIONS> \n");
			
			iter = functionCalls.Values.GetEnumerator();
			
			while (iter.MoveNext())
			{
				buffer.Append(iter.Current.ToString()).Append("\n");
			}
			
			buffer.Append("\n                                 </WARNINGS> \n");
			
			iter = warnings.Values.GetEnumerator();
			
			while (iter.MoveNext())
			{
				buffer.Append(iter.Current).Append("\n");
			}
			
			return buffer.ToString();
		}
		
		/// <summary>
		/// Warning groups are keyed by area; the priority takes effect only when the group is first
		/// created.
		/// </summary>
		private ElementStatistics getWarning(System.String area, int priority)
		{
			ElementStatistics result = (ElementStatistics) warnings[area];
			if (result == null)
			{
				SupportClass.PutElement(warnings, area, result = new ElementStatistics(area, priority));
			}
			return result;
		}
		
		/// <summary>
		/// Only events whose File equals this module's name count, and each such event must be a
		/// MigrationWarningEvent or the cast throws InvalidCastException. Its subarea is counted in
		/// the group for its area.
		/// </summary>
		public virtual void  processEvent(Event reportEvent)
		{
			if (reportEvent.File.Equals(name))
			{
				MigrationWarningEvent warningEvent = (MigrationWarningEvent) reportEvent;
				getWarning(warningEvent.Area, warningEvent.Priority).incStatistic(warningEvent.SubArea);
			}
		}
	}
}
