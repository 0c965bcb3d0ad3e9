/*
 * Resolves a name used without a declaration inside the current code member and, when it turns out
 * to be a form control or a variable of some module, records one code use of MemberName on that
 * type in the project's library data. Visit reads the current project, module and member names
 * from the AssessmentReport singleton, so those must be set before it is called, and VariableName
 * and MemberName must be set too. Resolution tries the enclosing function or property name, then
 * the member's local variables, then the form's controls, and then the members of every module, in
 * that order.
 */
using System;

using Assessment.Report;

namespace Assessment
{
	/// <summary>
	/// Visits NonDeclaredVariableExpression statements to update the AssessmentReport.
	/// </summary>
	public class NonDeclaredVariableExpressionVisitor : IDisposable
	{
		#region Methods

		/// <summary>
		/// Visits the NonDeclaredVariableExpression statement.
		/// </summary>
		public void Visit()
		{
			ProjectData projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];

			bool isModuleVariable = false;
			bool isSubRoutine = false;
			bool isModule = false;
			string typeName = string.Empty;

			SupportedFileData    supportedFileToCheck    = null;
			CodeMemberData       codeMemberToCheck       = null;

			// With no project every flag stays false and the early return below is taken.
			if (projectData != null)
			{
				FileData fileData = projectData.Members[AssessmentReport.Instance.CurrentModuleName] as FileData;
				if (fileData != null)
				{
					if (fileData is SupportedFileData)
					{
						supportedFileToCheck = fileData as SupportedFileData;
					}
					// Resolution runs only inside a member; at module level CurrentMemberName is
					// null and nothing is recorded.
					if (supportedFileToCheck != null & AssessmentReport.Instance.CurrentMemberName != null)
					{
						codeMemberToCheck = supportedFileToCheck.Members[AssessmentReport.Instance.CurrentMemberName] as CodeMemberData;
						CodeMemberData    localCodeMemberToCheck    = null;
						if (codeMemberToCheck != null)
						{
							localCodeMemberToCheck = codeMemberToCheck;
						}
						if (localCodeMemberToCheck != null)
						{
							FunctionData    localCodeFunctionToCheck    = null;
							if (localCodeMemberToCheck is FunctionData)
							{
								localCodeFunctionToCheck = (FunctionData)localCodeMemberToCheck;
							}
							// A name equal to the enclosing function's or property's own name,
							// compared ignoring case, is treated as that routine rather than as a
							// variable, which stops all further lookup.
							if (localCodeFunctionToCheck != null && string.Compare(localCodeFunctionToCheck.Name, name, true) == 0)
							{
								isSubRoutine = true;
							}
							if (!isSubRoutine)
							{
								PropertyData    property    = null;
								if (localCodeMemberToCheck is PropertyData)
								{
									property = (PropertyData)localCodeMemberToCheck;
								}
								if (property != null && string.Compare(property.Name, name, true) == 0)
								{
									isSubRoutine = true;
								}
							}

							// A local variable hides form controls and module members, so when one
							// is found nothing is reported.
							MemberData localVariable = localCodeMemberToCheck.Variables[name];
							if ((localVariable == null & !isSubRoutine))
							{
								FormData formData = null;
								if (supportedFileToCheck is FormData)
								{
									formData = (FormData)supportedFileToCheck;
								}
								if (formData != null)
								{
									ControlData    controlData    = formData.Controls[name];
									// For a dotted name the part before the first dot is tried as
									// the control, e.g. "txtName.Text" looks up "txtName".
									if (controlData == null && name.IndexOf(".") > 0)
									{
										string localName = name.Substring(0, name.IndexOf("."));
										controlData = formData.Controls[localName];
									}
									if (controlData != null)
									{
										typeName = controlData.Type;
										isModuleVariable = true;
									}
								}
							}

							//
							// Check if variable is module variable
							//
							if ((localVariable == null & !isSubRoutine) & !isModuleVariable)
							{
								// Every project member is scanned with no break, so a later module
								// that matches overwrites typeName set by an earlier one.
								foreach (MemberData member in projectData.Members)
								{
									ModuleData moduleData = null;
									FormData   formData   = null;

									if (member is ModuleData)
									{
										moduleData = (ModuleData)member;
									}
									if (member is FormData)
									{
										formData = (FormData)member;
									}
									if (moduleData != null)
									{
										localVariable = moduleData.Members[name];
										if (localVariable == null && name.IndexOf(".") > 0)
										{
											string localName = name.Substring(0, name.IndexOf("."));
											localVariable = moduleData.Members[localName];
										}
										if (localVariable != null)
										{
											VariableData    localVariableData    = null;
											// Only a VariableData counts; other member kinds found
											// here leave the flags unchanged.
											if (localVariable is VariableData)
											{
												localVariableData = (VariableData)localVariable;
											}
											if (localVariableData != null)
											{
												isModuleVariable = true;
												typeName = localVariableData.Type;
											}
										}

										if (localVariable == null)
										{
											// A name equal to a module's name marks a reference to
											// the module itself, giving typeName as project name,
											// dot, module name.
											if (moduleData != null & string.Compare(name, moduleData.Name, true) == 0)
											{
												isModule = true;
												typeName = projectData.Name + "." + moduleData.Name;
											}
											else if (formData != null && string.Compare(name, formData.Name, true) == 0)
											{
												isModule = true;
												typeName = projectData.Name + "." + formData.Name;
											}
										}
									}
								}
							}
						}
					}
				}
			}

			// Neither a control, a module variable nor a module was found.
			if (!isModuleVariable & !isModule)
			{
				return;
			}
			// Only module variables and controls with a dotted type are recorded; e.g. typeName
			// "Lib.Widget" gives projName "Lib" and fileName "Widget", while a type without a dot,
			// or a match on a module name alone, records nothing.
			if ((isModuleVariable & typeName.IndexOf(".") > 0))
			{
				string projName = typeName.Substring(0, typeName.IndexOf("."));
				string fileName = typeName.Substring(typeName.IndexOf(".") + 1);

				// Each level (library, library member, referenced member, reference) is fetched by
				// key and added only when missing, so repeated visits add to the same counter.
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

					// The referenced member is keyed by MemberName, not by the resolved variable
					// name.
					ReferencedMemberData    referencedMember    = (ReferencedMemberData)libraryMember.Members[member];
					if (referencedMember == null)
					{
						libraryMember.Members.Add(new ReferencedMemberData(member));
						referencedMember = (ReferencedMemberData)libraryMember.Members[member];
					}

					// The reference key is the current module plus the current member, e.g.
					// "Form1" and "Load" give "Form1.Load".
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
					
					// Each visit counts as one code use.
					reference.CodeUses += 1;
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets the name of the member.
		/// </summary>
		/// <value>The name of the member.</value>
		public string MemberName
		{
			get
			{
				return this.member;
			}
			set
			{
				this.member = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the NonDeclaredVariableExpression.
		/// </summary>
		/// <value>The name of the action.</value>
		public string VariableName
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
		/// Member of the resolved type that is being accessed; used as the key of the referenced
		/// member.
		/// </summary>
		private string member = string.Empty;
		/// <summary>
		/// Undeclared name being resolved; it may be dotted.
		/// </summary>
		private string name   = string.Empty;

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
				// Only sets the flag; the class holds nothing else to release.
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
