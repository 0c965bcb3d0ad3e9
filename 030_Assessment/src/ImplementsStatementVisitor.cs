using System;

using Assessment.Report;

namespace Assessment
{
	/// <summary>
	/// Visits ImplementsStatement statements to update the AssessmentReport.
	/// </summary>
	public class ImplementsStatementVisitor : IDisposable
	{
		#region Methods

		/// <summary>
		/// Visits the ImplementsStatement statement.
		/// </summary>
		public void Visit()
		{
			// The computed name is not used by the rest of this method.
			string memberName = AssessmentReport.Instance.CurrentModuleName;
			if (AssessmentReport.Instance.CurrentMemberName != null)
			{
				memberName += "." + AssessmentReport.Instance.CurrentMemberName;
			}

			ProjectData projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
			if (projectData != null)
			{
				// A null or non-supported file entry leaves the report unchanged.
				MemberData file = projectData.Members[AssessmentReport.Instance.CurrentModuleName];
				SupportedFileData supportedFileData = null;
				if (file is SupportedFileData)
				{
					supportedFileData = file as SupportedFileData;
				}

				if (supportedFileData != null)
				{
					// Entries are added on every visit with no lookup first, so the same statement
					// visited twice adds two entries.
					supportedFileData.Members.Add( new ImplementsData(name) );
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the name of the implemented interface.
		/// </summary>
		/// <value>The name of the interface.</value>
		public string InterfaceName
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
		#endregion

		#region Fields
		/// <summary>
		/// Set through InterfaceName before Visit runs.
		/// </summary>
		private string name = string.Empty;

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
