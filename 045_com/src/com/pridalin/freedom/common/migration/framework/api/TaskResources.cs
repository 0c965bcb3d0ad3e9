/*
 * Bundle handed to a task's doTask: its IO, XML configuration, phase and run info, symbol table,
 * statistics, options, and other managers by name. The failed-task listener reads the
 * "description" option through Options.
 */
using System;
using com.pridalin.freedom.common.migration.framework.utils;
using com.pridalin.freedom.common.migration.statistics;
using com.pridalin.freedom.symboltable.qualified;
using com.pridalin.xml;

namespace com.pridalin.freedom.common.migration.framework.api
{
	public interface TaskResources
	{
		TaskIO TaskIO
		{
			get;

		}
		XMLElement TaskConfiguration
		{
			get;

		}
		PhaseInfo PhaseInfo
		{
			get;

		}
		QualifiedSymbolTable SymbolTable
		{
			get;

		}
		RunInfo RunInfo
		{
			get;

		}
		StatisticsManager StatisticsManager
		{
			get;

		}
		Options Options
		{
			get;

		}





		Manager getManager(String name);
	}
}
