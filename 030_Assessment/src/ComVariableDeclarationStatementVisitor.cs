/*
 * Records a COM-typed variable declaration in the shared assessment report as ComVariableData.
 * Callers set VariableName and VariableType, then call Visit, which finds the current project,
 * module file and member through the AssessmentReport singleton. The variable goes to the current
 * code member's variables, to the current user type's members, or to the file's members when no
 * member is current. An existing entry whose type differs is removed and replaced, and one with
 * the same type is kept as it is. A dotted type also registers its library and class on the
 * project.
 */
using System;

namespace Assessment
{
    public class ComVariableDeclarationStatementVisitor : System.IDisposable
    {
        /// <summary>
        /// The empty defaults keep the IndexOf call in the library step from running on null when
        /// VariableType was never set.
        /// </summary>
        private string variableName = string.Empty;
        private string variableType = string.Empty;

        private bool disposed = false;
        
        #region IDisposable

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // Only the disposing path sets the flag that IsDisposed returns.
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
            // A null project skips both the variable recording and the library registration.
            Assessment.Report.ProjectData project = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName];
            if (project != null)
            {
                // The as-cast gives null for a missing or non-file module entry, and nothing is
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
                        // Only null counts as module scope here. An empty member name is looked up
                        // as a member name, unlike in the array visitors.
                        if (Assessment.Report.AssessmentReport.Instance.CurrentMemberName != null)
                        {
                            //regular code member
                            Assessment.Report.MemberData member = supportedFile.Members[Assessment.Report.AssessmentReport.Instance.CurrentMemberName];
                            // A missing member or a non-code member falls through to the user-type
                            // branch. There a missing member records nothing.
                            Assessment.Report.CodeMemberData codeMember = member as Assessment.Report.CodeMemberData;
                            if (codeMember != null)
                            {
                                // Only the member's own variables are searched. A parameter or
                                // module member with the same name does not stop a local entry
                                // being added.
                                Assessment.Report.VariableData localVariable = codeMember.Variables[this.variableName];
                                if (localVariable == null)
                                {
                                    codeMember.Variables.Add(new Assessment.Report.ComVariableData(this.variableName, this.variableType));
                                }
                                else
                                {
                                    // String CompareTo is case-sensitive, so "Object" against
                                    // "object" counts as different. A differing type removes the
                                    // entry by name and re-adds it as ComVariableData with the new
                                    // type. A matching type leaves the existing entry, of whatever
                                    // kind, in place.
                                    if (localVariable.Type.CompareTo(this.variableType) != 0)
                                    {
                                        codeMember.Variables.Remove(this.variableName);
                                     codeMember.Variables.Add(new Assessment.Report.ComVariableData(this.variableName, this.variableType));   
                                    }
                                }
                            }
                            else
                            {
                                //user defined type member
                                Assessment.Report.TypeData type = null;
                                if (member is Assessment.Report.TypeData)
                                {
                                    type = (Assessment.Report.TypeData)member;
                                }
                                if (type != null)
                                {
                                    // In a user type, a name that exists but is not a VariableData
                                    // is left untouched.
                                    Assessment.Report.MemberData localVariable = type.Members[this.variableName];
                                    if (localVariable == null)
                                    {
                                     type.Members.Add(new Assessment.Report.ComVariableData(this.variableName, this.variableType));   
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
                                            // The same replace-on-different-type rule applies to
                                            // user type members.
                                            if (variable.Type.CompareTo(this.variableType) != 0)
                                            {
                                                type.Members.Remove(this.variableName);
                                                type.Members.Add(new Assessment.Report.ComVariableData(this.variableName, this.variableType));
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        else
                        {
                            //module scope
                            Assessment.Report.MemberData globalVariable = supportedFile.Members[this.variableName];
                            // At module scope the same add-or-replace rule applies to the file's
                            // members.
                            if (globalVariable == null)
                            {
                                supportedFile.Members.Add(new Assessment.Report.ComVariableData(this.variableName, this.variableType));
                            }
                            else
                            {
                                Assessment.Report.VariableData variable = null;
                                if (globalVariable is Assessment.Report.VariableData)
                                {
                                    variable = (Assessment.Report.VariableData)globalVariable;
                                }
                                if (variable != null)
                                {
                                    if (variable.Type.CompareTo(this.variableType) != 0)
                                    {
                                        supportedFile.Members.Remove(this.variableName);
                                        supportedFile.Members.Add(new Assessment.Report.ComVariableData(this.variableName, this.variableType));
                                    }
                                }
                            }
                        }
                    }
                }
            }
            // For example, "MyLib.Widget" adds library "MyLib" if it is absent and class "Widget"
            // under it. "A.B.C" gives library "A" and class "B.C".
            if (project != null && this.variableType.IndexOf(".") > 0)
            {
                string variableLibrary = this.variableType.Substring(0, this.variableType.IndexOf(".", 0));
                string variableClass = this.variableType.Substring(this.variableType.IndexOf(".") + 1);

                // This block runs only when the project lookup found a project, so project
                // exists by this point.
                Assessment.Report.LibraryData library = project.Libraries[variableLibrary] as Assessment.Report.LibraryData;
                if (library == null)
                {
                    // The new library gets empty strings and true. It is re-read from the
                    // collection so its Members are taken from the stored entry.
                    project.Libraries.Add(new Assessment.Report.LibraryData(variableLibrary, "", "", "", true));
                    library = project.Libraries[variableLibrary] as Assessment.Report.LibraryData;
                }
                Assessment.Report.LibraryMemberData libraryMember = library.Members[variableClass] as Assessment.Report.LibraryMemberData;
                // A class already present under the library is not added again.
                if (libraryMember == null)
                {
                    library.Members.Add(new Assessment.Report.LibraryMemberData(variableClass));
                }
            }
        }

        public string VariableName {
            get {
                return this.variableName;
            }
            set {
                this.variableName = value;
            }
        }

        public string VariableType {
            get {
                return this.variableType;
            }
            set {
                this.variableType = value;
            }
        }
    }
}
