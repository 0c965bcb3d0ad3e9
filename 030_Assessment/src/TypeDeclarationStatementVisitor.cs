/*
 * Records a type declaration on the current module's file entry. Visit makes the type's name the
 * current member, so later variable declarations land in its Members. When the report's
 * AcceptIssues reads false, it also adds a TypeData to the supported file unless that name is
 * already present.
 */
using System;
using Assessment.Report;
namespace Assessment
{
	public class TypeDeclarationStatementVisitor : IDisposable
	{
		private string name = string.Empty;
		private bool disposed;

		public string TypeName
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
			// Type
			AssessmentReport.Instance.CurrentMemberName = name;

			if(AssessmentReport.Instance.AcceptIssues == false)
			{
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
								// An existing member with the same name, of any kind, blocks the
								// add, so a type never replaces a sub or property of that name.
								supportedFileData.Members.Add(new TypeData(name));
							}
						}
					}
				}
			}
		}
	}
}
