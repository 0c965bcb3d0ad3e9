/*
 * Walks an enumerator of input URLs and turns each one into a DefaultTaskIO bound to the same
 * IOManager, task config and parent task. MoveNext and Reset are passed straight to the URL
 * enumerator. Current should only be read after MoveNext returns true.
 */
using System;
using System.Collections;
using System.IO;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.util;
using com.pridalin.xml;

namespace com.pridalin.freedom.common.migration.framework.io
{
	/// <summary>
	/// Provides a iterator to the target task inputs.
	/// </summary>
    public class InputForTaskIterator : IEnumerator
    {
        private IEnumerator inputId;
        private IOManager ioManager;
        private XMLElement taskIOConfig;
        private ParentTaskIO parentTaskIO;

        public virtual object Current
        {
            get
            {
                // A new DefaultTaskIO is built on every read of Current, so two reads at the same
                // position return distinct objects. The underlying item must be a Uri, or the cast
                // throws InvalidCastException.
                try
                {
                    DefaultTaskIO defaultTaskIO = new DefaultTaskIO();
                    defaultTaskIO.init((Uri)inputId.Current, ioManager, taskIOConfig, parentTaskIO);
                    return defaultTaskIO;
                }
                catch (IOException e)
                {
                    // The I/O failure is wrapped in a NestedRuntimeException and thrown to the caller.
                    throw new NestedRuntimeException(e);
                }
            }
        }

        public InputForTaskIterator(IOManager ioManager, IEnumerator inputId, XMLElement taskIOConfig, ParentTaskIO parentTaskIO)
        {
            this.ioManager = ioManager;
            this.inputId = inputId;
            this.taskIOConfig = taskIOConfig;
            this.parentTaskIO = parentTaskIO;
        }

        public virtual bool MoveNext()
        {
            return inputId.MoveNext();
        }

        public void Reset()
        {
            inputId.Reset();
        }
    }
}
