/*
 * Warning event, with WARNING as id and type, that adds an area, a subarea and a priority;
 * ModuleStatistics groups these by area and counts each subarea. The parameterless constructor
 * keeps the placeholder area and subarea and priority -1.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;
	
	[Serializable]
	public class MigrationWarningEvent:Event
	{
		public virtual System.String Area
		{
			get
			{
				return area;
			}
			
		}
		public virtual System.String SubArea
		{
			get
			{
				return subarea;
			}
			
		}
		public virtual int Priority
		{
			get
			{
				return priority;
			}
			
		}
		private int priority = - 1;
		private System.String area = "AREA";
		private System.String subarea = "SUBAREA";
		
		public MigrationWarningEvent()
		{
		}
		
		public MigrationWarningEvent(System.String source, System.String mess, System.Object[] data, System.String file, long line, System.String area, System.String subarea, int priority):base(Event.WARNING, Event.WARNING, source, mess, data, file, line)
		{
			this.area = area;
			this.subarea = subarea;
			this.priority = priority;
		}
		
		public override System.String ToString()
		{
			System.Text.StringBuilder buffer = new System.Text.StringBuilder();
			return buffer.ToString();
		}
	}
}
