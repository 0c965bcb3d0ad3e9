/*
 * A TaskEvent that carries a progress message and adds nothing to the base source and message.
 */
using System;

namespace com.pridalin.freedom.common.migration.apitask
{
    public class ProgressTaskEvent : TaskEvent
    {
        public ProgressTaskEvent(Object source, String message)
            : base(source, message)
        {
        }
    }
}
