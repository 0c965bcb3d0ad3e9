using System;
using System.Globalization;

using Assessment.Report;

namespace Assessment
{
	/// <summary>
	/// Visits NonStructuredStatement statements to update the AssessmentReport.
	/// </summary>
	public class NonStructuredStatementVisitor : IDisposable
	{
		#region Methods

		/// <summary>
		/// Visits the NonStructuredStatement statement.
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
						// The metric is created at "0" on first use so the increment below always
						// has a number to parse.
						MetricData    metricData    = (MetricData)supportedFileData.Metrics["nonstructure"];
						if (metricData == null)
						{
							supportedFileData.Metrics.Add(new MetricData("nonstructure", "0"));
							metricData = (MetricData)supportedFileData.Metrics["nonstructure"];
						}
						// The value is stored as text, so each visit parses it, adds one and
						// writes it back using the same culture.
						long currentval = Convert.ToInt64(metricData.Value, CultureInfo.CurrentCulture) + 1L;
						metricData.Value = Convert.ToString(currentval, CultureInfo.CurrentCulture);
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
