/*
 * Records a dynamic array declaration, one without bounds, as DynamicArrayData in the shared
 * assessment report. Callers set VariableName and VariableType, then call Visit, which finds the
 * current project, module file and member through the AssessmentReport singleton. In a code member
 * the array is added to its variables when the name is unknown as a local, a parameter or a module
 * member. In a user type it is added to the type's members, and at module level to the file's
 * members, each only when the name is new. A dotted VariableType also registers its library and
 * class on the project.
 */
using System;

namespace Assessment
{
    public class DynamicArrayDeclarationStatementVisitor : System.IDisposable
    {
        /// <summary>
        /// The empty defaults mean an unset VariableType makes IndexOf return -1, so the library
        /// step is skipped.
        /// </summary>
        private string variableName = string.Empty;
        private string variableType = string.Empty;

        private bool disposed = false;
        private bool isUsingReDim = false;
        
        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only Dispose(true), reached through Dispose(), sets the flag.
            if (disposing)
            {
                this.disposed = true;
            }
        }

        public bool IsDisposed()
        {
            return disposed;
        }

        #endregion

        public void Visit()
        {
            // A null project skips the declaration recording and the library registration alike.
            Assessment.Report.ProjectData project = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName];
            if (project != null)
            {
                // The as-cast yields null for a missing or non-file module entry, and nothing is
                // recorded then.
                Assessment.Report.FileData file = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName].Members[Assessment.Report.AssessmentReport.Instance.CurrentModuleName] as Assessment.Report.FileData;
                if (file != null)
                {
                    Assessment.Report.SupportedFileData supportedFile = null;
                    if (file is Assessment.Report.SupportedFileData)
                    {
                        supportedFile = file as Assessment.Report.SupportedFileData;
                    }
                    if (supportedFile != null)
                    {
                        // A null or empty current member name both count as a module-level
                        // declaration.
                        bool isModuleDeclaration = false;
                        if (Assessment.Report.AssessmentReport.Instance.CurrentMemberName == null)
                        {
                            isModuleDeclaration = true;
                        }
                        else if (Assessment.Report.AssessmentReport.Instance.CurrentMemberName.Length == 0)
                        {
                            isModuleDeclaration = true;
                        }

                        if (isModuleDeclaration == false)
                        {
                            Assessment.Report.MemberData member = supportedFile.Members[Assessment.Report.AssessmentReport.Instance.CurrentMemberName];
                            // A member that is not a CodeMemberData, including a missing one, is
                            // tried as a user type in the else branch.
                            Assessment.Report.CodeMemberData codeMember = member as Assessment.Report.CodeMemberData;
                            if (codeMember != null)
                            {
                                // Names are searched in local variables, then parameters, then
                                // module members. A match at any level leaves the report
                                // unchanged.
                                Assessment.Report.MemberData localVariable = codeMember.Variables[this.variableName];
                                if (localVariable == null)
                                {
                                    localVariable = codeMember.Parameters[this.variableName];
                                }
                                if (localVariable == null)
                                {
                                    localVariable = supportedFile.Members[this.variableName];
                                }
                                if (localVariable == null)
                                {
                                    // The name is unknown everywhere, so the dynamic array becomes
                                    // a local of this code member.
                                    codeMember.Variables.Add(new Assessment.Report.DynamicArrayData(this.variableName, this.variableType));
                                }
                                else
                                {
                                    Assessment.Report.VariableData variable = null;
                                    if (localVariable is Assessment.Report.VariableData)
                                    {
                                        variable = (Assessment.Report.VariableData)localVariable;
                                    }
                                }
                            }
                            else
                            {
                                Assessment.Report.TypeData type = null;
                                if (member is Assessment.Report.TypeData)
                                {
                                    type = (Assessment.Report.TypeData)member;
                                }
                                if (type != null)
                                {
                                    // Inside a user type the array is added only when no member of
                                    // the type has that name.
                                    Assessment.Report.MemberData userType = type.Members[this.variableName];
                                    if (userType == null)
                                    {
                                        type.Members.Add(new Assessment.Report.DynamicArrayData(this.variableName, this.variableType));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // At module level a name already in the file's members is not added
                            // again.
                            Assessment.Report.MemberData globalVariable = supportedFile.Members[this.variableName];
                            if (globalVariable == null)
                            {
                                supportedFile.Members.Add(new Assessment.Report.DynamicArrayData(this.variableName, this.variableType));
                            }
                            else
                            {
                                Assessment.Report.VariableData variable = null;
                                if (globalVariable is Assessment.Report.VariableData)
                                {
                                    variable = (Assessment.Report.VariableData)globalVariable;
                                }
                            }
                        }
                    }
                }
            }

            // A dot past the first character is required. "MyLib.Widget" qualifies, while "Widget"
            // (-1) and ".Widget" (0) do not.
            if (project != null && this.variableType.IndexOf(".") > 0)
            {
                // Splits at the first dot, so "A.B.C" gives library "A" and class "B.C".
                string variableLibrary = this.variableType.Substring(0, this.variableType.IndexOf(".", 0));
                string variableClass = this.variableType.Substring(this.variableType.IndexOf(".") + 1);
            
                // This block runs only when the project lookup returned a project, so project
                // exists by this point.
                Assessment.Report.LibraryData library = project.Libraries[variableLibrary] as Assessment.Report.LibraryData;
                if (library == null)
                {
                    // A missing library is created with empty strings and true, then read back
                    // from the collection for the member step.
                    project.Libraries.Add(new Assessment.Report.LibraryData(variableLibrary, "", "", "", true));
                    library = project.Libraries[variableLibrary] as Assessment.Report.LibraryData;
                }
                Assessment.Report.LibraryMemberData libraryMember = library.Members[variableClass] as Assessment.Report.LibraryMemberData;
                // A class already listed under the library is not added again.
                if (libraryMember == null)
                {
                    library.Members.Add(new Assessment.Report.LibraryMemberData(variableClass));
                }
            }

        }

        public string VariableName
        {
            get
            {
                return this.variableName;
            }
            set
            {
                this.variableName = value;
            }
        }

        public string VariableType
        {
            get
            {
                return this.variableType;
            }
            set
            {
                this.variableType = value;
            }
        }


        /// <summary>
        /// Stores a caller-set ReDim flag with the declaration data.
        /// </summary>
        public bool UsingReDim
        {
            get
            {
                return this.isUsingReDim;
            }
            set
            {
                this.isUsingReDim = value;
            }
        }

    }
}
