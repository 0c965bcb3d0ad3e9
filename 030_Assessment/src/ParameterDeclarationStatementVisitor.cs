/*
 * Records a declared parameter (ParameterName, ParameterType) on the current member and registers
 * any library its type names. Visit first follows the shared report's current project, module and
 * member names. A code member gets a ParameterData added to its Parameters, an external method
 * gets one added to its own Parameters, and an existing entry with the same name is left alone.
 * Then, whenever the project exists and the type is dotted, it makes sure the project lists the
 * library and the library lists the item.
 */
using System;
using Assessment.Report;
namespace Assessment
{
	public class ParameterDeclarationStatementVisitor : IDisposable
	{
		private bool disposed;
		private string name = string.Empty;
		private string type = string.Empty;

		public string ParameterName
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

		public string ParameterType
		{
			get
			{
				return type;
			}
			set
			{
				type = value;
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
			ProjectData projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
			if(projectData != null)
			{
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
						UserControlData userControlData = null;
						if(supportedFileData is UserControlData)
						{
							userControlData = (UserControlData) supportedFileData;
						}
						// The member is found through CurrentMemberName, which a declaration
						// visitor such as SubDeclarationStatementVisitor sets before parameters
						// are visited.
						MemberData memberData = supportedFileData.Members[AssessmentReport.Instance.CurrentMemberName];
						CodeMemberData codeMemberData = null;
						if(memberData is CodeMemberData)
						{
							codeMemberData = memberData as CodeMemberData;
						}
						if(codeMemberData != null)
						{
							if(memberData != null)
							{
								ParameterData paramData = (ParameterData) codeMemberData.Parameters[name];
								if(paramData == null)
								{
									codeMemberData.Parameters.Add(new ParameterData(name, type));
								}
							}
						}
						else
						{
							// A member that is not a code member may still be an
							// ExternalMethodData, which keeps its own parameter list; other member
							// kinds get nothing.
							ExternalMethodData externalMethodData = null;
							if(memberData is ExternalMethodData)
							{
								externalMethodData = (ExternalMethodData) memberData;
							}
							if(externalMethodData != null)
							{
								ParameterData paramData = (ParameterData) externalMethodData.Parameters[name];
								if(paramData == null)
								{
									externalMethodData.Parameters.Add(new ParameterData(name, type));
								}
							}
						}
					}
				}
			}

			// Determine if for an external library
			// 1) Does Library exist in ProjectData
			// 2) Does Member exist in LibraryData.Members
			if(projectData != null)
			{
				// A type counts as library-qualified only with a dot after its first character:
				// "Lib.Item" splits into library "Lib" and item "Item", and "A.B.C" into "A" and
				// "B.C". "Item" and ".Item" are skipped.
				if(type.IndexOf(".") > 0)
				{
					string libName = type.Substring(0, type.IndexOf(".", 0));
					string itemName = type.Substring(type.IndexOf(".") + 1);

					LibraryData libraryData = (LibraryData) projectData.Libraries[libName];
					if(libraryData == null)
					{
						// A newly seen library is added with empty descriptive fields and then
						// fetched back, so its Members can be filled during the same call.
						projectData.Libraries.Add(new LibraryData(libName, string.Empty, string.Empty, string.Empty, true));
						libraryData = (LibraryData) projectData.Libraries[libName];
					}
					LibraryMemberData libraryMemberData = (LibraryMemberData) libraryData.Members[itemName];
					if(libraryMemberData == null)
					{
						libraryData.Members.Add(new LibraryMemberData(itemName));
					}
					FileData fileData = projectData.Members[AssessmentReport.Instance.CurrentModuleName] as FileData;
					SupportedFileData supportedFileData = fileData as SupportedFileData;
                    MemberData memberData = supportedFileData != null ? supportedFileData.Members[AssessmentReport.Instance.CurrentMemberName] : null;
				}
			}
		}
	}
}
