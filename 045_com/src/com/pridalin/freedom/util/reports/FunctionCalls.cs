/*
 * Counts calls to one function, keyed by its name, and keeps the module that holds it (null marks
 * it unknown) plus a short name derived from the name. ModuleStatistics creates one per called
 * name, increments it per call and merges instances across modules.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;
	
	public class FunctionCalls:System.IComparable
	{
		public virtual System.String ParentModule
		{
			get
			{
				return parentModule;
			}
			
		}
		public virtual bool Known
		{
			get
			{
				return parentModule != null;
			}
			
		}
		public virtual System.String Name
		{
			get
			{
				return name;
			}
			
		}
		public virtual System.String RealName
		{
			get
			{
				return realname;
			}
			
		}
		public virtual long CallCount
		{
			get
			{
				return callCount;
			}
			
		}
		private long callCount;
		private System.String name;
		private System.String realname;
		private System.String parentModule;
		
		public FunctionCalls(System.String name, System.String parentModule)
		{
			this.name = name;
			this.parentModule = parentModule;
			this.realname = convert2RealName();
		}
		
		/// <summary>
		/// realname is not recomputed here; callers construct with the same name first.
		/// </summary>
		public virtual void  initializeValues(FunctionCalls call)
		{
			this.callCount = call.CallCount;
			this.name = call.Name;
			this.parentModule = call.ParentModule;
		}
		
		/// <summary>
		/// Integer mean of both counts: 4 and 7 give 5. Applied module by module it weights later
		/// modules more: counts 2, 4, 6 give 3 and then 4.
		/// </summary>
		public virtual void  calcAndSetAverage(FunctionCalls call)
		{
			callCount = (callCount + call.CallCount) / 2;
		}
		
		/// <summary>
		/// Orders by callCount ascending; other must be a FunctionCalls or the cast throws.
		/// </summary>
		public virtual int CompareTo(System.Object other)
		{
			if (callCount < ((FunctionCalls) other).CallCount)
				return - 1;
			if (callCount > ((FunctionCalls) other).CallCount)
				return 1;
			return 0;
		}

		public virtual void  add(FunctionCalls call)
		{
			callCount = call.CallCount;
		}
		
		public virtual void  incCount()
		{
			callCount++;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder("\nFUNCTION:");
			
			buffer.Append(realname).Append("\tCALLS:").Append((callCount).ToString());
			
			buffer.Append("\t").Append(Known?parentModule:"\tUNKNOWN");
			
			return buffer.ToString();
		}
		
		/// <summary>
		/// Same rule as ElementStatistics.RealName: skip one leading dot and stop at the next dot;
		/// an empty name throws.
		/// </summary>
		private System.String convert2RealName()
		{
			System.String result;
			int start = 0;
			int end = - 1;
			result = name;
			if (result[0] == '.')
				start++;
			if ((end = result.IndexOf((System.Char) '.', start)) == - 1)
				end = result.Length;
			result = result.Substring(start, (end) - (start));
			return result;
		}
	}
}
