/*
 * Gives visitors a base class whose hooks do nothing, so subclasses override only what they need.
 * Setting Resources stores the task resources and takes the statistics manager from them.
 * StatisticsEnabled is true only once that manager is present and the flag has not been set to
 * false.
 */
using System;
using System.Collections;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.parsers;
using com.pridalin.freedom.common.migration.statistics;

namespace com.pridalin.freedom.common.migration.parsers.visitor
{
	public class VisitorAdapter:Visitor
	{
		protected internal TaskResources tResources;
		protected internal StatisticsManager stats;
		
		protected internal virtual bool StatisticsEnabled
		{
			get
			{
				return ((stats != null) && statsEnabled);
			}
			
			set
			{
				statsEnabled = value;
			}
			
		}
		public virtual TaskResources Resources
		{
			set
			{
				tResources = value;
				// value must not be null, but its StatisticsManager may be null, and a null
				// manager keeps StatisticsEnabled false.
				stats = value.StatisticsManager;
			}
			
		}

        private System.Collections.Hashtable mappedString;
		private bool statsEnabled = true;
		
		public VisitorAdapter()
		{
			InitBlock();
		}
		
		public virtual void  close()
		{
		}
		
		public virtual void  mapElement(int elementId, System.String element)
		{
		}
		
		/// <summary> Adds a list of element ids to the ignore list</summary>
		/// <param name="elementId">array of elements to ignore
		/// </param>
		public virtual void  addToIgnore(int[] elementId)
		{
			lock (this)
			{
			}
		}
		protected internal virtual void  collectStatistics(com.pridalin.freedom.common.migration.parsers.IToken token)
		{
		}
		private void  InitBlock()
		{
			mappedString = new System.Collections.Hashtable();
		}
	}
}
