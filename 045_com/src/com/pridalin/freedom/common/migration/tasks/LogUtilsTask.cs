/*
 * Writes the "msg" option as one line and flushes it. The "output" option chooses the destination:
 * standard output, standard error, or a named task output. The writer is closed only when it wraps
 * a named output.
 */
using System;
using com.pridalin.freedom.common.migration;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.common.migration.apitask;

namespace com.pridalin.freedom.common.migration.tasks
{
    public class LogUtilsTask : AbstractTask
    {
        public override void doTask(MigrationSystem mSystem, TaskResources tResources)
        {
            System.IO.StreamWriter printStream = getPrintStream(tResources);
            printStream.WriteLine(tResources.Options.getOption("msg", ""));
            printStream.Flush();
            closePrintStream(tResources, printStream);
        }

        private System.IO.StreamWriter getPrintStream(TaskResources tResources)
        {
            // A missing "output" option falls into the standard branch because of the "standard"
            // default. Any value other than "standard" or "error" is treated as an output name and
            // resolved by TaskIO.
            if (tResources.Options.getOption("output", "standard").Equals("standard"))
                return new System.IO.StreamWriter(System.Console.OpenStandardOutput());
            else if (tResources.Options.getOption("output", "").Equals("error"))
                return new System.IO.StreamWriter(System.Console.OpenStandardError());
            else
            {
                System.String target = tResources.Options.getOption("output", "");
                return new System.IO.StreamWriter(tResources.TaskIO.getOutputStream(target));
            }
        }

        private void closePrintStream(TaskResources tResources, System.IO.StreamWriter output)
        {
            // Writers on standard output and standard error are flushed in doTask but not closed
            // here. Closing them would also close the underlying console streams.
            if (!tResources.Options.getOption("output", "standard").Equals("standard"))
                if (!tResources.Options.getOption("output", "").Equals("error"))
                    output.Close();
        }
    }
}
