/*
 * Records a function declaration in the shared assessment report. Callers set FunctionName and
 * ReturnType, then call Visit, which first makes the name the report's current member. When
 * AcceptIssues is false, Visit adds a FunctionData with the name and return type to the current
 * supported file if the name is new. It also registers a dotted return type's library and class on
 * the project. When AcceptIssues is true no member or library entry is added.
 */
using System;

using Assessment.Report;

namespace Assessment
{
    public class FunctionDeclarationStatementVisitor : System.IDisposable
    {
        private string name = string.Empty;
        /// <summary>
        /// An empty default lets IndexOf run on an unset ReturnType and return -1, which skips the
        /// library step.
        /// </summary>
        private string type = string.Empty;

        #region IDisposable

        private bool disposed = false;


        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        protected virtual void Dispose(bool disposing)
        {
            // The flag is set only for disposing true.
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
            // Assigned before the AcceptIssues check, so visitors run afterwards use the
            // function's name as the current member in either mode.
            Assessment.Report.AssessmentReport.Instance.CurrentMemberName = name;
            // The project is looked up before the mode check, and a null result skips both the
            // member and library steps.
            ProjectData project = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName];
            if (!Assessment.Report.AssessmentReport.Instance.AcceptIssues)
            {
                if (project != null)
                {
                    // The as-cast gives null for a missing or non-file module entry, which skips
                    // adding the function.
                    FileData file = Assessment.Report.AssessmentReport.Instance.Data.Projects[Assessment.Report.AssessmentReport.Instance.CurrentProjectName].Members[Assessment.Report.AssessmentReport.Instance.CurrentModuleName] as Assessment.Report.FileData;
                    if (file != null)
                    {
                        SupportedFileData supportedFile = null;
                        if (file is Assessment.Report.SupportedFileData)
                        {
                            supportedFile = file as Assessment.Report.SupportedFileData;
                        }
                        if (supportedFile != null)
                        {
                            // A member already stored under the name, of any kind, keeps the
                            // FunctionData from being added.
                            MemberData member = supportedFile.Members[this.name];
                            if (member == null)
                            {
                                supportedFile.Members.Add(new Assessment.Report.FunctionData(this.name, this.type));
                            }
                        }
                    }
                }
                
                // ReturnType needs a dot after its first character. "MyLib.Widget" gives library
                // "MyLib" and class "Widget", and "A.B.C" gives "A" and "B.C".
                if (project != null && type.IndexOf(".") > 0)
                {
                    string functionLibrary = type.Substring(0, type.IndexOf(".", 0));
                    string functionClass = type.Substring(type.IndexOf(".") + 1);

                    // This runs only when the project lookup found a project, so project exists
                    // by this point.
                    LibraryData library = project.Libraries[functionLibrary] as Assessment.Report.LibraryData;
                    if (library == null)
                    {
                        // A new library is created with empty strings and true, then read back so
                        // its Members come from the stored entry.
                        project.Libraries.Add(new Assessment.Report.LibraryData(functionLibrary, "", "", "", true));
                        library = project.Libraries[functionLibrary] as Assessment.Report.LibraryData;
                    }
                    LibraryMemberData libraryMember = library.Members[functionClass] as Assessment.Report.LibraryMemberData;
                    // A class already listed under the library is not added again.
                    if (libraryMember == null)
                    {
                        library.Members.Add(new Assessment.Report.LibraryMemberData(functionClass));
                    }
                }
            }
            else
            {
                if (type.IndexOf(".") > 0)
                {
                    string functionLibrary = type.Substring(0, type.IndexOf(".", 0));
                    string functionClass = type.Substring(type.IndexOf(".") + 1);
                }
            }
        }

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

        public string ReturnType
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
    }
}
