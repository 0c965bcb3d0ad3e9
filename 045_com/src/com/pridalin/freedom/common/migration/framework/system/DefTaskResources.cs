/*
 * Bundles what one task run needs: its configuration, its IO, phase and run information, option
 * values and the shared symbol table. The symbol table is taken once at construction from the
 * manager registered under SymbolTableManager_Fields.MANAGER_NAME, and other managers are looked
 * up through the migration system on demand.
 */
using System;
namespace com.pridalin.freedom.common.migration.framework.system
{
	
	using XMLStandardNames = com.pridalin.xml.XMLStandardNames;
    using XMLElement = com.pridalin.xml.XMLElement;
    using TaskIO = com.pridalin.freedom.common.migration.framework.api.TaskIO;
    using Options = com.pridalin.freedom.common.migration.framework.utils.Options;
    using PhaseInfo = com.pridalin.freedom.common.migration.framework.api.PhaseInfo;
    using SymbolTableManager = com.pridalin.freedom.common.migration.framework.api.SymbolTableManager;
    using MigrationSystem = com.pridalin.freedom.common.migration.framework.api.MigrationSystem;
    using Manager = com.pridalin.freedom.common.migration.framework.api.Manager;
    using QualifiedSymbolTable = com.pridalin.freedom.symboltable.qualified.QualifiedSymbolTable;
    using RunInfo = com.pridalin.freedom.common.migration.framework.api.RunInfo;
    using TaskResources = com.pridalin.freedom.common.migration.framework.api.TaskResources;
	using SymbolTableManager_Fields = com.pridalin.freedom.common.migration.framework.api.SymbolTableManager_Fields;
	using StatisticsManager = com.pridalin.freedom.common.migration.statistics.StatisticsManager;
	
	
	public class DefTaskResources:TaskResources
	{
		public virtual TaskIO TaskIO
		{
			get
			{
				return ioForTask;
			}
			
		}
		public virtual XMLElement TaskConfiguration
		{
			get
			{
				return taskCfg;
			}
			
		}
		public virtual PhaseInfo PhaseInfo
		{
			get
			{
				return phaseInfo;
			}
			
		}
		public virtual QualifiedSymbolTable SymbolTable
		{
			get
			{
				return symbolTable;
			}
		}
		
		public virtual RunInfo RunInfo
		{
			get
			{
				return runInfo;
			}
		}
		
		public virtual StatisticsManager StatisticsManager
		{
			get
			{
				return statisticsManager;
			}
		}
		
		public virtual Options Options
		{
			get
			{
				return options;
			}
		}
		private XMLElement taskCfg;
		private TaskIO ioForTask;
		private PhaseInfo phaseInfo;
		private RunInfo runInfo;
		private Options options;
		private MigrationSystem mSystem;
		
		/// <summary>
		/// The same table object the manager holds, fixed when this object is built.
		/// </summary>
		private QualifiedSymbolTable symbolTable = null;
		/// <summary>
		/// Never assigned in this class, so StatisticsManager returns null.
		/// </summary>
		private StatisticsManager statisticsManager;

		public DefTaskResources(MigrationSystem mSystem, XMLElement taskCfg, TaskIO ioForTask, PhaseInfo phaseInfo, RunInfo runInfo)
		{
			this.mSystem = mSystem;
			this.taskCfg = taskCfg;
			this.ioForTask = ioForTask;
			this.phaseInfo = phaseInfo;
			this.runInfo = runInfo;

			// With an XML_OPTIONS child, Options receives that child first and the task element
			// second; without one it receives only the task element.
			if (taskCfg.getChildByName(XMLStandardNames.XML_OPTIONS) == null)
			{
				this.options = new Options(taskCfg);
			}
			else
			{
                this.options = new Options(new XMLElement[] {taskCfg.getChildByName(XMLStandardNames.XML_OPTIONS),taskCfg});

			}
            // That manager must be registered before this constructor runs; if getManager returns
            // null, reading SymbolTable throws NullReferenceException.
            SymbolTableManager symbolTableManager = (SymbolTableManager) mSystem.getManager(SymbolTableManager_Fields.MANAGER_NAME);

            this.symbolTable = symbolTableManager.SymbolTable;
		}
		
		/// <summary>
		/// Delegates to the system, so the name must match the configured manager name exactly.
		/// </summary>
		public virtual Manager getManager(System.String name)
		{
			return mSystem.getManager(name);
		}
	}
}
