/*
 * Event data for LogEventOcurred: either a message or an exception, the other left null, plus
 * optional details text.
 */
using System;

namespace Miberia.Common.Utils.LoggerUtils
{
    public class LogEventOcurredEventArgs : EventArgs
    {
        public LogEventOcurredEventArgs(string message, string details)
        {
            this.Message = message;
            this.Exception = null;
            this.Details = details;
        }

        public LogEventOcurredEventArgs(Exception exception, string details)
        {
            this.Message = null;
            this.Exception = exception;
            this.Details = details;
        }

        public string Message { get; }

        public Exception Exception { get; }

        public string Details { get; }
    }
}
