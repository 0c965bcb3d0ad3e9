using System;

using Assessment.Report;

namespace Assessment
{
	/// <summary>
	/// Visits NameExpression statements to update the AssessmentReport.
	/// </summary>
	public class NameExpressionVisitor : IDisposable
	{
		#region Methods

		/// <summary>
		/// Visits the NameExpression statement.
		/// </summary>
		public void Visit()
		{
			string memberName = AssessmentReport.Instance.CurrentModuleName;
			if (AssessmentReport.Instance.CurrentMemberName != null)
			{
				memberName += "." + AssessmentReport.Instance.CurrentMemberName;
			}

			ProjectData		projectData		= AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the name of the NameExpression.
		/// </summary>
		/// <value>The name of the action.</value>
		public string Name
		{
			get
			{
				return this.nameValue;
			}
			set
			{
				this.nameValue = value;
			}
		}
		#endregion

		#region Fields
		/// <summary>
		/// Set through Name; Visit does not read it.
		/// </summary>
		private string nameValue = string.Empty;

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
			// No resources are held; disposing only sets the flag.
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
