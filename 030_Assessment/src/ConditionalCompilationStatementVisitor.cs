/*
 * Counts conditional compilation blocks for each source file in the shared assessment report.
 * Visit finds the current project and module through the AssessmentReport singleton and, for a
 * supported file, adds one to the "ccblocks" metric, creating it at "0" first if needed.
 * ConditionIsFalse only stores a flag the caller sets; it does not affect the count.
 */
using System;
using System.Globalization;

namespace Assessment
{
    public class ConditionalCompilationStatementVisitor : System.IDisposable
    {
        /// <summary>
        /// Stores the caller-set flag exposed as ConditionIsFalse.
        /// </summary>
        private bool evaluatesToFalse = false;

        private bool disposed = false;

        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag is set only when disposing is true.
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
                // The scope string is "Module.Member", or just the module name when no member is
                // current.
                currentScope = currentScope + "." + Assessment.Report.AssessmentReport.Instance.CurrentMemberName;
            }
            Assessment.Report.ProjectData project = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName];
            // Without a project, or a supported module file below it, no metric is touched.
            if (project != null)
            {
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
                        // Metrics are keyed by name, and the as-cast gives null when the entry is
                        // missing or is not MetricData.
                        Assessment.Report.MetricData conditionalBlocks = supportedFile.Metrics["ccblocks"] as Assessment.Report.MetricData;
                        if (conditionalBlocks == null)
                        {
                            // The new metric starts at "0" and is read back, so the first block
                            // visited stores "1".
                            supportedFile.Metrics.Add(new Assessment.Report.MetricData("ccblocks", "0"));
                            conditionalBlocks = supportedFile.Metrics["ccblocks"] as Assessment.Report.MetricData;
                        }
                        // The count is kept as text. It is parsed as a 64-bit integer with the
                        // current culture, one is added, and the result is written back, so "4"
                        // becomes "5". A value that does not parse as an integer makes
                        // Convert.ToInt64 throw FormatException.
                        long count = Convert.ToInt64(conditionalBlocks.Value, System.Globalization.CultureInfo.CurrentCulture) + Convert.ToInt64(1, System.Globalization.CultureInfo.CurrentCulture);
                        conditionalBlocks.Value = Convert.ToString(count, System.Globalization.CultureInfo.CurrentCulture);
                    }
                }
            }          
        }

        public bool ConditionIsFalse
        {
            get
            {
                return evaluatesToFalse;
            }
            set
            {
                evaluatesToFalse = value;
            }
        }
    }
}
