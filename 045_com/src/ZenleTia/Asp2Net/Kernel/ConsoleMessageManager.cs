/*
 * Writes migration messages to the console, with normal and verbose text going to standard output
 * and errors to standard error. Verbose text appears only when the shared Context's VERBOSE
 * property is true.
 */
using System;

namespace ZenleTia.Asp2Net.Kernel
{
    public class ConsoleMessageManager : MessageManager
    {
        #region MessageManager Members

        public void message(string theMessage)
        {
            Console.Out.WriteLine(theMessage);
            
        }

        public void SameLineMessage(string theMessage)
        {
            Console.Out.Write(theMessage);
        }

        public void VerboseMessage(string theMessage)
        {
            if (Context.IsInVerboseMode())
                message(theMessage);
        }

        public void ErrorMessage(string theMessage)
        {
            Console.Error.WriteLine(theMessage);
        }
        #endregion
    }
} 
