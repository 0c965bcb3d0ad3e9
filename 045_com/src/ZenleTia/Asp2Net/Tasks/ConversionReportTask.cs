namespace ZenleTia.Asp2Net.Tasks
{
	using System;
	using System.Xml.Serialization;
	using com.pridalin.freedom.common.migration.apitask;
	using com.pridalin.freedom.common.migration.framework.api;  
	using com.pridalin.freedom.util;  


	/// <summary>
	/// Creates the conversion report
	/// </summary>
	public class ConversionReportTask:AbstractTask
	{
		public ConversionReportTask()
		{
		}


		/// <summary>
		/// Executes the task
		/// </summary>
		/// <param name="mSystem">
		/// The migration system being used, provides access to input / output into the 
		/// overall system and other system services or resources
		/// </param>
		/// <param name="tResources">
		/// The specific task resources being used by this task, provides access to environment
		/// resources that the task requests from the current migration system, such as 
		/// temporary file names and temporary output streams for use by later tasks"/>
		/// </param>
		/// <exception cref="ProcessorException">
		/// If a processor erorr occurs
		/// </exception>
		public override void doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			// The property is unboxed straight to bool, so it must be set before this task runs or
			// the cast throws.
			if (!((bool)Kernel.Context.Instance().GetMigrationProperty("GENERATE_LOG")))
			{
				if (tResources.RunInfo.DebugHigh)
				{
                    Kernel.Context.Instance().Message.message("Conversion report not generated because of /NoLog option");
				}

				return;
			}

			sendEvent(new ProgressTaskEvent(this, Kernel.Context.Instance().LocManager.LoadString("TASK_INIT_GENERATE_REPORTS")));

			string inputFileName = tResources.TaskIO.getInputURL().LocalPath;

			string outputDir = (string)Kernel.Context.Instance().GetMigrationProperty("OUTPUT_DIR");

      // The report is always generated with an empty global module name.
      string strGlobalModule = "";

			// Create the task log generator
			Kernel.ReportGenerator reportGenerator 
				= new Kernel.ReportGenerator(inputFileName);

			// Any failure from report generation propagates to the caller. Rethrowing with "throw
			// eX" resets the stack trace.
			try
			{
				// Generate the task log
        reportGenerator.GenerateReport(outputDir, strGlobalModule);
			}
			catch(Exception eX)
			{
        throw eX;
			}

		}
	}
}
