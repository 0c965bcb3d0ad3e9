/*
 * EventArgs for an input or output URL request, carrying a name, a Uri and a type string; the two
 * request properties test that type against the two constants.
 */
using System;

namespace com.pridalin.freedom.common.migration.framework.api.events
{
	
	[Serializable()]
	public class IOEvent:System.EventArgs
	{
		virtual public bool InputURLRequest
		{
			get
			{
				// Both sides are uppercased, so the match ignores case: a type of "IO Input URL
				// Request" still matches. A null type throws here.
				return type.ToUpper().Equals(IO_INPUT_URL_REQUESTED.ToUpper());
			}
			
		}
		virtual public bool OutputURLRequest
		{
			get
			{
				return type.ToUpper().Equals(IO_OUTPUT_URL_REQUESTED.ToUpper());
			}
			
		}
		virtual public System.Uri URL
		{
			get
			{
				return url;
			}
			
		}
		virtual public System.String XMLName
		{
			get
			{
				return ioName;
			}
			
		}
		public const System.String IO_INPUT_URL_REQUESTED = "io input url request";
		public const System.String IO_OUTPUT_URL_REQUESTED = "io output url request";
		
		private System.String type;
		private System.Uri url;
		private System.String ioName;
		
		public IOEvent(System.Object source, System.String ioName, System.Uri url, System.String type):base()
		{
			this.type = type;
			this.url = url;
			this.ioName = ioName;
		}
	}
}
