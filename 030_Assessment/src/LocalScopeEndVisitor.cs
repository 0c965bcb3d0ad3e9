using System;

using Assessment.Report;

namespace Assessment
{
	/// <summary>
	/// Visits LocalScopeEnd statements to update the AssessmentReport.
	/// </summary>
	public class LocalScopeEndVisitor : IDisposable
	{
		#region Methods

		/// <summary>
		/// Visits the LocalScopeEnd statement.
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
						// Only code members carry a statement count; other member kinds keep
						// theirs unchanged.
						MemberData member = supportedFileData.Members[AssessmentReport.Instance.CurrentMemberName];
						if (member != null)
						{
							CodeMemberData codeMember = member as CodeMemberData;
							if (codeMember != null)
							{
								// The count replaces any earlier value rather than adding to it.
								codeMember.Statements = this.Statements;
							}
						}
					}
				}
			}

			// Cleared even when nothing was found, so following statements are treated as
			// module-level.
			AssessmentReport.Instance.CurrentMemberName = null;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the LocalScopeEnd statement.
		/// </summary>
		/// <value>The statement index.</value>
		public int Statements
		{
			// Holds the statement count supplied by the caller, not an index.
			get
			{
				return this.internalStatements;
			}
			set
			{
				this.internalStatements = value;
			}
		}
		#endregion

		#region Fields
		private int internalStatements;

		private bool disposed;

		#endregion

		#region Constructors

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
