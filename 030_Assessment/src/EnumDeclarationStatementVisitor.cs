/*
 * Marks an enum declaration as the current member of the shared assessment report. Visit sets
 * AssessmentReport.Instance.CurrentMemberName to EnumName, so visitors run afterwards use the
 * enum's name as the enclosing member.
 */
using System;


namespace Assessment
{
    public class EnumDeclarationStatementVisitor : System.IDisposable
    {
        private string name = string.Empty;

        #region IDisposable

        private bool disposed = false;


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            if (disposing)
            {
                this.disposed = true;
            }
        }

        public bool IsDisposed()
        {
            return disposed;
        }

        #endregion

        public void Visit()
        {
            // An unset EnumName assigns an empty string, which the array visitors read as module
            // level.
            Assessment.Report.AssessmentReport.Instance.CurrentMemberName = this.name;
        }

        public string EnumName
        {
            get
            {
                return this.name;
            }
            set
            {
                this.name = value;
            }
        }
    }
}
