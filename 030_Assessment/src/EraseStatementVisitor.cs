/*
 * A disposable visitor whose Visit reads the current module, member and project names from the
 * shared AssessmentReport singleton. Disposal releases nothing and only sets a flag that
 * IsDisposed reports.
 */
using System;

namespace Assessment
{
    public class EraseStatementVisitor : System.IDisposable
    {
        private bool disposed = false;

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag changes only when disposing is true.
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
            string currentScope = Assessment.Report.AssessmentReport.Instance.CurrentModuleName;
            if (Assessment.Report.AssessmentReport.Instance.CurrentMemberName != null)
            {
                // The scope has the form "Module.Member", for example "Module1.Main". With a null
                // member name it is the module name alone.
                currentScope = currentScope + "." + Assessment.Report.AssessmentReport.Instance.CurrentMemberName;
            }
            // Looks up the project entry by the report's current project name.
            Assessment.Report.ProjectData project = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName];
            
        }
    }
}
