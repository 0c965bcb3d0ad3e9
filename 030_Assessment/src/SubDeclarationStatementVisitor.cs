/*
 * Records a sub declaration on the current module's file entry. Visit makes the sub's name the
 * shared report's current member, so the parameter and variable visitors that run next attach to
 * it. It then adds a SubData to the supported file's members unless a member of that name already
 * exists.
 */
using System;
using Assessment.Report;
namespace Assessment
{
	public class SubDeclarationStatementVisitor
	{
		private string name = string.Empty;
		private bool disposed;

		public string SubName
		{
			get
			{
				return name;
			}
			set
			{
				name = value;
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
			AssessmentReport.Instance.CurrentMemberName = name;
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
						MemberData memberData = supportedFileData.Members[name];
						if(memberData == null)
						{
							supportedFileData.Members.Add(new SubData(name));
						}
					}
				}
			}
		}
	}
}
