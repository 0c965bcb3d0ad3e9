using System;

using Assessment.Report;

namespace Assessment
{
	/// <summary>
	/// Visits FunctionInvocationExpression statements to update the AssessmentReport.
	/// </summary>
	public class FunctionInvocationExpressionVisitor : IDisposable
	{
		#region Methods

		/// <summary>
		/// Reports module access to a module.
		/// </summary>
		private void ReportAccessToModule()
		{
			// With no module name given, the reference is recorded against the module currently
			// being visited.
			this.ReportAccessToModule(AssessmentReport.Instance.CurrentModuleName);
		}

		/// <summary>
		/// Reports module access to a module.
		/// </summary>
		/// <param name="moduleName">Name of the module.</param>
		private void ReportAccessToModule(string moduleName)
		{
			ProjectDataCollection projects =  AssessmentReport.Instance.Data.Projects;
			// The indexer is expected to return null for an unknown project name rather than
			// throw.
			ProjectData projectData = projects[AssessmentReport.Instance.CurrentProjectName];

			string projectName = string.Empty;
			if (projectData != null)
			{
				projectName = projectData.Name;
			}

			// Module names are used as given; no qualification or case folding is applied here.
			string moduleNameClear                   = moduleName;

			// The library entry is keyed by the project name, so members of the project's own
			// modules are grouped as one library.
			LibraryData    library    = (LibraryData)projectData.Libraries[projectName];
			if (library == null)
			{
				// Each level of the report tree is created on first use and then read back by key,
				// so later visits reuse the same entry.
				projectData.Libraries.Add(new LibraryData(projectName, "", "", "", true));
				library = (LibraryData)projectData.Libraries[projectName];
			}

			if (library != null)
			{
				LibraryMemberData    libraryMember    = (LibraryMemberData)library.Members[moduleNameClear];
				if (libraryMember == null)
				{
					library.Members.Add(new LibraryMemberData(moduleNameClear));
					libraryMember = (LibraryMemberData)library.Members[moduleNameClear];
				}

				// The referenced member is keyed by the function name set on this visitor, not by
				// the module name.
				ReferencedMemberData    referencedMember    = (ReferencedMemberData)libraryMember.Members[name];
				if (referencedMember == null)
				{
					libraryMember.Members.Add(new ReferencedMemberData(name));
					referencedMember = (ReferencedMemberData)libraryMember.Members[name];
				}

				// The reference key is "Module" or "Module.Member"; the same key from the same
				// caller accumulates into one count.
				string referenceName = AssessmentReport.Instance.CurrentModuleName;
				if (AssessmentReport.Instance.CurrentMemberName != null)
				{
					referenceName += "." + AssessmentReport.Instance.CurrentMemberName;
				}

				ReferenceData    reference    = (ReferenceData)referencedMember.References[referenceName];
				if (reference == null)
				{
					referencedMember.References.Add(new ReferenceData(referenceName, 0));
					reference = (ReferenceData)referencedMember.References[referenceName];
				}
					
				// Every call site adds one code use; repeated calls from the same caller raise the
				// count rather than add entries.
				reference.CodeUses += 1;
			}
		}

		/// <summary>
		/// Visits the FunctionInvocationExpression statement.
		/// </summary>
		public void Visit()
		{
			// Resolution goes only through the current project; a call made outside a known
			// project records nothing.
			ProjectDataCollection projects =  AssessmentReport.Instance.Data.Projects;
			ProjectData    projectData    = projects[AssessmentReport.Instance.CurrentProjectName];
			if (projectData != null)
			{
				bool isExternalMethod = false;

				MemberDataCollection members =  projectData.Members;
				FileData    fileData    = members[AssessmentReport.Instance.CurrentModuleName] as FileData;
				if (fileData != null)
				{
					SupportedFileData supportedFileData = null;
					if (fileData is SupportedFileData)
					{
						supportedFileData = fileData as SupportedFileData;
					}
					if (supportedFileData != null)
					{
						// A name found in the current file is resolved locally; other modules are
						// searched only when it is not found here.
						MemberData member = supportedFileData.Members[name];
						if (member == null)
						{
							// Every module that declares a member with this name is examined, so
							// one call can report access to several modules.
							foreach (FileData file in members)
							{
								if (file is SupportedFileData)
								{
									// The variable is cleared when a file is not a
									// SupportedFileData, so only module entries are acted on
									// below.
									supportedFileData = file as SupportedFileData;
								}
								else
								{
									supportedFileData = null;
								}
								if (supportedFileData != null)
								{
									ModuleData module = null;
									if (supportedFileData is ModuleData)
									{
										module = (ModuleData)supportedFileData;
									}
									if (module != null)
									{
										member = module.Members[name];
										if (member != null)
										{
											IsExternalMethod(module, member, ref isExternalMethod);
										}
									}
								}
							}
						}
						else
						{
							// A local match counts as external only when it is a declared external
							// method; local subs and functions add no module access.
							isExternalMethod = member is ExternalMethodData;
						}

						if (isExternalMethod)
						{
							// External methods are tracked per project by name, independent of
							// which module declares them.
							ReferencedExternalMethodData    referencedExternalMethod    = (ReferencedExternalMethodData)projectData.Methods[name];
							if (referencedExternalMethod == null)
							{
								projectData.Methods.Add(new ReferencedExternalMethodData(name));
								referencedExternalMethod = (ReferencedExternalMethodData)projectData.Methods[name];
							}

							string referenceName = AssessmentReport.Instance.CurrentModuleName;
							if (AssessmentReport.Instance.CurrentMemberName != null)
							{
								referenceName += "." + AssessmentReport.Instance.CurrentMemberName;
							}
							ReferenceData    reference    = (ReferenceData)referencedExternalMethod.References[referenceName];
							if (reference == null)
							{
								referencedExternalMethod.References.Add(new ReferenceData(referenceName, 0));
								reference = (ReferenceData)referencedExternalMethod.References[referenceName];
							}
							
							reference.CodeUses += 1;
						}

						// A qualified module name has the form "Project.File"; it needs a dot
						// after at least one character before it.
						if (!string.IsNullOrEmpty(moduleName) && moduleName.IndexOf(".") > 0)
						{
							bool isUserDefined = false;

							// For "Lib.Mod", projName is "Lib" and fileName is "Mod"; any further
							// dots stay in fileName.
							string projName       = moduleName.Substring(0, moduleName.IndexOf("."));
							string fileName       = moduleName.Substring(moduleName.IndexOf(".") + 1);

							// Names are compared case-insensitively, matching Visual Basic
							// identifier rules.
							if (string.Compare(projName, projectData.Name, true ) == 0 &
								string.Compare(fileName, fileData.Name,    true ) == 0)
							{
								isUserDefined = true;
							}

							// A call into the current file of the current project is not counted
							// as a library reference.
							if (!isUserDefined)
							{
								LibraryData    library    = (LibraryData)projectData.Libraries[projName];
								if (library == null)
								{
									projectData.Libraries.Add(new LibraryData(projName, string.Empty, string.Empty, string.Empty, true));
									library = (LibraryData)projectData.Libraries[projName];
								}

								if (library != null)
								{
									LibraryMemberData    libraryMember    = (LibraryMemberData)library.Members[fileName];
									if (libraryMember == null)
									{
										library.Members.Add(new LibraryMemberData(fileName));
										libraryMember = (LibraryMemberData)library.Members[fileName];
									}

									ReferencedMemberData    referencedMember    = (ReferencedMemberData)libraryMember.Members[name];
									if (referencedMember == null)
									{
										libraryMember.Members.Add(new ReferencedMemberData(name));
										referencedMember = (ReferencedMemberData)libraryMember.Members[name];
									}

									string referenceName = AssessmentReport.Instance.CurrentModuleName;
									// Here an empty member name is also left out, so the key is
									// just the module name in that case.
									if (!string.IsNullOrEmpty(AssessmentReport.Instance.CurrentMemberName))
									{
										referenceName += "." + AssessmentReport.Instance.CurrentMemberName;
									}

									ReferenceData    reference    = (ReferenceData)referencedMember.References[referenceName];
									if (reference == null)
									{
										referencedMember.References.Add(new ReferenceData(referenceName, 0));
										reference = (ReferenceData)referencedMember.References[referenceName];
									}
					
									reference.CodeUses += 1;
								}
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Checks if a method is an external method; for a sub or function
		/// the access to its module is reported.
		/// </summary>
		/// <param name="supportedFileData">The file that contains the member.</param>
		/// <param name="member">The member.</param>
		/// <param name="isExternalMethod">if set to <c>true</c> [is external method].</param>
		private void IsExternalMethod(SupportedFileData supportedFileData, MemberData member, ref bool isExternalMethod)
		{
			ExternalMethodData externalMethods = null;
			if (member is ExternalMethodData)
			{
				externalMethods = (ExternalMethodData)member;
			}
			if (externalMethods != null)
			{
				isExternalMethod = true;
			}
			else
			{
				SubData sub = null;
				if (member is SubData)
				{
					sub = (SubData)member;
				}
				FunctionData function = null;
				if (member is FunctionData)
				{
					function = (FunctionData)member;
				}
				// Subs and functions are reported as access to the module that declares them;
				// other member kinds are ignored.
				if (sub != null | function != null)
				{
					ReportAccessToModule(supportedFileData.Name);
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the name of the function.
		/// </summary>
		/// <value>The name of the function.</value>
		public string FunctionName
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

		/// <summary>
		/// Gets or sets the name of the module.
		/// </summary>
		/// <value>The name of the module.</value>
		public string ModuleName
		{
			get
			{
				return this.moduleName;
			}
			set
			{
				this.moduleName = value;
			}
		}

		#endregion

		#region Fields

		/// <summary>
		/// Set through FunctionName before Visit runs; Visit reads this field directly.
		/// </summary>
		private string name       = string.Empty;
		private string moduleName = string.Empty;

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
			// No resources are held; disposing only sets the flag read by IsDisposed.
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
