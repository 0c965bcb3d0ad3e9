/*
 * Records an array declaration in the shared assessment report. Callers set VariableName,
 * VariableType, ArrayBase and ArraySize, then call Visit. Visit finds the current project, module
 * file and member through the AssessmentReport singleton. Inside a code member, a new ArrayData is
 * added to its variables only when the name is unknown as a local, a parameter or a module member.
 * Inside a user type it goes to the type's members, and at module level to the file's members. A
 * VariableType with a dot also registers its library and class under the project's Libraries.
 */
using System;

namespace Assessment
{
    public class ArrayDeclarationStatementVisitor : System.IDisposable
    {
        /// <summary>
        /// The empty defaults let Visit call IndexOf on variableType even when no type was set. An
        /// empty type gives -1 and skips the library step.
        /// </summary>
        private string variableName = string.Empty;
        private string variableType = string.Empty;
        /// <summary>
        /// arrayBase and arraySize start as null and are passed as given into any new ArrayData.
        /// </summary>
        private string arrayBase;
        private string arraySize;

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
            // Dispose(false) does not set the flag, so only Dispose() or Dispose(true) marks the
            // visitor disposed.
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
            // A null project skips all recording, including the library registration at the end.
            Assessment.Report.ProjectData project = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName];
            if (project != null)
            {
                // The as-cast yields null when the module entry is missing or is not FileData, and
                // that ends the member recording.
                Assessment.Report.FileData file = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName].Members[Assessment.Report.AssessmentReport.Instance.CurrentModuleName] as Assessment.Report.FileData;
                if (file != null)
                {
                    Assessment.Report.SupportedFileData supportedFile = null;
                    // Only a SupportedFileData provides the Members collection used below. Other
                    // file kinds record nothing.
                    if (file is Assessment.Report.SupportedFileData)
                    {
                        supportedFile = file as Assessment.Report.SupportedFileData;
                    }
                    if (supportedFile != null)
                    {
                        bool isModuleDeclaration = false;
                        // Both a null and an empty current member name count as module level.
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
                            // The current member is either a code member, handled first, or a
                            // user-defined type, handled in the else branch.
                            Assessment.Report.MemberData member = supportedFile.Members[Assessment.Report.AssessmentReport.Instance.CurrentMemberName];
                            Assessment.Report.CodeMemberData codeMember = null;
                            if (member is Assessment.Report.CodeMemberData)
                            {
                                codeMember = member as Assessment.Report.CodeMemberData;
                            }
                            if (codeMember != null)
                            {
                                // The lookup goes local variables, then parameters, then module
                                // members. A name already known at any of these levels is not
                                // added again as a local.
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
                                    // The name is unknown at every level, so the array becomes a
                                    // new local variable of this code member.
                                    codeMember.Variables.Add(new Assessment.Report.ArrayData(this.variableName, this.variableType, this.arrayBase, this.arraySize));
                                }
                                else
                                {
                                    Assessment.Report.VariableData variable = null;
                                    if (localVariable is Assessment.Report.VariableData)
                                    {
                                        variable = (Assessment.Report.VariableData)localVariable;
                                    }
                                    if (variable != null)
                                    {
                                        Assessment.Report.ArrayData array = null;
                                        if (variable is Assessment.Report.ArrayData)
                                        {
                                            array = (Assessment.Report.ArrayData)variable;
                                        }
                                        if (array != null)
                                        {
                                                // Bounds are filled in only when the existing entry
                                                // has both Base and Size equal to the string "0".
                                                // For example, Base "0"/Size "0" becomes Base
                                                // "1"/Size "10" from this declaration, while an
                                                // entry with Base "0"/Size "5" keeps its bounds.
                                                if (array.Base.CompareTo("0") == 0 && array.Size.CompareTo("0") == 0)
                                                {
                                                    array.Base = this.ArrayBase;
                                                    array.Size = this.ArraySize; 
                                                }
                                        }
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
                                    // Inside a user type the array is added only when the type has
                                    // no member of that name. An existing member is left
                                    // unchanged.
                                    Assessment.Report.MemberData userType = type.Members[this.variableName];
                                    if (userType == null)
                                    {
                                        type.Members.Add(new Assessment.Report.ArrayData(this.variableName, this.variableType, this.arrayBase, this.arraySize));
                                    }
                                }
                            }
                        }
                        else
                        {
                            // At module level the array is added to the file's members only when
                            // the name is new. An existing entry keeps its bounds.
                            Assessment.Report.MemberData globalVariable = supportedFile.Members[this.variableName];
                            if (globalVariable == null)
                            {
                                supportedFile.Members.Add(new Assessment.Report.ArrayData(this.variableName, this.variableType, this.arrayBase, this.arraySize));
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

            // IndexOf greater than zero needs a dot that is not the first character, as in
            // "MyLib.Widget". A type without a dot gives -1 and a leading dot gives 0, and both
            // are skipped.
            if (project != null && this.variableType.IndexOf(".") > 0)
            {
                // Text before the first dot is the library and all text after it is the class, so
                // "A.B.C" gives library "A" and class "B.C".
                string variableLibrary = this.variableType.Substring(0, this.variableType.IndexOf(".", 0));
                string variableClass = this.variableType.Substring(this.variableType.IndexOf(".") + 1);
            
                // This block runs only when the project lookup found a project, so project
                // exists by this point.
                Assessment.Report.LibraryData library = project.Libraries[variableLibrary] as Assessment.Report.LibraryData;
                if (library == null)
                {
                    // A new library gets empty strings for its three text arguments and true for
                    // its flag. It is then read back from the collection so the member step uses
                    // the stored entry.
                    project.Libraries.Add(new Assessment.Report.LibraryData(variableLibrary, "", "", "", true));
                    library = project.Libraries[variableLibrary] as Assessment.Report.LibraryData;
                }
                Assessment.Report.LibraryMemberData libraryMember = library.Members[variableClass] as Assessment.Report.LibraryMemberData;
                // A class already listed under the library is not added a second time.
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

        public string ArrayBase
        {
            get
            {
                return this.arrayBase;
            }
            set
            {
                this.arrayBase = value;
            }
        }

        public string ArraySize
        {
            get
            {
                return this.arraySize;
            }
            set
            {
                this.arraySize = value;
            }
        }

        /// <summary>
        /// Stores a caller-set ReDim flag alongside the declaration data.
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
