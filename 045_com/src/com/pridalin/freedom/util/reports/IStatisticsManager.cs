using System;

namespace com.pridalin.freedom.util.reports
{

	/// <summary>
	/// Gives the statistics and a description for one element.
	/// </summary>
	public interface IElementStatistics
	{
		Statistic[] Statistics
		{
			get;

		}

		String getDescription();
	}

	///
	/// <summary> * A statistics manager keep track of all relevant statistics for
	///  * a migration software task.
	/// * 
	/// * Every concrete statistic manager provides statistic results specific
	/// * to the type of processor it is bounded to. This interface provides the abstraction
	/// * of generic statistics tracker.
	/// * <p>
	/// * One of the major goals designing this API was to be able to provide a minimal
	/// * API calls API fread that resembles Simple Event and counters
	/// * with out forcing to the instrumented processor to hold much information. Main 
	/// * reason for that is to provided minimum impact on processors' performance. 
	/// * </p>
	/// *
	///  *</summary>
	public interface IStatisticsManager
	{
		///
		/// <summary> * Gets the main ModuleStatistics
		/// * </summary>
		/// <returns> ModuleStatistics a ModuleStatistics reprenting a complete
		/// *         analysis of the main processed module</returns>
		ModuleStatistics MainModule
		{
			// Statistics for the main processed module.
			get;

		}

		///
		/// <summary> * Gets all the processed ModuleStatistics
		/// * 
		/// * </summary>
		/// <returns> ModuleStatistics[]
		/// </returns>
		ModuleStatistics[] Modules
		{
			// Statistics for every processed module, including the main module.
			get;

		}
		///
		/// <summary> * Gets main module Name
		/// * </summary>
		/// <returns> String a String a string prepresenting the elementType
		/// </returns>
		String getMainModuleName();
	}
}
