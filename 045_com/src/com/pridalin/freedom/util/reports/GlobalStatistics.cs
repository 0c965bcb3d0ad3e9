/*
 * Module-level ElementStatistics that also counts defined functions and functions only declared,
 * and includes both in plain, merged and averaged output. Averaged output also gets a "Total
 * Modules" entry equal to the divisor, which is the number of merged modules.
 */
namespace com.pridalin.freedom.util.reports
{

	using SupportClass = com.pridalin.utils.SupportClass;
	
	public class GlobalStatistics:ElementStatistics
	{
		private long functionCount;
		private long onlyDeclaredFunctions;
		
		public GlobalStatistics(System.String desc):base(desc)
		{
		}
		
		public virtual void  incFunctionCount()
		{
			functionCount++;
		}
		
		public virtual void  incOnlyDeclFunctionCount()
		{
			onlyDeclaredFunctions++;
		}
		
		/// <summary>
		/// Called when a function first seen as a declaration is later defined, moving it from one
		/// count to the other.
		/// </summary>
		public virtual void  decOnlyDeclFunctionCount()
		{
			onlyDeclaredFunctions--;
		}
		
		/// <summary>
		/// element must be a GlobalStatistics or the casts throw; the base call has already bumped
		/// the divisor.
		/// </summary>
		public override void  calcAndSetAverage(ElementStatistics element)
		{
			base.calcAndSetAverage(element);
			functionCount += ((GlobalStatistics) element).functionCount;
			onlyDeclaredFunctions += ((GlobalStatistics) element).onlyDeclaredFunctions;
			
			setMinMax("Functions Definition Average", ((GlobalStatistics) element).functionCount);
			setMinMax("Functions Declarations Average", ((GlobalStatistics) element).onlyDeclaredFunctions);
		}
		
		/// <summary>
		/// An overload, not an override: it runs only when the argument's static type is
		/// GlobalStatistics, as in ModuleStatistics.initializeValues.
		/// </summary>
		public virtual void  initializeValues(GlobalStatistics element)
		{
			base.initializeValues((ElementStatistics) element);
			functionCount = element.functionCount;
			onlyDeclaredFunctions = element.onlyDeclaredFunctions;
			
			setMinMax("Functions Definition Average", element.functionCount);
			setMinMax("Functions Declarations Average", element.onlyDeclaredFunctions);
		}
		
		internal override void  generateStatistics()
		{
			base.generateStatistics();
			setStatistic("Functions Definition", functionCount);
			setStatistic("Functions Declarations", onlyDeclaredFunctions);
		}
		
		internal override void  generateAverageStatistics()
		{
			base.generateAverageStatistics();
			setStatistic("Functions Definition Average", functionCount / Count2CalculateAverage);
			setStatistic("Functions Declarations Average", onlyDeclaredFunctions / Count2CalculateAverage);
			setStatistic("Total Modules", Count2CalculateAverage);
		}
	}
}
