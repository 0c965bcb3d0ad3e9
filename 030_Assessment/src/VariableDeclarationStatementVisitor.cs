/*
 * Records a declared variable (VariableName, VariableType) in the report and registers any library
 * its type names. Visit locates the current project and module file, checking Contains before each
 * lookup. A blank current member means a module-level declaration added straight to the file's
 * members. Otherwise the variable goes into the current code member's Variables, or into the
 * Members of the current type or enum. A dotted type then ensures a library and item entry in the
 * project.
 */
using System;
using Assessment.Report;
namespace Assessment
{
	public class VariableDeclarationStatementVisitor : IDisposable
	{
		private bool disposed;
		private string name = string.Empty;
		private string type = string.Empty;
		private bool withEvents;

		public string VariableName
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

		public string VariableType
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

		public bool VariableWithEvents
		{
			get
			{
				return withEvents;
			}
			set
			{
				withEvents = value;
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
			ProjectData projectData = null;
			if(AssessmentReport.Instance.Data.Projects.Contains(AssessmentReport.Instance.CurrentProjectName))
			{
				projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
			}
			if(projectData != null)
			{
				// This begins with a find of the class that we are in
				FileData fileData = null;
				if(projectData.Members.Contains(AssessmentReport.Instance.CurrentModuleName))
				{
					fileData = projectData.Members[AssessmentReport.Instance.CurrentModuleName] as FileData;
				}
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
						bool globalSetting = false;
						UserControlData userControlData = null;
						if(supportedFileData is UserControlData)
						{
							userControlData = (UserControlData) supportedFileData;
						}
						// Null and empty both count as module level; because the report starts
						// with an empty member name, declarations visited before any member name
						// is set land on the file.
						if(AssessmentReport.Instance.CurrentMemberName == null)
						{
							globalSetting = true;
						}
						else if(AssessmentReport.Instance.CurrentMemberName.Length == 0)
						{
							globalSetting = true;
						}
						if(globalSetting == false)
						{
							// For a member-level declaration the member name is used as is; if no
							// member of that name is recorded, nothing is added.
							MemberData memberData = supportedFileData.Members[AssessmentReport.Instance.CurrentMemberName];
							CodeMemberData codeMemberData = memberData as CodeMemberData;
							if(codeMemberData != null)
							{
								VariableData variableData = codeMemberData.Variables[name];
								if(variableData == null)
								{
									codeMemberData.Variables.Add(new VariableData(name, type));
								}
							}
							else
							{
								TypeData typeData = null;
								if(memberData is TypeData)
								{
									typeData = (TypeData) memberData;
								}
								if(typeData != null)
								{
									// Type and enum entries keep their variables in Members rather
									// than Variables, and an existing name is left untouched.
									VariableData variableData = typeData.Members[name];
									if(variableData == null)
									{
										typeData.Members.Add(new VariableData(name, type));
									}
								}
								else
								{
									EnumData enumData = null;
									if(memberData is EnumData)
									{
										enumData = (EnumData) memberData;
									}
									if(enumData != null)
									{
										VariableData variableData = enumData.Members[name];
										if(variableData == null)
										{
											enumData.Members.Add(new VariableData(name, type));
										}
									}
								}
							}
						}
						else
                            if(supportedFileData.Members.Contains(name) == false)
						{
							// Module-level entries share the file's member names, so a sub or
							// property already using this name blocks the variable.
							supportedFileData.Members.Add(new VariableData(name, type));
						}
					}
				}
			}

			// Determine if for an external library
			// 1) Does Library exist in ProjectData
			// 2) Does Member exist in LibraryData.Members
			if(projectData != null && type.IndexOf(".") > 0)
			{
				string libName = type.Substring(0, type.IndexOf(".", 0));
				string itemName = type.Substring(type.IndexOf(".") + 1);

				LibraryData libraryData = null;
				// The library is added when absent and then read back, so libraryData is the
				// stored entry in both cases; e.g. "Lib.Item" ensures library "Lib" holding member
				// "Item".
				if(projectData.Libraries.Contains(libName) == false)
				{
					projectData.Libraries.Add(new LibraryData(libName, string.Empty, string.Empty, string.Empty, true));
				}
				libraryData = (LibraryData) projectData.Libraries[libName];
				if(libraryData != null)
				{
					if(libraryData.Members != null)
					{
						if(libraryData.Members.Contains(itemName) == false)
						{
							libraryData.Members.Add(new LibraryMemberData(itemName));
						}
					}
				}
			}
		}
	}
}
