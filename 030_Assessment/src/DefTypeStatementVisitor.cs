/*
 * Counts DefType statements for each source file in the shared assessment report. Visit finds the
 * current project and module file through the AssessmentReport singleton and, for a supported
 * file, adds one to its "deftypes" metric. The metric is created with value "0" the first time, so
 * the first statement counted stores "1".
 */
using System;
using System.Globalization;

namespace Assessment
{
    public class DefTypeStatementVisitor : System.IDisposable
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
            // Only the disposing path marks the visitor disposed.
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
                // Builds "Module.Member" when a member is current, otherwise the module name
                // alone.
                currentScope = currentScope + "." + Assessment.Report.AssessmentReport.Instance.CurrentMemberName;
            }
            Assessment.Report.ProjectData project = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName];
            if (project != null)
            {
                // A missing module entry or one that is not FileData yields null and stops the
                // count.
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
                        // The as-cast gives null when no "deftypes" metric exists yet, or when the
                        // entry is not MetricData.
                        Assessment.Report.MetricData defTypes = supportedFile.Metrics["deftypes"] as Assessment.Report.MetricData;
                        if (defTypes == null)
                        {
                            supportedFile.Metrics.Add(new Assessment.Report.MetricData("deftypes", "0"));
                            defTypes = supportedFile.Metrics["deftypes"] as Assessment.Report.MetricData;
                        }
                        // The metric value is text. Parsing, adding one and formatting back turn
                        // "2" into "3". A non-numeric value makes Convert.ToInt64 throw
                        // FormatException.
                        long count = Convert.ToInt64(defTypes.Value, System.Globalization.CultureInfo.CurrentCulture) + Convert.ToInt64(1, System.Globalization.CultureInfo.CurrentCulture);
                        defTypes.Value = Convert.ToString(count, System.Globalization.CultureInfo.CurrentCulture);
                    }
                }
            }          
        }
    }
}
