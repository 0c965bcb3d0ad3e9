/*
 * Holds an issue number in Issue for an unsupported declaration. Visit builds a "Module.Member"
 * name from the shared report context and looks up the current project. When that project exists
 * and the number is positive, it formats the number as text with the current culture.
 */
using System;
using System.Globalization;
using Assessment.Report;
namespace Assessment
{
	public class UnsupportedDeclarationStatementVisitor : IDisposable
	{
		private bool disposed;
		private int issueNumber;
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
			if(AssessmentReport.Instance.CurrentMemberName != null)
			{
				memberDataName += "." + AssessmentReport.Instance.CurrentMemberName;
			}
			ProjectData projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
			// Zero, the default, and negative numbers never pass this check.
			if(projectData != null & issueNumber > 0)
			{
				string issueNo = Convert.ToString(issueNumber, CultureInfo.CurrentCulture);

			}
		}
		public int Issue
		{
			get
			{
				return issueNumber;
			}
			set
			{
				issueNumber = value;
			}
		}
	}
}
