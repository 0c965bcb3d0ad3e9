using System;

using Assessment.Report;

namespace Assessment
{
	/// <summary>
	/// Visits IOFunctionInvocationExpression statements to update the AssessmentReport.
	/// </summary>
	public class IOFunctionInvocationExpressionVisitor : IDisposable
	{
		#region Methods

		/// <summary>
		/// Visits the IOFunctionInvocationExpression statement.
		/// </summary>
		public void Visit()
		{
			string memberName = AssessmentReport.Instance.CurrentModuleName;
			if (AssessmentReport.Instance.CurrentMemberName != null)
			{
				memberName += "." + AssessmentReport.Instance.CurrentMemberName;
			}

			ProjectData projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
			if (projectData != null)
			{
				FileData fileData = projectData.Members[AssessmentReport.Instance.CurrentModuleName] as FileData;
				if (fileData != null)
				{
					SupportedFileData supportedFileData = null;
					if (fileData is SupportedFileData)
					{
						supportedFileData = fileData as SupportedFileData;
					}

					if (supportedFileData != null)
					{
						// At module level the current member name is null; then no code member is
						// found and nothing is marked.
						MemberData member = supportedFileData.Members[AssessmentReport.Instance.CurrentMemberName];
						CodeMemberData codeMember = member as CodeMemberData;
						if (codeMember != null)
						{
							// The flag is only raised; later visits within the same member never
							// clear it.
							codeMember.DoesIO = true;
						}
					}
				}
			}
		}

		#endregion

		#region Fields
		/// <summary>
		/// No resources are held; disposing only sets this flag.
		/// </summary>
		private bool disposed;
		#endregion

		#region IDisposable methods
		/// <summary>
		/// Performs application-defined tasks associated with freeing, releasing,
		/// or resetting unmanaged resources.
		/// </summary>
		public void Dispose()
		{
			this.Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Releases unmanaged and - optionally - managed resources.
		/// </summary>
		/// <param name="disposing"><c>true</c> to release 
		/// both managed and unmanaged resources; <c>false</c> 
		/// to release only unmanaged resources.</param>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				this.disposed = true;
			}
		}

		/// <summary>
		/// Determines whether this instance is disposed.
		/// </summary>
		/// <returns>
		/// 	<c>true</c> if this instance is disposed; otherwise, <c>false</c>.
		/// </returns>
		public bool IsDisposed()
		{
			return this.disposed;
		}
		#endregion
	}
}
