/*
 * Registers a parameter-array parameter, named by Name, on the method currently being visited.
 * Visit walks the shared report from the current project to the current module's file entry and
 * then to the current member. It adds a ParameterArrayData only when that file is a supported
 * file, the member is a code member and no parameter of that name is already listed. A missing
 * step anywhere ends the walk without recording anything.
 */
using System;
using Assessment.Report;
namespace Assessment
{
	public class ParameterArrayExpressionVisitor : IDisposable
	{
		private bool disposed;
		private string paramName = string.Empty;

		public string Name
		{
			get
			{
				return paramName;
			}
			set
			{
				paramName = value;
			}
		}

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
			MemberData memberData;

			if(AssessmentReport.Instance.CurrentMemberName != null)
			{
				memberDataName += "." + AssessmentReport.Instance.CurrentMemberName;
			}
			ProjectData projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
			if(projectData != null)
			{
				// This begins with a find of the class that we are in
				FileData fileData = projectData.Members[AssessmentReport.Instance.CurrentModuleName] as FileData;
				if(fileData != null)
				{
					// Determine MemberData type

					SupportedFileData supportedFileData = null;
					if(fileData is SupportedFileData)
					{
						supportedFileData = fileData as SupportedFileData;
					}
					if(supportedFileData != null)
					{
						// The member comes from CurrentMemberName, so a declaration visitor must
						// have set it before this runs.
						memberData = supportedFileData.Members[AssessmentReport.Instance.CurrentMemberName];
						CodeMemberData codeMemberData = memberData as CodeMemberData;
						if(codeMemberData != null && memberData != null)
						{
							ParameterArrayData paramData = (ParameterArrayData) codeMemberData.Parameters[paramName];
							// Skipping an existing name keeps one entry per parameter when the
							// same declaration is visited twice.
							if(paramData == null)
							{
								codeMemberData.Parameters.Add(new ParameterArrayData(paramName));
							}
						}
					}
				}
			}
		}
	}
}
