/*
 * Collects VB 6 assessment data into the shared AssessmentReport singleton by turning loose
 * name/value attributes into visitor calls. A caller sets the current project with AddProject and
 * registers each source file with AddModule. For every declaration or expression it then stores
 * the attributes through AddVariable and calls NotifyMemberInfo with a kind string, which picks
 * the matching visitor, fills it from those attributes and clears them afterwards. The attribute
 * list, the current project and module names held by the singleton, and the table of event-raising
 * instance names carry state from one call to the next. SaveXMLReport writes the collected data
 * out.
 */
using System;
using System.Collections.Generic;
using Assessment.Report;
using Assessment.Report.Assessment.Visitors;

namespace Assessment.Report {
    /// <summary>
    /// Represents an object which will be used to manage the metrics collected by the Assessment tool.
    ///
    /// <example>
    /// <para>
    /// The following example demonstrates how to save the report to an XML file.
    /// </para>
    /// <para>
    /// Visual Basic:<br />
    /// <code>
    /// am = New AssessmentManager()
    /// am.AddProject(activeProject.Name, activeProject.FullName, activeProject.Kind)
    /// </code>
    /// </para>
    /// <para>
    /// C#:
    /// <code>
    /// am = new AssessmentManager ();
    /// am.AddProject (activeProject.Name, activeProject.FullName, activeProject.Kind);
    /// am.SaveXMLReport (@"D:\AssessmentReport.xml");
    /// </code>
    /// </para>
    /// </example>
    /// </summary>
    /// 
    public class AssessmentManager {

        /// <summary>
        /// Attributes staged by AddVariable for the next NotifyMemberInfo or AddModule call, both
        /// of which clear the list when they finish. Keys compare without regard to case, so
        /// GetAttribute("Name") and GetAttribute("name") read the same entry, and the "type" value
        /// stored for a control is found by the "Type" lookup in AddControl.
        /// </summary>
        private Dictionary<string, string> assessmentAttributeList 
            = new Dictionary<string, string>(StringComparer.InvariantCultureIgnoreCase);

        // Current design variables, used by the fix mechanism.
        private Dictionary<string, string> currentDesignVariables = new Dictionary<string,string>();
        
        /// <summary>
        /// Maps an instance name to its type name for objects whose events a module can handle,
        /// such as "Form" to "VB.Form", controls registered by NotifyMemberInfo and variables
        /// declared WithEvents. Is_Event and EventTypeName read it to tell event handlers from
        /// ordinary subs, and AddModule reseeds it for every module.
        /// </summary>
        private Dictionary<string, string> variableWithEvents = new Dictionary<string, string>();

        /// <summary>
        /// Compared with the current project name when a design property arrives; a difference
        /// empties currentDesignVariables before the new entry is added.
        /// </summary>
        private string lastProject = string.Empty;

        /// <summary>
        /// Compared with the current module name in the same check as lastProject, so design
        /// variables are grouped per module.
        /// </summary>
        private string lastModule = string.Empty;

        public bool needFillInfo = false;

        public void AssessementManager() {

        }

        /// <summary>
        /// Adds a variable to the variead list.
        /// </summary>
        /// 
        /// <param name="key">Variable name.</param>
        /// <param name="value">Variable value.</param>
        /// 
        public bool AddVariable(string key, string value) {
            
            // Because of the case-insensitive comparer, "NAME" after "Name" counts as a
            // redeclaration, not as a second attribute.
            if (!this.assessmentAttributeList.ContainsKey(key)) {
                // Adds a new attribute.

                this.assessmentAttributeList.Add(key, value);
            }
            else { // Using a variable already declared.

                // Overwrites and reports false; a new key reports true. Example:
                // AddVariable("Name", "Text1") returns true, then AddVariable("name", "Text2")
                // returns false and the stored value becomes "Text2".
                this.assessmentAttributeList[key] = value;
                return false;
            }
            return true;
        }

        #region Notify Methods

        /// <summary>
        /// Notifies the Assessment Report about a project member declaration.
        /// </summary>
        /// 
        /// <param name="sourceFile">The VB 6 source file being processed.</param>
        /// <param name="type">Member type.</param>
        /// 
        public void NotifyMemberInfo (string sourceFile, string type, string project) {

            // Every exception in the dispatch is swallowed, so a failing visitor or a missing
            // project leaves the report unchanged for this notification, and the finally block
            // still clears the attributes.
            try {
                #region Set Current Project and Module Name

                // Later lookups through Projects[CurrentProjectName] use this value, so project
                // must be the same value AddProject stored as the current project name, which is
                // the project path.
                AssessmentReport.Instance.CurrentProjectName = project;
                AssessmentReport.Instance.CurrentModuleName = sourceFile;

                #endregion

                // Kind strings compare without regard to case. A kind that matches no branch does
                // nothing except clear the staged attributes.
                if (type.Equals("UnSupportedDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)) { // Visitor: UnSupportedDeclarationStatementVisitor
                    // The early return still runs the finally block, so the attributes staged for
                    // this declaration are discarded.
                    return;
                }
                else 
                    if (type.Equals("AddControl", StringComparison.InvariantCultureIgnoreCase)) { // Visitor: AddControl
                        string name = this.GetAttribute("Name");
                        string typeControl = this.GetAttribute("type");

                        // Registering the control before AddControl lets a later sub named after
                        // it, such as Text1_Change, be recognised as an event handler.
                        // Dictionary.Add throws ArgumentException for a name already present; the
                        // outer catch absorbs it, and AddControl is then not reached for that
                        // notification.
                        this.variableWithEvents.Add(name, typeControl);
                        this.AddControl(sourceFile, project);
                    }
                else if (type.Equals("VariableDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)) { // Visitor: VariableDeclarationStatementVisitor
                    this.VariableDeclarationStatement();
                }
                else if (type.Equals("SubDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: SubDeclarationStatementVisitor

                    // A sub counts as an event handler when its name splits on "_" into exactly
                    // two parts and the first part is a known event source. For example,
                    // "Form_Load" qualifies because AddModule seeds "Form", while "cmd_Save_Click"
                    // has three parts and goes to the plain sub branch.
                    string name = this.GetAttribute("subname");
                    if (this.Is_Event(name)) {
                        // Adds the handler to the current module as EventData when no member of
                        // that name exists there, and makes it the current member name.
                        EventDeclarationVisitor eventDeclarationVisitor = new EventDeclarationVisitor();
                        eventDeclarationVisitor.EventName = name;
                        eventDeclarationVisitor.Visit();

                        MemberAccessExpressionVisitor creMemberAccessExpressionVisitor = new MemberAccessExpressionVisitor();
                        // Is_Event has already confirmed that the instance name is a key in
                        // variableWithEvents, so the dictionary lookup inside EventTypeName finds
                        // it.
                        string eventType = this.EventTypeName(name);
                        // A type with no dot is treated as a class of this project and is
                        // qualified with the project name. For example, "Class1" in project "App"
                        // becomes "App.Class1", while "VB.Form" is left as it is.
                        if (eventType.IndexOf(".") == -1) {
                            ProjectData projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
                            eventType = projectData.Name + "." + eventType;
                        }
                        // Records the handler as an access of kind "Event" to the event member on
                        // its type. For "Form_Load" that is member "Load" on "VB.Form" through
                        // instance "Form". The assignment, loop and design flags are all false
                        // because a handler declaration is none of these.
                        creMemberAccessExpressionVisitor.TypeName = eventType;
                        creMemberAccessExpressionVisitor.MemberName = this.EventName(name);
                        creMemberAccessExpressionVisitor.InstanceName = this.InstanceName(name);
                        creMemberAccessExpressionVisitor.InLeftAssignmentStatement = false;
                        creMemberAccessExpressionVisitor.InRightAssignmentStatement = false;
                        creMemberAccessExpressionVisitor.InLoop = false;
                        creMemberAccessExpressionVisitor.DesignMode = false;
                        creMemberAccessExpressionVisitor.Kind = "Event";
                        creMemberAccessExpressionVisitor.Visit();

                    } else {
                        // A name that is not an event handler is recorded as an ordinary sub
                        // declaration.
                        SubDeclarationStatementVisitor visitor = new SubDeclarationStatementVisitor();
                        visitor.SubName = name;
                        visitor.Visit();
                    }
                }
                else if (type.Equals("AddressOfStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: AddressOfStatementVisitor
                    AddressOfStatementVisitor visitor = new AddressOfStatementVisitor();
                    visitor.Visit();
                }
                else if (type.Equals("ArrayCreationExpressionVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: ArrayCreationExpressionVisitor
                    ArrayCreationExpressionVisitor visitor = new ArrayCreationExpressionVisitor();
                    visitor.Visit();
                }
                else if (type.Equals("ArrayDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: ArrayDeclarationStatementVisitor
                    this.ArrayDeclarationStatement();
                }
                else if (type.Equals("ComVariableDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: ComVariableDeclarationStatementVisitor
                    this.ComVariableDeclarationStatement();
                }
                else if (type.Equals("ConditionalCompilationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: ConditionalCompilationStatementVisitor

                    ConditionalCompilationStatementVisitor visitor = new ConditionalCompilationStatementVisitor();
                    // GetBoolAttribute yields false when the attribute is missing or is not
                    // "True"/"False" text.
                    visitor.ConditionIsFalse = this.GetBoolAttribute("ConditionIsFalse");
                    visitor.Visit();
                }
                else if (type.Equals("DefTypeStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: DefTypeStatementVisitor
                    DefTypeStatementVisitor visitor = new DefTypeStatementVisitor();
                    visitor.Visit();
                }
                else if (type.Equals("DynamicArrayDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: DynamicArrayDeclarationStatementVisitor
                    DynamicArrayDeclarationStatementVisitor visitor = new DynamicArrayDeclarationStatementVisitor();
                    // The name and type come back as empty strings when missing, because
                    // GetAttribute never returns null for an absent key.
                    visitor.UsingReDim = this.GetBoolAttribute ("UsingReDim");
                    visitor.VariableName = this.GetAttribute ("Name");
                    visitor.VariableType = this.GetAttribute ("Type");
                    visitor.Visit();
                }
                else if (type.Equals("EnumDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: EnumDeclarationStatementVisitor

                    EnumDeclarationStatementVisitor visitor = new EnumDeclarationStatementVisitor();
                    visitor.EnumName = this.GetAttribute ("Name");
                    visitor.Visit();
                }
                else if (type.Equals("EraseStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: EraseStatementVisitor
                    EraseStatementVisitor visitor = new EraseStatementVisitor();
                    visitor.Visit();
                }
                else if (type.Equals("PropertyDesignVisitor", StringComparison.InvariantCultureIgnoreCase))
                { // Visitor: PropertyDesignVisitor

                    string name = this.GetAttribute("Name");
                    string typeName = this.GetAttribute("TypeName");

                    // Design variables are kept for one module at a time. When the current project
                    // or module differs from the remembered pair, the table is emptied before the
                    // new name is added.
                    if ((AssessmentReport.Instance.CurrentProjectName != lastProject) || (AssessmentReport.Instance.CurrentModuleName != lastModule))
                    {
                        currentDesignVariables.Clear();
                    }

                    // Dictionary.Add throws on a name repeated within the same module; the outer
                    // catch absorbs that exception.
                    currentDesignVariables.Add(name, typeName);
                }
                else if (type.Equals("EventDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: EventDeclarationStatementVisitor

                    EventDeclarationStatementVisitor visitor = new EventDeclarationStatementVisitor();
                    visitor.EventName = this.GetAttribute ("Name");
                    visitor.Visit();
                }
                else if (type.Equals("ExternalDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: ExternalDeclarationStatementVisitor

                    ExternalDeclarationStatementVisitor visitor = new ExternalDeclarationStatementVisitor();
                    visitor.FunctionName = this.GetAttribute ("FunctionName");
                    visitor.LibraryName = this.GetAttribute ("LibraryName");
                    visitor.Visit();
                }
                else if (type.Equals("FlowControlStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: FlowControlStatementVisitor
                    FlowControlStatementVisitor visitor = new FlowControlStatementVisitor();
                    visitor.Visit();
                }
                else if (type.Equals("FunctionDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: FunctionDeclarationStatementVisitor
                    this.FunctionDeclarationStatement();
                }
                else if (type.Equals("FunctionInvocationExpressionVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: FunctionInvocationExpressionVisitor

                    FunctionInvocationExpressionVisitor visitor = new FunctionInvocationExpressionVisitor();
                    visitor.FunctionName = this.GetAttribute ("Name");
                    visitor.ModuleName = this.GetAttribute ("ModuleName");
                    visitor.Visit();
                }
                else if (type.Equals("ImplementsStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: ImplementsStatementVisitor
                    ImplementsStatementVisitor visitor = new ImplementsStatementVisitor();
                    visitor.InterfaceName = this.GetAttribute ("Name");
                    visitor.Visit();
                }
                else if (type.Equals("IOFunctionInvocationExpressionVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: IOFunctionInvocationExpressionVisitor

                    IOFunctionInvocationExpressionVisitor visitor = new IOFunctionInvocationExpressionVisitor();
                    visitor.Visit();
                }
                else if (type.Equals("LocalScopeEndVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: LocalScopeEndVisitor

                    LocalScopeEndVisitor creLocalScopeEndVisitor = new LocalScopeEndVisitor();
                    // GetIntAttribute yields -1 when the count is missing or not numeric.
                    creLocalScopeEndVisitor.Statements = this.GetIntAttribute("Statements");
                    creLocalScopeEndVisitor.Visit();
                }
                else if (type.Equals("MemberAccessExpressionVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: MemberAccessExpressionVisitor

                    this.MemberAccessExpression();
                }
                else if (type.Equals("MemberDesignExpressionVisitor", StringComparison.InvariantCultureIgnoreCase))
                { // Visitor: MemberDesignExpressionVisitor
                    // Uses the same attribute set as MemberAccessExpressionVisitor but passes
                    // designMode true, which is the only difference between the two kinds.
                    this.MemberAccessExpression(true);
                }
                else if (type.Equals("EventDeclarationVisitor", StringComparison.InvariantCultureIgnoreCase)) { // Visitor : EventDeclarationVisitor

                    // Reaching the event visitor directly skips the handler checks of the sub
                    // branch, so only the EventData entry and the current member name are set.
                    EventDeclarationVisitor eventDeclarationVisitor = new EventDeclarationVisitor();
                    eventDeclarationVisitor.EventName = GetAttribute("Name");
                    eventDeclarationVisitor.Visit();
                }
                else if (type.Equals("NameExpressionVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: NameExpressionVisitor

                    NameExpressionVisitor visitor = new NameExpressionVisitor();
                    visitor.Name = this.GetAttribute ("Name");
                    visitor.Visit();
                }
                else if (type.Equals("NonDeclaredVariableExpressionVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: NonDeclaredVariableExpressionVisitor

                    NonDeclaredVariableExpressionVisitor visitor = new NonDeclaredVariableExpressionVisitor();
                    visitor.VariableName = this.GetAttribute ("Name");
                    visitor.Visit();
                }
                else if (type.Equals("NonStructuredStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: NonStructuredStatementVisitor
                    NonStructuredStatementVisitor visitor = new NonStructuredStatementVisitor();
                    visitor.Visit();
                }
                else if (type.Equals("NothingExpressionVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: NothingExpressionVisitor
                    NothingExpressionVisitor creNothingExpressionVisitor = new NothingExpressionVisitor();
                    creNothingExpressionVisitor.Visit();
                }
                else if (type.Equals("NullExpressionVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: NullExpressionVisitor
                    NullExpressionVisitor creNullExpressionVisitor = new NullExpressionVisitor();
                    creNullExpressionVisitor.Visit();
                }
                else if (type.Equals("ParameterArrayExpressionVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: ParameterArrayExpressionVisitor

                    ParameterArrayExpressionVisitor visitor = new ParameterArrayExpressionVisitor();
                    visitor.Name = this.GetAttribute ("Name");
                    visitor.Visit();
                }
                else if (type.Equals("ParameterDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: ParameterDeclarationStatementVisitor
                    this.ParameterDeclarationStatement();
                }
                else if (type.Equals("PropertyDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: PropertyDeclarationStatementVisitor
                    this.PropertyDeclarationStatement();
                }
                else if (type.Equals("ReturnStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: ReturnStatementVisitor
                    ReturnStatementVisitor visitor = new ReturnStatementVisitor();
                    visitor.Visit();
                }
                else if (type.Equals("TypeDeclarationStatementVisitor", StringComparison.InvariantCultureIgnoreCase)){ // Visitor: TypeDeclarationStatementVisitor

                    TypeDeclarationStatementVisitor visitor = new TypeDeclarationStatementVisitor ();
                    visitor.TypeName = this.GetAttribute("TypeName");
                    visitor.Visit();
                }
            }
            catch (Exception) {
            }
            finally {
                // Runs in every outcome, including the early return and swallowed exceptions, so
                // attributes never leak into the next notification.
                this.assessmentAttributeList.Clear();
            }
        }

        private void AddControl (string sourceFile, string project) {
            // Failures while recording the control are caught here and not rethrown, so
            // NotifyMemberInfo carries on normally after a bad control.
            try {
                string name = this.GetAttribute("Name");
                string controlType = GetAttribute("Type");
                bool controlArray = this.GetBoolAttribute("ControlArray");
                
                // Only a type qualified by a library prefix, with its dot past position 0, is
                // recorded, such as "MSComctlLib.TreeView". A name without a dot, or one that
                // starts with a dot, adds nothing.
                if (controlType.IndexOf (".") > 0) {
                    
                    ProjectData projectData = AssessmentReport.Instance.Data.Projects[AssessmentReport.Instance.CurrentProjectName];
                    
                    // The module must already have been registered by AddModule under the same
                    // sourceFile key.
                    if (projectData != null && projectData.Members.Contains(sourceFile)) {
                        
                        MemberData memberData = projectData.Members[sourceFile];
                        // The cast needs FormData or a subclass such as UserControlData. Any other
                        // module kind throws InvalidCastException, which the catch below absorbs,
                        // so no control is recorded.
                        FormData formData = (FormData)projectData.Members[sourceFile];
                        
                        if (projectData != null && formData != null) {
                            formData.Controls.Add (new ControlData (name, controlType, controlArray, 1));
                            
                            // Add reference
                            
                            string objectName = controlType.Substring (controlType.IndexOf (".") + 1);
                            // Splits the type at the first dot. "MSComctlLib.TreeView" gives
                            // library "MSComctlLib" and object "TreeView"; "A.B.C" gives library
                            // "A" and object "B.C".
                            string libraryName = controlType.Substring(0, controlType.IndexOf (".", 0));
                            
                            LibraryData libraryData = (LibraryData)projectData.Libraries[libraryName];
                            
                            // An absent library is added as a placeholder with an empty path,
                            // friendly name and version and found set to true. It is then fetched
                            // again so the object can be attached to it.
                            if (libraryData == null) {
                                projectData.Libraries.Add (new LibraryData(libraryName, "", "", "", true));
                                libraryData = (LibraryData)projectData.Libraries[libraryName];
                            }
                            
                            LibraryMemberData libraryMemberData = (LibraryMemberData)libraryData.Members[objectName];
                            
                            // Each control type is listed once per library; later controls of the
                            // same type reuse the existing entry.
                            if (libraryMemberData == null) {
                                libraryData.Members.Add (new LibraryMemberData(objectName));
                            }
                        }
                    }
                }
            }
            catch (Exception ex){
                string message = ex.Message;
            }
        }
        
        /// <summary>
        /// Maps the FunctionName and ReturnType attributes onto the function visitor; a missing
        /// attribute arrives as an empty string.
        /// </summary>
        private void FunctionDeclarationStatement () {
            FunctionDeclarationStatementVisitor visitor = new FunctionDeclarationStatementVisitor();
            visitor.FunctionName = this.GetAttribute ("FunctionName");
            visitor.ReturnType = this.GetAttribute ("ReturnType");
            visitor.Visit();
        }
        
        /// <summary>
        /// Maps the Name and Type attributes onto the parameter visitor.
        /// </summary>
        private void ParameterDeclarationStatement () {
            ParameterDeclarationStatementVisitor visitor = new ParameterDeclarationStatementVisitor();
            visitor.ParameterName = this.GetAttribute("Name");
            visitor.ParameterType = this.GetAttribute("Type");
            visitor.Visit();
        }
        
        /// <summary>
        /// Maps the Name and Type attributes onto the property visitor.
        /// </summary>
        private void PropertyDeclarationStatement () {
            PropertyDeclarationStatementVisitor visitor = new PropertyDeclarationStatementVisitor();
            visitor.PropertyName = this.GetAttribute("Name");
            visitor.PropertyType = this.GetAttribute("Type");
            visitor.Visit();
        }
        
        /// <summary>
        /// Shared by plain member access and design-time member expressions; designMode is the only
        /// input not read from the attributes.
        /// </summary>
        private void MemberAccessExpression (bool designMode = false) {
            MemberAccessExpressionVisitor visitor = new MemberAccessExpressionVisitor();
            visitor.TypeName = this.GetAttribute("TypeName");
            visitor.MemberName = this.GetAttribute("MemberName");
            visitor.InstanceName = this.GetAttribute("InstanceName");
            // InLeft, InRight and InLoop are false unless their text parses as a boolean true.
            visitor.InLeftAssignmentStatement = this.GetBoolAttribute("InLeft");
            visitor.InRightAssignmentStatement = this.GetBoolAttribute("InRight");
            visitor.InLoop = this.GetBoolAttribute("InLoop");
            visitor.DesignMode = designMode;
            visitor.Kind = this.GetAttribute("Kind");
            // An absent Kind becomes "NA", the same default ReferencedMemberData gives its kind.
            if ("".Equals(visitor.Kind)){
                visitor.Kind = "NA";
            }
            visitor.Visit();
        }
        
        private void ComVariableDeclarationStatement () {
            ComVariableDeclarationStatementVisitor visitor = new ComVariableDeclarationStatementVisitor();
            visitor.VariableName = this.GetAttribute("Name");
            visitor.VariableType = this.GetAttribute("Type");
            visitor.Visit();
        }
        
        private void ArrayDeclarationStatement () {
            ArrayDeclarationStatementVisitor visitor = new ArrayDeclarationStatementVisitor();
            visitor.VariableName = this.GetAttribute("Name");
            visitor.VariableType = this.GetAttribute("Type");
            // Array base and size are passed on as text without being parsed here.
            visitor.ArrayBase = this.GetAttribute("ArrayBase");
            visitor.ArraySize = this.GetAttribute("ArraySize");
            visitor.UsingReDim = this.GetBoolAttribute("UsingReDim");
            visitor.Visit();
        }
        
        private void VariableDeclarationStatement () {
            VariableDeclarationStatementVisitor visitor = new VariableDeclarationStatementVisitor();
            visitor.VariableName = this.GetAttribute ("name");
            visitor.VariableType = this.GetAttribute ("type");
            // The flag needs the exact, case-sensitive text "SI"; GetBoolAttribute would not
            // accept that value, so a direct comparison is used instead.
            visitor.VariableWithEvents = (this.GetAttribute("WithEvents") == "SI");
            // A WithEvents variable becomes an event source, so a later sub such as obj_Done is
            // treated as its handler. The ContainsKey check keeps a redeclaration from throwing
            // and keeps the first type seen.
            if (visitor.VariableWithEvents && !this.variableWithEvents.ContainsKey (visitor.VariableName)) {
                this.variableWithEvents.Add (visitor.VariableName, visitor.VariableType);
            }
            visitor.Visit();
        }

        #endregion   
        
        #region Report Methods

        /// <summary>
        /// Saves the Assessment Report to an XML file.
        /// </summary>
        /// 
        /// <param name="path">Save path.</param>
        /// 
        /// <exception cref="System.ArgumentNullException">
        /// path is a null reference (Nothing in Visual Basic).
        /// </exception>
        /// 
        /// <exception cref="System.ArgumentException">
        /// path is an empty string ("")
        /// -or-
        /// path contains one or more of the invalid characters defined in System.IO.Path.GetInvalidPathChars.
        /// -or-
        /// path contains a colon (":") that is not part of a volume identifier (for example, "c:\").
        /// </exception>
        /// 
        /// <exception cref="System.NotSupportedException">
        /// path refers to a non-file device, such as
        /// "con:", "com1:", "lpt1:", etc. in an NTFS
        /// environment.
        /// </exception>
        /// 
        /// <exception cref="System.IO.PathTooLongException">
        /// The path parameter exceeds the system-defined
        /// maximum length.
        /// </exception>
        /// 
        /// <exception cref="System.IO.DirectoryNotFoundException">
        /// The specified path is invalid (for example, it
        /// is on an unmapped drive).
        /// </exception>
        /// 
        /// <exception cref="System.IO.IOException">
        /// path includes an incorrect or invalid syntax for
        /// file name, directory name, or volume label
        /// syntax.
        /// </exception>
        /// 
        /// <exception cref="System.UnauthorizedAccessException">
        /// The caller does not have the required permission.
        /// </exception>
        /// 
        /// <exception cref="System.IO.FileNotFoundException">
        /// The file specified in path was not found.
        /// </exception>
        /// 
        /// <exception cref="System.IO.FileNotFoundException">
        /// path is read-only or is a directory.
        /// </exception>
        /// 
        /// <exception cref="System.Security.SecurityException">
        /// The caller does not have the required permission.
        /// </exception>

        public void SaveXMLReport(string path) {
            // Writes whatever the singleton holds at this moment; nothing is cleared or reset here
            // first.
            AssessmentReport.Instance.Save(path);
        }
        
        /// <summary>
        /// Returns report data.
        /// </summary>
        
        public ReportData AssessmentReportData {
            get {
                // Reads AssessmentReport.Instance.Data on every call instead of caching it, so the
                // result reflects later calls to Init or AddProject.
                return AssessmentReport.Instance.Data;
            }
        }
        
        /// <summary>
        /// Gets an integer attribute from the assessment list.
        /// </summary>
        /// 
        /// <param name="key">Attribute name.</param>
        /// 
        
        public int GetIntAttribute (string key){
            // For example, "12" yields 12, while "abc" throws FormatException, which is swallowed.
            // Both that case and a missing key yield -1, so -1 cannot be told apart from a stored
            // "-1".
            try {
                if (this.assessmentAttributeList.ContainsKey (key)) {
                    return Convert.ToInt32 (assessmentAttributeList [key]);
                }
            }
            catch {
            }
            return -1;
        }
        
        /// <summary>
        /// Gets an attribute from the assessment list.
        /// </summary>
        /// 
        /// <param name="key">Attribute name.</param>
        /// 
        /// <exception cref="System.ArgumentNullException">
        /// key is a null reference (Nothing in Visual Basic).
        /// </exception>
        
        public string GetAttribute (string key) {
            // A missing key yields string.Empty rather than null, which lets callers such as
            // MemberAccessExpression compare the result with "" safely.
            if (this.assessmentAttributeList.ContainsKey(key)) {
                return assessmentAttributeList [key];
            }
            return string.Empty;
        }
        
        /// <summary>
        /// Gets a boolean attribute from the assessment list.
        /// </summary>
        /// 
        /// <param name="key">Attribute name.</param>
        /// 
        public bool GetBoolAttribute (string key) {
            string value;
            bool result = false;
            try {
                // Convert.ToBoolean accepts "True" or "False" in any letter case; other text such
                // as "1" or "SI" throws, is caught, and leaves result false. A missing key also
                // gives false.
                if (this.assessmentAttributeList.ContainsKey(key)) {
                    value = assessmentAttributeList [key];
                    result = Convert.ToBoolean (value);
                }
            }
            catch {
            }
            return result;
        }

        /// <summary>
        /// Adds a module to the Asessment Report.
        /// </summary>
        /// 
        /// <param name="name">Module name.</param>
        /// <param name="location">Module path.</param>
        /// <param name="type">Module type.</param>
        /// <param name="found">Checks if the module exits.</param>
        /// <param name="project">Project containing the file.</param>
        /// <param name="layoutLines">Layout lines.</param>
        /// <param name="blankLines">Blank lines.</param>
        /// <param name="codeLines">Code lines.</param>
        /// <param name="commentLines">Comment lines.</param>
        /// 
        public void AddModule (string name, string location, string type, bool found, 
                               string project, int layoutLines, int blankLines, int codeLines, 
                               int commentLines) { 
            try {
                // A module can only be added once a current project is set by AddProject or
                // CheckCurrentProjectCorrect; when no project is found, nothing is recorded.
                ProjectData projectData = AssessmentReport.Instance.Data.Projects [AssessmentReport.Instance.CurrentProjectName];
                if (projectData != null) {
                    // An existing current module name is kept; this only fills an empty one.
                    if (string.IsNullOrEmpty(AssessmentReport.Instance.CurrentModuleName)) {
                        AssessmentReport.Instance.CurrentModuleName = name;
                    }

                    // Reseeded for every module: controls and WithEvents variables of the previous
                    // module are dropped, and four default VB objects are added so handlers like
                    // Form_Load or UserControl_Initialize are recognised.
                    variableWithEvents.Clear();
                    this.variableWithEvents.Add("Form", "VB.Form");
                    this.variableWithEvents.Add("UserControl", "VB.UserControl");
                    this.variableWithEvents.Add("DataReport", "VB.DataReport");
                    this.variableWithEvents.Add("DataEnvironment", "VB.DataEnvironment");

                    FileData fileData = null;

                    // The kind matches without regard to case. "Form" gives FormData, "Designer"
                    // gives WebClassData, and any unknown kind gives UnsupportedData.
                    switch (type.ToLower ()) {
                        case "form":
                            fileData = new FormData (name, location, found);
                            break;
                        case "module":
                            fileData = new ModuleData (name, location, found);
                            break;
                        case "class":
                            fileData = new ClassData (name, location, found);
                            break;
                        case "designer":
                            fileData = new WebClassData (name, location, found);
                            break;
                        case "usercontrol":
                            fileData = new UserControlData (name, location, found);
                            break;
                        default:
                            fileData = new UnsupportedData (name, location, found);
                            break;
                    }

                    if (fileData != null) {
                        projectData.Members.Add (fileData);

                        // only supported files have Metrics
                        if (fileData is SupportedFileData) {
                            // Only supported files carry metrics, so an UnsupportedData entry is
                            // added without any counts.
                            SupportedFileData code = fileData as SupportedFileData;
                            if (code != null) { 
                                // The four line counts are stored as text under fixed names:
                                // blanks, comments, code and layout.
                                code.Metrics.Add( new MetricData("blanks", blankLines.ToString()));
                                code.Metrics.Add( new MetricData("comments", commentLines.ToString()));
                                code.Metrics.Add( new MetricData("code", codeLines.ToString()));
                                code.Metrics.Add( new MetricData("layout", layoutLines.ToString()));
                            }
                        }
                    }
                }
            }
            catch (Exception e){
                // Errors are written to the console and not rethrown; the finally block still
                // clears the staged attributes.
                Console.WriteLine("exception " + e.Message);
            }
            finally {
                this.assessmentAttributeList.Clear();
            }
        }

        #endregion

        /// <summary>
        /// Adds a new project to the Assessment Report.
        /// </summary>
        /// 
        /// <param name="name">Project name.</param>
        /// <param name="path">Project path.</param>
        /// <param name="type">Project type.</param>
        /// 
        public void AddProject (string name, string path, string type) {
            // A null argument leaves the report and the current project unchanged.
            if (name == null || path == null || type == null) {
                return;
            }
            // Checks that the project doesn't already exist.
            if (AssessmentReport.Instance.Data.Projects.Contains(path)) {
                // Existing project and it will be deleted from the list
                AssessmentReport.Instance.Data.Projects.Remove(path);
            }

            // Projects are keyed by path. Adding the same path again replaces the existing project
            // with an empty one, discarding its modules and libraries.
            if (!AssessmentReport.Instance.Data.Projects.Contains(path)) {
                AssessmentReport.Instance.Data.Projects.Add (new ProjectData (name, path, type));
                // The current project name holds the path, and later lookups such as those in
                // AddModule and NotifyMemberInfo use it as the key.
                AssessmentReport.Instance.CurrentProjectName = path;
            }
        }

        /// <summary>
        /// Initializes the Assessment Report.
        /// </summary>
        public void Init() {
            // Resets the projects, the staged attributes and the three current names.
            // variableWithEvents and currentDesignVariables are not touched here; AddModule and
            // the design-variable check reset them instead.
            try {
                AssessmentReport.Instance.Data.Projects.Clear();
                assessmentAttributeList.Clear();
                AssessmentReport.Instance.CurrentProjectName = string.Empty;
                AssessmentReport.Instance.CurrentModuleName = string.Empty;
                AssessmentReport.Instance.CurrentMemberName = string.Empty;
            }
            catch (Exception) {
            }
        }

        /// <summary>
        /// Sets the version of the XML Assessment Report file.
        /// </summary>
        /// 
        /// <param name="version">File version.</param>
        /// 
        public void SetVersion(string version) {
            // An explicit version is kept as given. When it is left empty, ReportData falls back
            // to the file version of the executing assembly.
            AssessmentReport.Instance.Data.Version = version;
        }

        #region Static Methods

        /// <summary>
        /// Checks that the given project is the current project in AssessmentReport
        /// </summary>
        /// 
        /// <param name="SourcePath">The project's source directory.</param>
        /// <param name="project">The project name.</param>
        /// 
        public static void CheckCurrentProjectCorrect(string SourcePath, string project){
            try{
                // A current name ending with the project file is left as it is. For example,
                // "src\App.vbp" with project "App.vbp" is kept, while "src\Other.vbp" is replaced
                // by Path.Combine of SourcePath and "App.vbp".
                if (!AssessmentReport.Instance.CurrentProjectName.EndsWith(project)){
                    // Errors such as a null current name are swallowed, and the current name then
                    // stays as it was.
                    AssessmentReport.Instance.CurrentProjectName = System.IO.Path.Combine(SourcePath, project);
                }
            }catch{
            }
        }

        /// <summary>
        /// Adds a library to the Assessment Report.
        /// </summary>
        /// 
        /// <param name="completeName">Library name.</param>
        /// <param name="absolutePath">Library path.</param>
        /// <param name="friendlyName">Library friendly name.</param>
        /// <param name="version">Library version.</param>
        /// <param name="found">Checks if the library exists.</param>
        /// 
        public void AddLibraryToProject (string completeName, string absolutePath, string friendlyName, 
                                         string version, bool found) {
            
            // With no current project the library is ignored.
            ProjectData project = AssessmentReport.Instance.Data.Projects [AssessmentReport.Instance.CurrentProjectName];
            if (project != null) {
                project.Libraries.Add (new LibraryData(completeName, absolutePath, friendlyName, version, found));
            }
        }

        #endregion
 
        //object and event
 
        private bool Is_Event(string name)
        {
            // Split always returns at least one element, so elements[0] exists even when the name
            // has no "_". For example, "Command1_Click" is an event only if "Command1" is a
            // registered instance, while "Main" has one part and yields false.
            string[] elements = name.Split('_');
            return (elements.Length == 2) & (this.variableWithEvents.ContainsKey(elements[0]));
        }
 
        private string EventName(string name)
        {
            // "Command1_Click" yields "Click"; a name that does not split into exactly two parts
            // yields an empty string.
            string eventName = "";
            string[] elements = name.Split('_');
            if (elements.Length == 2) {
                eventName = elements[1];
            }
            return eventName;
        }

        private string InstanceName(string name)
        {
            // "Command1_Click" yields "Command1"; any other shape of name yields an empty string.
            string instanceName = "";
            string[] elements = name.Split('_');
            if (elements.Length == 2) {
                instanceName = elements[0];
            }
            return instanceName;
        }

        private string EventTypeName(string name)
        {
            // "Form_Load" yields the instance "Form", which the lookup below maps to "VB.Form".
            string typeName = "";
            string[] elements = name.Split('_');
            if (elements.Length == 2) {
                typeName = elements[0];
            }
            // The dictionary indexer throws KeyNotFoundException for an instance that is not
            // registered, so callers check Is_Event first. A registered name mapped to a null type
            // keeps the bare instance name.
            if ((typeName.Length > 0) && (variableWithEvents[typeName] != null)){
                typeName = variableWithEvents[typeName];
            }
            return typeName;
        }
    }
}
