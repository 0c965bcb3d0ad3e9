/*
 * Records an external procedure declaration that names a library. Callers set FunctionName and
 * LibraryName before Visit. Visit first makes the name the report's current member. Then, only
 * when AcceptIssues is false, it adds an ExternalMethodData with the name and library to the
 * current supported file, provided no member of that name exists.
 */
using System;

namespace Assessment
{
    public class ExternalDeclarationStatementVisitor : System.IDisposable
    {
        private string name = string.Empty;
        /// <summary>
        /// Passed as given to ExternalMethodData, so an unset LibraryName is recorded as an empty
        /// string.
        /// </summary>
        private string library = string.Empty;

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
            // Set unconditionally, before the AcceptIssues check, so visitors run afterwards see
            // this declaration as the current member in both modes.
            Assessment.Report.AssessmentReport.Instance.CurrentMemberName = this.name;
            // With AcceptIssues true the declaration is not added to the report here.
            if (!Assessment.Report.AssessmentReport.Instance.AcceptIssues)
            {
                Assessment.Report.ProjectData project = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName];
                if (project != null)
                {
                    // A missing module entry or one that is not FileData gives null and ends the
                    // recording.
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
                            // A member already stored under this name, of any kind, keeps the
                            // ExternalMethodData from being added.
                            Assessment.Report.MemberData member = supportedFile.Members[this.name];
                            if (member == null)
                            {
                                supportedFile.Members.Add(new Assessment.Report.ExternalMethodData(this.name, this.library));
                            }
                        }
                    }
                }
            }
        }

        public string FunctionName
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

        public string LibraryName
        {
            get
            {
                return this.library;
            }
            set
            {
                this.library = value;
            }
        }
    }
}
