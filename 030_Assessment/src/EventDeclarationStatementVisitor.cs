/*
 * Records an event declaration in the shared assessment report. Visit makes the event's name the
 * report's current member. When the current module is a supported file, it adds an EventData under
 * that name unless the file already has a member with it.
 */
using System;

namespace Assessment
{
    public class EventDeclarationStatementVisitor : System.IDisposable
    {
        /// <summary>
        /// An unset EventName stays empty, and Visit then uses the empty string as both the current
        /// member and the lookup key.
        /// </summary>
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
            // Set before any lookup, so the current member changes even when no project or
            // supported file is found.
            Assessment.Report.AssessmentReport.Instance.CurrentMemberName = this.name;
            Assessment.Report.ProjectData project = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName];
            if (project != null)
            {
                // The as-cast gives null when the module entry is missing or is not FileData, and
                // then nothing is added.
                Assessment.Report.FileData file = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName].Members[Assessment.Report.AssessmentReport.Instance.CurrentModuleName] as Assessment.Report.FileData;
                if (file != null)
                {
                    Assessment.Report.SupportedFileData supportedFile = null;
                    if (file is Assessment.Report.SupportedFileData)
                    {
                        supportedFile = file as Assessment.Report.SupportedFileData;
                    }
                    if (supportedFile != null)
                    {
                        // Any existing member with this name, of any kind, blocks the add. For
                        // example, a variable already named Click prevents an EventData named
                        // Click.
                        Assessment.Report.MemberData member = supportedFile.Members[this.name];
                        if (member == null)
                        {
                            supportedFile.Members.Add(new Assessment.Report.EventData(this.name));
                        }
                    }
                }
            }
        }

        public string EventName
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
