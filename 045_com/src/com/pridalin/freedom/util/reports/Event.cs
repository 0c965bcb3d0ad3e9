/*
 * Base report event holding an id, a type code from the constants below, a source name, a message
 * id, extra data, the file and line it refers to, and its local creation time. Subclasses fix the
 * id and type pair. CurrentFile and CurrentLine can retarget the event after it is created.
 */
namespace com.pridalin.freedom.util.reports
{
	using System;
	
	[Serializable]
	public class Event
	{
		public virtual System.String File
		{
			get
			{
				return file;
			}
			
		}
		
		public virtual long Line
		{
			get
			{
				return line;
			}
			
		}
		public virtual System.String MessageId
		{
			get
			{
				return message;
			}
			
		}
		public virtual System.DateTime TimeStamp
		{
			get
			{
				return timeStamp;
			}
			
		}
		public virtual long CurrentLine
		{
			set
			{
				this.line = value;
			}
			
		}
		public virtual System.String CurrentFile
		{
			set
			{
				this.file = value;
			}
			
		}
		public virtual System.String Source
		{
			get
			{
				return sourceName;
			}
			
		}
		public virtual int Id
		{
			get
			{
				return id;
			}
			
		}
		public virtual int Type
		{
			get
			{
				return type;
			}
			
		}
		public virtual System.Object[] Data
		{
			get
			{
				return data;
			}
			
		}
		private int id;
		private int type;
		private System.String sourceName;
		private System.String message;
		private System.Object[] data;
		private long line;
		private System.String file = "";
		private System.DateTime timeStamp;
		
		public const int PROGRESS = 0;
		public const int WARNING = 1;
		public const int ERROR = 2;
		public const int INFORMATION = 3;
		
		/// <summary>
		/// Leaves timeStamp at DateTime's default and file empty; only the constructors with
		/// arguments stamp the current time.
		/// </summary>
		public Event()
		{
		}
		public Event(int idParam, int ptype, System.String sourcename, System.String mess, System.Object[] pdata)
		{
			this.id = idParam;
			this.sourceName = sourcename;
			this.message = mess;
			this.data = pdata;
			this.type = ptype;
			timeStamp = System.DateTime.Now;
		}
		
		public Event(int id, int ptype, System.String sourcename, System.String mess, System.Object[] data, System.String pfile, long pline):this(id, ptype, sourcename, mess, data)
		{
			this.file = pfile;
			this.line = pline;
		}
	}
}
