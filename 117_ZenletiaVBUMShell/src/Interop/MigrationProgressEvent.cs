/*
 * Immutable record of one progress or log notification: the message text and its logging level,
 * kept with the migration that raised it. Progress updates carry a null message.
 */
using Zenletia.VBUMKernel.SolutionManagement;

namespace Zenletia.VBUMShell.Interop
{
    class MigrationProgressEvent
    {
        private VBMigration owner = null;
        private string message = null;
        private VBUCLoggingLevel level;

        internal MigrationProgressEvent(VBMigration owner, string message, VBUCLoggingLevel level)
        {
            this.owner = owner;
            this.message = message;
            this.level = level;
        }

        public string Message
        {
            get { return this.message; }
        }
        public VBUCLoggingLevel Level
        {
            get { return this.level; }
        }
    }
}
