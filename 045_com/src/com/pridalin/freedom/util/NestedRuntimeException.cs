/*
 * Wraps another exception so it can be thrown as a SystemException while reporting the wrapped
 * exception's message, type and stack trace.
 */
using System;
using System.IO;

namespace com.pridalin.freedom.util
{
    /// <summary> generic fatal exception that could not be recovered. </summary>
    [Serializable]
    public class NestedRuntimeException:System.SystemException
    {
        /// <summary>
        /// Always reads from the wrapped exception.
        /// </summary>
        override public System.String Message
        {
            get
            {
                return ex.Message;
            }

        }

        private System.Exception ex;

        /// <summary>construct message indicating fatal fault. </summary>
        public NestedRuntimeException(System.Exception ex) : base(ex.Message)
        {
            // ex must be non-null, because the base call already reads ex.Message.
            this.ex = ex;
        }

        public void printStackTrace(StreamWriter s)
        {
            SupportClass.WriteStackTrace(ex, s);
        }
        public void printStackTrace()
        {
            SupportClass.WriteStackTrace(ex, Console.Error);
        }
        /// <summary>
        /// Reports the wrapped exception's type, not this class.
        /// </summary>
        public override string ToString()
        {
            return ex.GetType().FullName + ": " + ex.Message;
        }
    }
}
