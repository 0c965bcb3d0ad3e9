/*
 * Runs one parse-then-visit pass as a migration task. doTask turns tracing off unless low-level
 * debugging is requested, parses the stream that a subclass supplies into a tree, and then hands
 * that tree to each registered visitor in the order it was added. The parser must be set, either
 * through the constructor or the Parser setter, before doTask runs. The visitor list persists
 * across runs until removeVisitors clears it.
 */
using System.Collections;
using System.IO;
using com.pridalin.freedom.common.migration.framework.api;

namespace com.pridalin.freedom.common.migration.parsers
{
	public abstract class AbstractParserManager:com.pridalin.freedom.common.migration.apitask.AbstractTask
	{
		private void  InitBlock()
		{
			visitors = new System.Collections.ArrayList();
		}
		virtual public Parser Parser
		{
			set
			{
				this.parser = value;
			}
			
		}
		protected internal Parser parser;
		
		protected internal System.Collections.IList visitors;
		
		public AbstractParserManager()
		{
			InitBlock();
		}
		
		public AbstractParserManager(Parser parser)
		{
			InitBlock();
			this.parser = parser;
		}
		
		public virtual void  addVisitor(com.pridalin.freedom.common.migration.parsers.visitor.Visitor visitor)
		{
			visitors.Add(visitor);
		}
		
		public virtual void  removeVisitors()
		{
			visitors.Clear();
		}
		
		/// <summary> Template method</summary>
		public override void  doTask(com.pridalin.freedom.common.migration.framework.api.MigrationSystem mSystem, com.pridalin.freedom.common.migration.framework.api.TaskResources tResources)
		{
			if (!(tResources.RunInfo.DebugLow))
				parser.disable_tracing();
			INode root = doParse(tResources);
			
			visit(tResources, root);
		}
		
		protected internal abstract System.IO.Stream getInputStream(TaskResources tResources);
		
		
		protected internal virtual INode doParse(TaskResources tResources)
		{
			System.IO.Stream input = getInputStream(tResources);
			parser.ReInit(input);
			INode root = parser.doParse();
			input.Close();
			
			return root;
		}
		
		protected internal virtual void  visit(TaskResources tResources, INode root)
		{
			for (int i = 0; i < visitors.Count; i++)
			{
				com.pridalin.freedom.common.migration.parsers.visitor.Visitor visitor = (com.pridalin.freedom.common.migration.parsers.visitor.Visitor) visitors[i];
				// Resources are set before the walk so the visitor can reach task state
				// (VisitorAdapter takes its statistics manager from it). close runs right after
				// that visitor's own walk, before the next visitor starts on the same tree.
				visitor.Resources = tResources;
				root.jjtAccept(visitor, null);
				visitor.close();
			}
		}
	}
}
