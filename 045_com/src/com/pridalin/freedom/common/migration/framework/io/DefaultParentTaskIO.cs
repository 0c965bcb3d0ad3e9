/*
 * Collects the input and output URLs that child task IOs report through IO events, grouping them
 * into per-name lists so the run's children can look them up later. Both tables share one key
 * rule: a null XML name is stored and looked up under the string form of SupportClass.NULL_VALUE.
 * clear empties both so the same object can be reused for the next run.
 */
using System;
namespace com.pridalin.freedom.common.migration.framework.io
{
	
	using Manager = com.pridalin.freedom.common.migration.framework.api.Manager;
	using IOManager = com.pridalin.freedom.common.migration.framework.api.IOManager;
	using IOManager_Fields = com.pridalin.freedom.common.migration.framework.api.IOManager_Fields;
	using MigrationSystem = com.pridalin.freedom.common.migration.framework.api.MigrationSystem;
	using ParentTaskIO = com.pridalin.freedom.common.migration.framework.api.ParentTaskIO;
	using XMLElement = com.pridalin.xml.XMLElement;
	using TaskIO = com.pridalin.freedom.common.migration.framework.api.TaskIO;
	using IOListener = com.pridalin.freedom.common.migration.framework.api.IOListener;
	using IOEvent = com.pridalin.freedom.common.migration.framework.api.events.IOEvent;
	
	public class DefaultParentTaskIO:ParentTaskIO, IOListener
	{
		/// <summary>
		/// XML name to an ArrayList of Uri values in the order they arrived, without repeats.
		/// </summary>
		private System.Collections.IDictionary inputs = new System.Collections.Hashtable();
		private System.Collections.IDictionary outputs = new System.Collections.Hashtable();
		
		public virtual void  clear()
		{
			inputs.Clear();
			outputs.Clear();
		}
		
		public virtual void  addInputURL(System.String xmlName, System.Uri input)
		{
			addURL(inputs, xmlName, input);
		}
		
		public virtual void  addOutputURL(System.String xmlName, System.Uri output)
		{
			addURL(outputs, xmlName, output);
		}

		/// <summary>
		/// Creates the list on first use for a name; a URL already in the list, by Uri equality, is
		/// not added again.
		/// </summary>
		private void addURL(System.Collections.IDictionary map, System.String xmlName, System.Uri url)
		{
			if (xmlName == null)
			{
				xmlName = SupportClass.NULL_VALUE.ToString();
			}
			
			System.Collections.IList l = (System.Collections.IList) map[xmlName];
            if (l == null)
            {
                System.Object generatedAux = l = new System.Collections.ArrayList();
                map[xmlName] = generatedAux;
            }
			if (!l.Contains(url))
				l.Add( url);
		}
		
		/// <summary>
		/// Returns a new array copy; an unknown name yields an empty array, never null.
		/// </summary>
		private System.Uri[] getURL(System.Collections.IDictionary map, System.String xmlName)
		{
			if (xmlName == null)
			{
				xmlName = SupportClass.NULL_VALUE.ToString();
			}
			
			System.Collections.IList l = (System.Collections.IList) map[xmlName];
			
			if (l == null)
			{
				return new System.Uri[0];
			}
			return (System.Uri[]) ((System.Collections.ArrayList) l).ToArray(typeof(System.Uri));
		}
		
		public virtual System.Uri[] getInputURL(System.String xmlName)
		{
			return getURL(inputs, xmlName);
		}
		
		public virtual System.Uri[] getOutputURL(System.String xmlName)
		{
			return getURL(outputs, xmlName);
		}
		
		/// <summary>
		/// Output is checked first, so an event flagged as both is recorded only as output; an
		/// event flagged as neither is ignored.
		/// </summary>
		public virtual void  processIOEvent(IOEvent ioEvent)
		{
			if (ioEvent.OutputURLRequest)
			{
				addOutputURL(ioEvent.XMLName, ioEvent.URL);
			}
			else if (ioEvent.InputURLRequest)
			{
				addInputURL(ioEvent.XMLName, ioEvent.URL);
			}
		}
	}
}
