/*
 * Dumps the task's symbol table, starting at its root scope, as XML and/or CSV. The output
 * locations are the ones TaskIO resolves for those two format names. A format whose URL is null is
 * skipped.
 */
using System;
using System.IO;
using com.pridalin.xml;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.symboltable.qualified;
using com.pridalin.freedom.symboltable.qualified.api;
using com.pridalin.freedom.symboltable.qualified.utils;

namespace com.pridalin.freedom.common.migration.tasks
{
	public class PrintSymbolsTask2:AbstractTask
	{
		public override void  doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			TaskIO tIO = tResources.TaskIO;
			System.Uri xmlTarget = tIO.getOutputURL(XMLStandardNames.XML_XML);
			System.Uri csvTarget = tIO.getOutputURL(XMLStandardNames.XML_CSV);
			
			if (xmlTarget != (System.Uri) null)
			{
				xmlPrint(tIO.getOutputStream(xmlTarget), tResources.SymbolTable);
			}
			
			if (csvTarget != (System.Uri) null)
			{
				csvPrint(tIO.getOutputStream(csvTarget), tResources.SymbolTable);
			}
		}
		
		protected internal virtual void  xmlPrint(System.IO.Stream output, QualifiedSymbolTable symbolTable)
		{
			// Closing the writer also closes the stream obtained from TaskIO, so each stream holds
			// exactly one dump.
			StreamWriter writer = new StreamWriter(output);
			com.pridalin.freedom.symboltable.qualified.QUtils.xmlPrint(writer, symbolTable.RootScope);
			writer.Close();
		}
		
		protected internal virtual void  csvPrint(System.IO.Stream output, QualifiedSymbolTable symbolTable)
		{
			StreamWriter writer = new StreamWriter(output);
			// Same writer lifecycle as xmlPrint; only the QUtils routine that writes the content
			// differs.
			QUtils.cvsPrint(writer, symbolTable.RootScope);
			writer.Close();
		}
	}
}
