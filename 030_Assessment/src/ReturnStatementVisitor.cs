/*
 * Visit reads the shared report's current module, member and project names, joins module and
 * member with a dot when a member name is set, and looks up the current project's entry. Dispose
 * only sets the flag IsDisposed reports.
 */
using System;
using Assessment.Report;
namespace Assessment
{
	public class ReturnStatementVisitor : IDisposable
	{
		private bool disposed;
		#region IDisposable Members
		public void Dispose()
		{
			Dispose(true);
			System.GC.SuppressFinalize(this);
		}

		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				disposed = true;
			}
		}
		#endregion
		public bool IsDisposed()
		{
			return disposed;
		}
		public void Visit()
		{
			// Report Data
			string memberDataName = AssessmentReport.Instance.CurrentModuleName;
			// Only a null member name is skipped; the report's initial empty name gives the module
			// name with a trailing dot, e.g. "Form1.".
			if(AssessmentReport.Instance.CurrentMemberName != null)
			{
				memberDataName += "." + AssessmentReport.Instance.CurrentMemberName;
			}
			ProjectData projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
		}
	}
}
