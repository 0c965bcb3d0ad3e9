/*
 * Flags the current code member as containing flow control statements. Visit walks from project to
 * module file to current member through the AssessmentReport singleton. It sets
 * HasFlowControlStatements when that member is a CodeMemberData. Any missing step, or a member of
 * another kind, leaves the report unchanged, and repeated visits set the same flag true again.
 */
using System;

namespace Assessment
{
    public class FlowControlStatementVisitor : System.IDisposable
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
            // Only the disposing path records disposal.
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
            Assessment.Report.ProjectData project = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName];
            if (project != null)
            {
                // The as-cast yields null for a missing or non-file module entry.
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
                        // This visitor only reads an existing member and never adds one, unlike
                        // the declaration visitors.
                        Assessment.Report.MemberData member = supportedFile.Members[Assessment.Report.AssessmentReport.Instance.CurrentMemberName];
                        if (member != null)
                        {
                            // A user type or other non-code member gives null here and is not
                            // flagged.
                            Assessment.Report.CodeMemberData codeMember = member as Assessment.Report.CodeMemberData;
                            if (codeMember != null)
                            {
                                // The flag is only ever set to true here, so one flow control
                                // statement is enough to mark the member.
                                codeMember.HasFlowControlStatements = true;
                            }
                        }
                    }
                }
            }
        }
    }
}
