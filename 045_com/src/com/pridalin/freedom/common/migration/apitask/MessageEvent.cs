using System;

namespace com.pridalin.freedom.common.migration.apitask
{
    /// <summary>Event sent in a Task communication to the listeners when a Task sends a message.</summary>	
    public class MessageEvent:TaskEvent
	{
		/// <summary>
		/// The message passed in becomes the event's Message.
		/// </summary>
		public MessageEvent(System.Object source, System.String message):base(source, message)
		{
		}

		/// <summary>
		/// Returns the message text so the event prints as the message itself.
		/// </summary>
		public override System.String ToString()
		{
			return Message;
		}
	}
}
