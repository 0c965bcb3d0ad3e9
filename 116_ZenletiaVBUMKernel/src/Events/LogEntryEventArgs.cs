/*
 * Carries one log message to handlers of the delegate below; the message is fixed at construction
 * and can only be read.
 */
using System;

namespace Zenletia.VBUMKernel.Events
{
    public class LogEntryEventArgs
    {
        private String message;

        public String Message
        {
            get { return message; }
        }

        public LogEntryEventArgs(String msg)
        {
            this.message = msg;
        }
    }

    public delegate void LogEntryEventHandler(object sender, LogEntryEventArgs e);
}
