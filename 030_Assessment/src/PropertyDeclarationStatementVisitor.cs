/*
 * Records a property declaration on the current module's file entry and registers the library its
 * type comes from. Visit first makes the property the shared report's current member, so later
 * visitors in the same body attach to it. It then adds a PropertyData when the supported file has
 * no member of that name, or may update the type of an existing one. Finally, a dotted type is
 * split into library and item, and each is added to the project when absent.
 */
using System;
using Assessment.Report;
namespace Assessment
{
	public class PropertyDeclarationStatementVisitor : IDisposable
	{
		private bool disposed;

		private string name = string.Empty;
		private string type = string.Empty;

		public string PropertyName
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

		public string PropertyType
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
			AssessmentReport.Instance.CurrentMemberName = name;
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
						MemberData memberData = supportedFileData.Members[name];
						if(memberData == null)
						{
							supportedFileData.Members.Add(new PropertyData(name, type));
						}
						else
						{
							PropertyData propertyData = null;
							if(memberData is PropertyData)
							{
								propertyData = (PropertyData) memberData;
							}
							if(propertyData != null)
							{
								// Only a "void" placeholder is replaced. An entry stored as "void"
								// and visited again with "Integer" becomes "Integer"; a non-void
								// stored type is kept, and an incoming "void" changes nothing.
								if(propertyData.Type.Equals("void") & (type.Equals("void") == false))
								{
									propertyData.Type = type;
								}
							}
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

				LibraryData libraryData = (LibraryData) projectData.Libraries[libName];
				if(libraryData == null)
				{
					projectData.Libraries.Add(new LibraryData(libName, string.Empty, string.Empty, string.Empty, true));
					libraryData = (LibraryData) projectData.Libraries[libName];
				}
				LibraryMemberData libraryMemberData = (LibraryMemberData) libraryData.Members[itemName];
				if(libraryMemberData == null)
				{
					libraryData.Members.Add(new LibraryMemberData(itemName));
				}
			}
		}
	}
}
