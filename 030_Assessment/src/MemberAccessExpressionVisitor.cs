using System;

using Assessment.Report;

namespace Assessment
{
	/// <summary>
	/// Visits MemberAccessExpression statements to update the AssessmentReport.
	/// </summary>
	public class MemberAccessExpressionVisitor : IDisposable
	{
		#region Methods

		/// <summary>
		/// Visits the MemberAccessExpression statement.
		/// </summary>
		public void Visit()
		{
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

					// A type set by the caller is trusted and skips all local resolution.
					if (supportedFileData != null && string.IsNullOrEmpty(type))
					{
						//
						// Resolve the type of a local variable
						//
						if (AssessmentReport.Instance.CurrentMemberName != null)
						{
							CodeMemberData    codeMember    = null;
							MemberData        currentMember = supportedFileData.Members[AssessmentReport.Instance.CurrentMemberName];
							if ((currentMember != null) && (currentMember is CodeMemberData))
							{
								codeMember = currentMember as CodeMemberData;
							}
							if (codeMember != null)
							{
								// For "a.b.c" only "c" is looked up among parameters and locals.
								string localName = instance;
								if (instance.IndexOf(".") > 0)
								{
									localName = instance.Substring(instance.LastIndexOf(".") + 1);
								}
								// Parameters shadow local variables of the same name.
								ParameterData    parameter    = (ParameterData)codeMember.Parameters[localName];
								if (parameter == null)
								{
									VariableData variable = codeMember.Variables[localName];
									if (variable != null)
									{
										type = variable.Type;
									}
								}
								else
								{
									type = parameter.Type;
								}
							}
						}

						//
						// Resolve the type of any module variable
						//
						if (string.IsNullOrEmpty(type))
						{
							// Module-level lookup uses the full instance name, not the trimmed
							// one.
							MemberData    moduleMember = supportedFileData.Members[instance];
							if (moduleMember != null)
							{
								VariableData    variable    = null;
								if (moduleMember is VariableData)
								{
									variable = (VariableData)moduleMember;
								}
								if (variable != null)
								{
									type = variable.Type;
								}
								else
								{
									PropertyData    property    = null;
									if (moduleMember is PropertyData)
									{
										property = (PropertyData)moduleMember;
									}
									if (property != null)
									{
										type = property.Type;
									}
								}
							}
							else
							{
								//
								// Resolve the type if this is a form control
								//
								FormData    formData    = null;
								// Controls are looked up only when no module member matched the
								// name.
								if (supportedFileData is FormData)
								{
									formData = (FormData)supportedFileData;
								}
								if (formData != null)
								{
									ControlData    control    = formData.Controls[instance];
									if (control != null)
									{
										type = control.Type;
									}
								}

								//
								// Resolve the type if ths is an external module
								//
								if (string.IsNullOrEmpty(type))
								{
									string instanceName = instance;
									if (instance.IndexOf(".") > 0)
									{
										instanceName = instance.Substring(instance.LastIndexOf(".") + 1);
									}
									MemberData    module    = projectData.Members[instanceName];
									ModuleData    moduleData    = null;
									if (module is ModuleData)
									{
										moduleData = (ModuleData)module;
									}
									if (moduleData != null)
									{
										// A module used as an instance resolves to
										// "Project.Module", which the branch below splits into
										// library and member.
										type = projectData.Name + "." + instanceName;
									}
								}
							}
						}
					}

					// Types without a dot, including plain built-in type names, are not recorded
					// as library references.
					if (!string.IsNullOrEmpty(type) && type.IndexOf(".") > 0)
					{
						bool isUserDefined = false;

						string projName = type.Substring(0, type.IndexOf("."));
						string fileName = type.Substring(type.IndexOf(".") + 1);

						// Names are compared case-insensitively; access within the current file of
						// the current project is not recorded.
						if (string.Compare(projName, projectData.Name, true) == 0 &
							string.Compare(fileName, fileData.Name, true) == 0)
						{
							isUserDefined = true;
						}

						if (!isUserDefined)
						{
							LibraryData    library    = (LibraryData)projectData.Libraries[projName];
							if (library == null)
							{
								projectData.Libraries.Add(new LibraryData(projName, "", "", "", true));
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

								ReferencedMemberData    referencedMember    = (ReferencedMemberData)libraryMember.Members[member];
								if (referencedMember == null)
								{
									// The kind is stored only when the referenced member is first
									// created; later accesses do not change it.
									libraryMember.Members.Add(new ReferencedMemberData(member, this.kind));
									referencedMember = (ReferencedMemberData)libraryMember.Members[member];
								}

								string referenceName = AssessmentReport.Instance.CurrentModuleName;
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
								// Design-time and code uses are counted separately on the same
								// reference.
								if (!this.DesignMode)
								{
									reference.CodeUses += 1;
								}
								else
								{
									reference.DesignUses += 1;
								}
								// Once a reference has been seen in a loop it stays marked.
								if (!reference.InLoop & this.InLoop)
								{
									reference.InLoop = true;
								}
							}
						}
					}

					// Both the resolved type and the raw instance name are checked, so an
					// unresolved instance can still mark I/O.
					if (supportedFileData != null && (Utilities.IsIOFunction(type + "." + member)
						| Utilities.IsIOFunction(instance + "." + member)))
					{
						MemberData currentMember = supportedFileData.Members[AssessmentReport.Instance.CurrentMemberName];
						if (currentMember != null)
						{
							CodeMemberData codeMember = currentMember as CodeMemberData;
							if (codeMember != null)
							{
								codeMember.DoesIO = true;
							}
						}
					}
				}
			}
		}

		#endregion

		#region Properties

		/// <summary>
		/// Gets or sets a value indicating whether [we in left assignment statement].
		/// </summary>
		/// <value><c>true</c> if [we in left assignment statement]; otherwise, <c>false</c>.</value>
		public bool InLeftAssignmentStatement
		{
			get
			{
				return this.leftSide;
			}
			set
			{
				this.leftSide = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [we in a loop].
		/// </summary>
		/// <value><c>true</c> if [we in a loop]; otherwise, <c>false</c>.</value>
		public bool InLoop
		{
			get
			{
				return this.internalInLoop;
			}
			set
			{
				this.internalInLoop = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [we in right assignment statement].
		/// </summary>
		/// <value><c>true</c> if [we in right assignment statement]; otherwise, <c>false</c>.</value>
		public bool InRightAssignmentStatement
		{
			get
			{
				return this.rightSide;
			}
			set
			{
				this.rightSide = value;
			}
		}

		/// <summary>
		/// Gets or sets the name of the MemberAccessExpression instance in the MemberAccessExpression.
		/// </summary>
		/// <value>The name of the instance.</value>
		public string InstanceName
		{
			get
			{
				return this.instance;
			}
			set
			{
				this.instance = value;
			}
		}

		/// <summary>
		/// Gets or sets a value indicating whether [design mode].
		/// </summary>
		/// <value><c>true</c> if [design mode]; otherwise, <c>false</c>.</value>
		public bool DesignMode
		{
			get
			{
				return this.designMode;
			}
			set
			{
				this.designMode = value;
			}
		}


		/// <summary>
		/// Gets or sets the name of the MemberAccessExpression member.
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
		/// Gets or sets the name of the MemberAccessExpression type.
		/// </summary>
		/// <value>The name of the type.</value>
		public string TypeName
		{
			get
			{
				return this.type;
			}
			set
			{
				this.type = value;
			}
		}

		/// <summary>
		/// Gets or sets the kind of the MemberAccessExpression.
		/// </summary>
		/// <value>The kind.</value>
		public string Kind
		{
			get
			{
				return this.kind;
			}
			set
			{
				this.kind = value;
			}
		}
		#endregion

		#region Fields
		private string instance = string.Empty;
		private string member = string.Empty;
		private string type = string.Empty;
		/// <summary>
		/// Kind defaults to "NA" when the caller sets none.
		/// </summary>
		private string kind = "NA";

		private bool internalInLoop = false;
		private bool leftSide;
		private bool rightSide;
		private bool designMode;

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
