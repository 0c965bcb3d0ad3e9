using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.framework.api;
using com.pridalin.freedom.symboltable.qualified;
using com.pridalin.freedom.util;
using ZenleTia.Asp2Net.Kernel;


namespace ZenleTia.Asp2Net.Tasks
{
public class VBVariablesDeclaratorTask
        : AbstractTask
{
    #region Constructors

    /// <summary>
    /// Constructor
    /// </summary>
    public VBVariablesDeclaratorTask()
	:base()
    {
        reDim = new Regex(TasksConstants.DIM_REGEXP, RegexOptions.IgnoreCase);
        reConst = new Regex(TasksConstants.CONST_REGEXP, RegexOptions.IgnoreCase);
        reCreateObject = new Regex(TasksConstants.CREATEOBJECT_REGEXP, RegexOptions.IgnoreCase);
        reOpenProc = new Regex(TasksConstants.BEGIN_PROC_REGEXP, RegexOptions.IgnoreCase);
        reCloseProc = new Regex(TasksConstants.END_PROC_REGEXP, RegexOptions.IgnoreCase);
        reOpenClass = new Regex(TasksConstants.CLASS_REGEXP, RegexOptions.IgnoreCase);
        reCloseClass = new Regex(TasksConstants.ENDCLASS_REGEXP, RegexOptions.IgnoreCase);
        INIT_OF_COMMENT = Context.Instance().LocManager.LoadString("DUPLICATED_FUNCTION_COMMENT");
    }
    
    #endregion
    
    
    #region Properties
    /// <summary>
	/// Returns a list of QScope objects that are changed variables and the current scope
	/// </sumary>
	/// <returns>A list of QScope objects that are changed variables</returns>
	private IList ChangedVariables
	{
        get
        {
            IList vars = new ArrayList();
            // Locales
            QElement[] localVars = symboltable.CurrentScope.getDescendant(QConstants_Fields.KIND_LOCAL);
            AddChangedVariablesAtLine(localVars, (ArrayList)vars, ANY_LINE);
            // Parameters
            QElement[] parametersVars = symboltable.CurrentScope.getDescendant(QConstants_Fields.KIND_PARAMETER);
            AddChangedVariablesAtLine(parametersVars, (ArrayList)vars, ANY_LINE);
            return vars;
        }
	}
    #endregion
    
    //~ Instance fields ////////////////////////////////////////////////////////
    #region Instance fields
    private const int FIRST_LINE_TO_DECLARE = 2;

    private bool fullDebugOn = false;

    /// <summary>
    /// Regular expresion that matches a variable declaration.
    /// groups:
    /// 1- Declaration instruction
    /// 2- List of variables
    /// 3- ... after "as" keyword
    /// 4- data type
    /// </summary>
    private Regex reDim = null;

    /// <summary>
    /// Regular expresion that matches a Create object instruction.
    /// groups:
    /// 1- Variable name
    /// 2- Type
    /// </summary>
    private Regex reCreateObject = null;

    /// <summary>
    /// Regular expresion that macthes the beginning of a procedure.
    /// </summary>
    private Regex reOpenProc = null;

    /// <summary>
    /// Regular expresion that macthes the ending of a procedure.
    /// </summary>
    private Regex reCloseProc = null;

    /// <summary>
    /// Regular expresion that matches a constant declaration.
    /// groups:
    /// 1- Declaration instruction
    /// 2- List of variables
    /// 3- ... after "as" keyword
    /// 4- data type
    /// </summary>
    private Regex reConst = null;

    /// <summary>
    /// Regular expresion that macthes opening class keyword.
    /// </summary>
    private Regex reOpenClass = null;

    /// <summary>
    /// Regular expresion that macthes closing class keyword.
    /// </summary>
    private Regex reCloseClass = null;

    /// <summary>
    /// The task symbol table
    /// </summary>
    private QualifiedSymbolTable symboltable = null;
    
    /// <summary>
    /// The module qualified scope
    /// </summary>
    private QScope moduleScope = null;

    private const string LINE_ATTR = "line";

    private const string ORIGINAL_NAME_ATTR = "original-name";

    private const string NEW_TYPE_ATTR = "new-type";

    private const string SUBROUTINE_ATTR = "sub";

    private const string NEW_DECL_ATTR = "NEW";

    private const int ANY_LINE = -1;

    //List of functions to comment after SymbolTable creation
    private IList functionsToComment = new ArrayList();

    private string INIT_OF_COMMENT;

	//Name of the File Being Processed
	private string fileName;

	private String currentFile;

	//Position where the next variable search begins
	private int nextIndex;
    #endregion
    //~ Instance methods ///////////////////////////////////////////////////////

    #region Instance methods

    /// <summary>
    /// Implementation of main logic of the task.
    /// </summary>
    /// <param name="mSystem">The migration system</param>
    /// <param name="tResources">The task resources (symbol table and input/output streams)</param>
    public override void doTask(MigrationSystem mSystem, TaskResources tResources)
    {
		symboltable = tResources.SymbolTable;
		string file = Context.Instance().GetOriginalFilePath(tResources.TaskIO.getInputURL().LocalPath);
		currentFile = tResources.TaskIO.getInputURL().LocalPath;
        fullDebugOn = tResources.RunInfo.debugHigh();
		fileName = Context.Instance().GetOriginalRelativeFilePath(tResources.TaskIO.getInputURL().LocalPath);
        sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString("TASK_INIT_VAR_DECLARATION", new Object[]{fileName})));

        // Initialize class variables
        functionsToComment.Clear();
        moduleScope = symboltable.addModule(file, true, true);
        StreamReader inputReader = tResources.TaskIO.getBufferedReader();
		//read the document
		string document = Utils.loadString(inputReader);
		//close declaration reader
        inputReader.Close();
        // creates a reader of the loaded document
        TextReader docReader = new StringReader(document);
		CollectInfo(docReader, fullDebugOn);
		//close the docReader
        docReader.Close();

        // Pruning must run after CollectInfo has seen every CreateObject, because a variable only
        // earns NEW_TYPE_ATTR there; anything still untyped is removed so the second pass touches
        // only lines whose declarations change.
        PruneNoneChangedVariables(fullDebugOn);
        
        //Run second pass		
        docReader = new StringReader(document);
        // The second pass rereads the same loaded text, so the line numbers recorded in the symbol
        // table during CollectInfo line up with the lines read here.
        string code = DeclareVariables(docReader);
        //close the docReader
        docReader.Close();
        code = CommentDuplicatedFunctions(code);
		// Classes are cut out only after declarations are rewritten, so each class file receives
		// the typed declarations; ProcessOptionExplicit then scans the code with class bodies
		// already replaced by a marker comment.
		code = ProcessClases(code, tResources);
		ProcessOptionExplicit(code, tResources);
		WriteOutputFile(code, tResources.TaskIO.getOutputStream("var-decl"));
		symboltable.closeScopes();
    }

    /// <summary>
    /// Collects all the information to be used in the second pass.
    /// </summary>
    /// <param name="reader">Bufferend Reader</param>
    /// <param name="isDebugOn">Whether debugging is on</param>
    private void CollectInfo(TextReader reader, bool isDebugOn)
    {
        QScope mainScope = symboltable.CurrentScope;
        string entireLine = null;
        int lineNo = 0;
        int firstLineToDeclare = 1;
        Stack stLineToDeclare = new Stack();
        while((entireLine = reader.ReadLine()) != null)
        {
            lineNo++;//Advance line number
            //locals
            Match m = reDim.Match(entireLine);			
            //constants
            if (m.Success)
            {
                ProcessDeclaration(entireLine, lineNo);
                continue;
            }
            else if( reConst.IsMatch(entireLine))
            {
                ProcessDeclaration(entireLine, lineNo);
                continue;
            }
            //work with Create objects
            m = reCreateObject.Match(entireLine);			
            if(m.Success)
            {
                string variableName = m.Groups[TasksConstants.COBJECT_REGEXP_VAR_GROUP].Value.Trim();
                string typeName = m.Groups[TasksConstants.COBJECT_REGEXP_TYPE_GROUP].Value.Trim();
                // Assignments to the ASP intrinsic object names are never typed, since those names
                // are built into the page and not declared variables.
                if( variableName.ToLower().Equals("session") ||
                    variableName.ToLower().Equals("request") ||
                    variableName.ToLower().Equals("application") ||
                    variableName.ToLower().Equals("server") ||
                    variableName.ToLower().Equals("response"))
                {
                    continue;
                }

                string realType=null;
                //check if valid type
                if(!Context.Instance().isValidType(typeName, out realType))
                {
                    //stays the same. object
                }
                else
                {
                    //getting the variable
                    QScope variable = getVariable(variableName);
                    if( null != variable )
                    {
                        string currentType = variable.getAttribute(NEW_TYPE_ATTR);
                        //change the type to object, only when, the variable has been seen, and has
                        //a different type previously declared
                        if( null!=currentType && !currentType.ToLower().Equals(realType.ToLower()) )
                        {
                            realType = "Object";
                        }
                        //set the attribute
                        variable.addAttribute(NEW_TYPE_ATTR, realType);
                    }
                }
                continue;
            }
            //work with any type of procedure
            m = reOpenProc.Match(entireLine);
            if(m.Success)
            {
                string functionName = m.Groups["name"].Value;
                //checking if exist duplicated functions
                QElement[] functions = symboltable.CurrentScope.lookupFunction(functionName.ToLower(), null);
                if(functions.Length != 0)
                {
                    for(int i = 0; i < functions.Length; i++)
                    {
                        if(mainScope.Id == functions[i].ParentId)
                        {
                            AddFunctionToComment(functions[i], isDebugOn);
                            symboltable.deleteQElement(functions[i]);
                        }
                    }
                }
                // The previous first-declaration line is saved so nested procedure scopes restore
                // it on End; the main sub declares from line 2, any other procedure from the line
                // after its header.
                stLineToDeclare.Push(firstLineToDeclare);
                if(functionName.Equals(TasksConstants.MAIN_SUB_NAME))
                    firstLineToDeclare = FIRST_LINE_TO_DECLARE;
                else
                    firstLineToDeclare = lineNo + 1;
                
                QScope newProcedure = symboltable.CurrentScope.addFunction(functionName.ToLower(),
                                                false);
                if(m.Groups["kind"].Value.Trim().ToLower().Equals(SUBROUTINE_ATTR))
                    newProcedure.addAttribute(SUBROUTINE_ATTR, true);
                newProcedure.addAttribute(LINE_ATTR, lineNo);
                mainScope = newProcedure;
                symboltable.openScope(mainScope);
                processProcedureParameters(m.Groups["params"].Value, lineNo);
                continue;

            }
            m = reCloseProc.Match(entireLine);
            if(m.Success)
            {
                // An End line closes a scope only if the current one is a function, so a stray End
                // that does not match an open procedure leaves the scopes and the saved stack
                // untouched.
                if( null != mainScope && QConstants_Fields.KIND_FUNCTION == mainScope.Kind )//Close correct scope
                {
                    symboltable.closeScope(mainScope);
                    mainScope = symboltable.CurrentScope;
                    firstLineToDeclare = (int)stLineToDeclare.Pop();
                }
                continue;
            }
            //other keywords
            m = reOpenClass.Match(entireLine);
            if(m.Success)
            {
                string className = m.Groups["name"].Value;
                QScope newClass = symboltable.CurrentScope.addClass(className.ToLower());
                newClass.addAttribute(LINE_ATTR, lineNo);
                symboltable.openScope(newClass);
                mainScope = symboltable.CurrentScope;
                continue;
            }
            m = reCloseClass.Match(entireLine);
            // The class close is honoured only when the current scope is a class, so an End Class
            // while a procedure is still open is ignored.
            if( m.Success && null != mainScope && QConstants_Fields.KIND_CLASS == mainScope.Kind )//Close correct scope
            {
                symboltable.closeScope(mainScope);
                mainScope = symboltable.CurrentScope;
                continue;
            }
        }//end while
    }//end CollectInfo
    
    private void PruneNoneChangedVariables(bool isDebugOn)
    {
		// Locales
        QElement[] localVars = symboltable.CurrentScope.getDescendant(QConstants_Fields.KIND_LOCAL);
        for(int i = 0; i < localVars.Length; i++)
        {
            // if the local does not have any new type
            if(localVars[i].getAttribute(NEW_TYPE_ATTR) == null)
            {
                symboltable.deleteQElement(localVars[i]);
            }
        }
        // Parameters (By Ref)
        QElement[] parametersVars = symboltable.CurrentScope.getDescendant(QConstants_Fields.KIND_PARAMETER);
        for(int i = 0; i < parametersVars.Length; i++)
        {
            // if the parameter does not have any new type
            if(parametersVars[i].getAttribute(NEW_TYPE_ATTR) == null)
            {
                symboltable.deleteQElement(parametersVars[i]);
            }
        }
    }
    
    private void AddFunctionToComment(QElement functionElement, bool isDebugOn)
    {
        // Functions recorded without a line attribute queue ANY_LINE (-1), which no line number
        // matches.
        int line = functionElement.getAttribute(LINE_ATTR, ANY_LINE);
        functionsToComment.Add(line);
    }
    
    /// <summary>
    /// Only entries at or after currLine shift; offset is the number of lines inserted at currLine.
    /// Example: with entries 10 and 40 and an insert of 1 at line 20, they become 10 and 41.
    /// </summary>
    private void UpdateFunctionsToCommentPosition(int offset, int currLine)
    {
        for(int i = 0; i < functionsToComment.Count; i++)
        {
            if((int)functionsToComment[i] >= currLine)
            {
                functionsToComment[i] = (int)functionsToComment[i] + offset;
            }
        }
    }
    
    public string CreateObjectMatchEvaluator(Match m)
    {
        string res;
        string res_change = m.Groups["before"].Value;
        // The text before the first "=" is kept as the assignment target; if there is no "=", the
        // "before" group is used instead.
        int quote_pos = m.Value.IndexOf("=");
        if(quote_pos >= 0)
        {
        res_change = m.Value.Substring(0, quote_pos);
        }
        string variableName = m.Groups[TasksConstants.COBJECT_REGEXP_VAR_GROUP].Value.Trim();
        string typeName = m.Groups[TasksConstants.COBJECT_REGEXP_TYPE_GROUP].Value.Trim();
        // Only intrinsic object type names are turned into "New" expressions; any other
        // CreateObject text is returned unchanged.
        if( typeName.ToLower().Equals("application") ||
            typeName.ToLower().Equals("request") ||
            typeName.ToLower().Equals("response") ||
            typeName.ToLower().Equals("server") ||
            typeName.ToLower().Equals("session"))
        {
            res = res_change + "= New " + typeName;         
            return res;
        }
        return m.Value;
    }
    
    /// <summary>
    ///Declare variables found in the reader
    /// </summary>
    /// <param name="reader">Source containing variables declaration. (With : however ...)</param>
    /// <returns>The new source code with the new declarations</returns>
    private string DeclareVariables(TextReader reader)
    {
        #region Travese Variable list 
        StringBuilder strRes = new StringBuilder();
        int lineNo = 1;
        // The first line is copied unchanged and counted as line 1 before the loop, so the loop
        // starts at line 2, matching FIRST_LINE_TO_DECLARE. On an empty document ReadLine returns
        // null and this appends only "\n".
        String entireLine = reader.ReadLine()+"\n";
        strRes.Append(entireLine);
         IList changedVarLine = getChangedVariablesLines();
        //Skip #! line
        lineNo++;
        while((entireLine = reader.ReadLine()) != null)
        {
            string entireLinewithnew = entireLine;
            // if the line is where a variable is declared
            if(changedVarLine.Contains(lineNo))
            {
                // get the variables declared in line
                IList variables = getChangedVariablesAtLine(lineNo);
                // for each variable in list
                for(int i = 0; i < variables.Count; i++)
                {
                    QScope variable = (QScope)variables[i];
                    string typeName = variable.getAttributeValue(NEW_TYPE_ATTR);

                    // determine the original name of the variable if it exists
                    string originalName = getOriginalName(variable);
                    //remove browsertype (set in boolValue and other values)
                    const string browsertypestr = "browsertype.";
                    if(typeName.ToLower().StartsWith(browsertypestr))
                    {
                        typeName = typeName.Substring(browsertypestr.Length, typeName.Length-browsertypestr.Length);
                    }
                    
                    // lets find it and replace their type
                    // the pattern preserves the name as it was typed in the variable declaration.
                    // here we get a match object with all its groups
                    Regex reNewDeclDim = new Regex(@"^(\s*(?<dim>dim|private|public)\s+" + originalName + @"(?:\s*\(.*?\))?)\s*(\s+as\s+(.*?))?(\s*'.*?)?$", RegexOptions.IgnoreCase);
                    Match m = reNewDeclDim.Match(entireLine);

                    if(m.Success)
                    {
                        entireLinewithnew = m.Groups[1].Value;
                        entireLinewithnew += " As " + typeName;
                        if(m.Groups[4].Success)
                        {
                            entireLinewithnew += entireLine.Substring(m.Groups[4].Index);
                        }
                    }
                    else
                    {
                        // For a multi-variable Dim the matched variable is split onto its own
                        // emitted line and the rest of the declaration stays in entireLine for the
                        // next variable. This adds one output line, so the pending
                        // duplicate-function line numbers at or after this line are shifted by
                        // one.
                        m = GetMultiVarMatch(originalName, entireLine);
                        // Real dim X, Y, Z
                        if(m!=null)
                        {
                            string rest = m.Groups["rest"].Value;
                            string new_line = m.Groups["init"].Value + rest;
                            entireLinewithnew = m.Groups["dim"].Value + " " + m.Groups["var"].Value + " As " + typeName;
                            strRes.Append(entireLinewithnew + "\n");
                            entireLine = new_line;
                            entireLinewithnew = entireLine;
                            UpdateFunctionsToCommentPosition(1, lineNo);
                        }
                        else
                        {
                            // in this case, the variable is a parameter deffinition
                            Regex reParams = new Regex(@"^(.*?)([\( ,])\s*(byref\s+|byval\s+)?(" + originalName + @")\s*(as .*?)?([\) ,])(.*?)$", RegexOptions.IgnoreCase);
                            m = reParams.Match(entireLine);
                            if (m.Success)
                            {
                                entireLinewithnew = m.Groups[1].Value;
                                entireLinewithnew += m.Groups[2].Value;
                                //Below is a fix for taking into account any
                                //byref of byval modifiers when the type is also
                                //declared. Just get them out.
                                if(m.Groups[3] != null)
                                    entireLinewithnew += m.Groups[3].Value;
                                entireLinewithnew += m.Groups[4].Value;
                                entireLinewithnew += " As " + typeName;
                                entireLinewithnew += m.Groups[6].Value;
                                if(m.Groups[7] != null)
                                    entireLinewithnew += m.Groups[7].Value;
                            }
                        }    
                    }
                }
            }
            // Runs on every line, changed or not, so CreateObject calls naming an intrinsic object
            // are rewritten to "= New" even when no declaration on the line changed.
            if(reCreateObject.IsMatch(entireLinewithnew))
            {
                MatchEvaluator myEvaluator = new MatchEvaluator(CreateObjectMatchEvaluator);
                entireLinewithnew = reCreateObject.Replace(entireLinewithnew, myEvaluator);
            }
            entireLinewithnew += "\n";
            strRes.Append(entireLinewithnew);
            lineNo++;     
        }
        return strRes.ToString();
        #endregion
    }
    /// <summary>
    /// The three patterns are tried in order: variable first in the list, variable in the middle
    /// followed by more names, then variable last with anything after it, such as a comment. The
    /// "rest" group of the second pattern keeps its leading comma so the remaining list still reads
    /// as a declaration.
    /// </summary>
    private Match GetMultiVarMatch(string varName, string line)
    {
        // check if variable is in the middle of the dim decl
        string regexline1 = @"^(?<init>\s*(?<dim>dim|private|public)\s)\s*(?<var>" + varName + @"(?<params>\s*\(.*?\))?)\s*,\s*(?<rest>.*?)$";
        Regex reRealMultDim = new Regex(regexline1, RegexOptions.IgnoreCase);
        Match m = reRealMultDim.Match(line);
        if(m.Success)
        {
            return m;
        }
        // check if variable is at the end of the dim decl
        string regexline2 = @"^(?<init>\s*(?<dim>dim|private|public)\s.*?),\s*(?<var>" + varName + @"(?<params>\s*\(.*?\))?)\s*(?<rest>,\s*.*?)$";
        reRealMultDim = new Regex(regexline2, RegexOptions.IgnoreCase);
        m = reRealMultDim.Match(line);
        if(m.Success)
        {
            return m;
        }
        // check if variable is at the end of the line with comment at the end
        string regexline3 = @"^(?<init>\s*(?<dim>dim|private|public)\s.*?),\s*(?<var>" + varName + @"(?<params>\s*\(.*?\))?)(?<rest>.*?)$";
        reRealMultDim = new Regex(regexline3, RegexOptions.IgnoreCase);
        m = reRealMultDim.Match(line);
        if(m.Success)
        {
            return m;
        }
        return null;
    }
    
    /// <summary>
    /// Comments the duplicated functions that are not being used
    /// </summary>
    /// <param name="code">The source code</param>
    /// <returns>The source code with the duplicated functions commented</returns>
    private string CommentDuplicatedFunctions(string code)
    {
        // Called from doTask right after DeclareVariables; it needs the positions adjusted by
        // UpdateFunctionsToCommentPosition to match this code. Sorting lets one cursor walk the
        // lines once; after the last entry lineToComment is -1, which no line number equals.
        if(functionsToComment.Count > 0)
        {
            TextReader reader = new StringReader(code);
            int codeLine = 0;
            StringBuilder newCode = new StringBuilder();
            string entireLine;
            bool commentFunction = false;
            ((ArrayList)functionsToComment).Sort();
            int lineToComment = (int)functionsToComment[0];
            while((entireLine = reader.ReadLine()) != null)
            {
                codeLine++;
                if(codeLine == lineToComment)
                {
                    Match m = reOpenProc.Match(entireLine);
                    if(m.Success)
                    {
                        string kind = Context.Instance().LocManager.LoadString("EWI_1009_KIND_SUBRUTINE");
                        if(m.Groups["kind"].Value.Trim().ToLower().Equals("function"))
                            kind = Context.Instance().LocManager.LoadString("EWI_1009_KIND_FUNCTION");
                        string[] parametersEWI = { kind, m.Groups["name"].Value };
                        newCode.Append("'" + Context.Instance().GetEWIForCode(1009, parametersEWI) + "\n");
                        Context.Instance().Log.Log(Context.Instance().GetEWI(1009), parametersEWI);  
                    }
                    commentFunction = true;
                    functionsToComment.RemoveAt(0);
                    if(functionsToComment.Count > 0)
                    {
                        lineToComment = (int)functionsToComment[0];
                    }
                    else
                    {
                        lineToComment = -1;
                    }
                }
                    
                // Every line from the duplicate header through the next procedure end gets the
                // comment prefix, the end line included.
                if(commentFunction)
                {
                    newCode.Append(INIT_OF_COMMENT);
                    if(reCloseProc.IsMatch(entireLine))
                    {
                        commentFunction = false;
                    }
                }
                newCode.Append(entireLine).Append("\n");
            }
            reader.Close();
            return newCode.ToString();
        }
        return code;
    }
    
    

	/// <summary>
	/// Gets an ArrayList of integers where each number is a line where a variable is declared and the variable
	/// is used in the current scope and its children
	/// For each line where a variable is declared, there should be at least a variable to declared in this line
	/// </sumary>
	/// <returns>An array list of line numbers</returns>
	protected internal virtual ArrayList getChangedVariablesLines()
	{
		// get array list with objects of ChangedVariables
		ArrayList vars = new ArrayList();
		// Locals
		QElement[] localVars = symboltable.CurrentScope.getDescendant(QConstants_Fields.KIND_LOCAL);
		for(int i = 0; i < localVars.Length; i++)
		{
			// get the variable declaration line number if it is a changed variable
			if(localVars[i].getAttribute(NEW_TYPE_ATTR) != null)
			{
				int line = localVars[i].getAttribute(LINE_ATTR, ANY_LINE);
				vars.Add(line);
			}
		}
		// for the parameter case
		QElement[] parametersVars = symboltable.CurrentScope.getDescendant(QConstants_Fields.KIND_PARAMETER);
		for(int i = 0; i < parametersVars.Length; i++)
		{
            if(parametersVars[i].getAttribute(NEW_TYPE_ATTR) != null)
            {
                int line = parametersVars[i].getAttribute(LINE_ATTR, ANY_LINE);
				vars.Add(line);
            }
		}

		return vars;
	}

    /// <summary>
	/// Gets an ArrayList containing QScope objects of changed variables declared in
	/// this specific line
	/// </sumary>
	/// <param name="line">The line where the variable is declared.</param>
	/// <returns>An ArrayList contianing QScope objects of variables declared in this linee</returns>
	protected internal virtual ArrayList getChangedVariablesAtLine(int line)
	{
        ArrayList vars = new ArrayList();

		// get all subrutine's variables
		// Locals
		QElement[] localVars = symboltable.CurrentScope.getDescendant(QConstants_Fields.KIND_LOCAL);
		AddChangedVariablesAtLine(localVars, vars, line);

		// Parameters
		QElement[] parametersVars = symboltable.CurrentScope.getDescendant(QConstants_Fields.KIND_PARAMETER);
		AddChangedVariablesAtLine(parametersVars, vars, line);

		return vars;
	}

	/// <summary>
	/// Bussines logic to add variables at line
	/// </summary>
	/// <param name="variables">list of variables</param>
	/// <param name="list">The variables list</param>
	/// <param name="line">The line of the variables to add, or ANY_LINE for all lines</param>
	protected internal virtual void AddChangedVariablesAtLine(QElement[] variables, ArrayList list, int line)
	{
        for(int i = 0; i < variables.Length; i++)
        {
            QElement variable = variables[i];
            int varLine = variable.getAttribute(LINE_ATTR, ANY_LINE);
            bool isChanged = variable.getAttributeValue(NEW_TYPE_ATTR) != null;
            if((varLine == line || line == ANY_LINE) && isChanged)
            {
                list.Add(variable);
            }
        }
	}
	/// <summary>
	/// process the declaration and finds each variable declared in it
	/// </sumary>
	/// <param name="declaration">The declaration that matches "Dim"</param>
	/// <param name="line">On which line appears the declaration</param>
	private void ProcessDeclaration(string declaration, int line)
	{
		string dimKeyword = null;
		string variableList = null;
		string ws = null;

        Match m = reDim.Match(declaration);
        
		if(m.Success)
		{
			dimKeyword = m.Groups[1].Value;
			variableList = m.Groups[2].Value;
			ws = m.Groups[4].Value;
		}
		else
		{
            m = reConst.Match(declaration);
            if(m.Success)
            {
                dimKeyword = m.Groups[1].Value;
                variableList = m.Groups[2].Value;
                ws = m.Groups[4].Value;            
            }
		}

		// true if the declaration is a constant
		bool isConstant = dimKeyword.ToLower().Equals("const");
		
		if(ws == null)
		{
			ws = "";
		}
		else
		{
			ws = ws.Trim();
		}

		int start = 0;
		variableList = variableList.Trim();
		//Add Variable to Symbol Table
		//Advance to next variable
		this.nextIndex = start;
		string variable = getNextVariable(variableList, start);
		// Stops once nextIndex reaches the end of the trimmed list; an empty list adds nothing.
		// Array bounds are cut off by getNextVariable, so "a(3), b" adds "a" and "b".
		while(variableList.Length > start)
		{
			AddVariable(variable, ws, line, false, false, isConstant);
			start = this.nextIndex;
			variable = this.getNextVariable(variableList, start);
		}
    }//end processDeclaration

    /// <summary>
    /// process the declarations in the procedure parameters
    /// </sumary>
    /// <param name="declaration">list of declarations separated by commas</param>
    /// <param name="line">On which line appears the declaration</param>
    /// <returns>QScope objects describing parameters already inserted into the symbol table</returns>
    private QScope[] processProcedureParameters(string declaration, int line)
	{
	    QScope[] parameters = new QScope[0];
	    SupportClass.Tokenizer tokenizer = new SupportClass.Tokenizer(declaration.Trim(), ",");
	    while(tokenizer.HasMoreTokens())
	    {
			string parameter = tokenizer.NextToken();
			processVariableDeclaration(parameter, line);
		}
        return parameters;
    } // end processProcedureParameters
    
    /// <summary>
    ///Process the declaration of only one variable
    /// </sumary>
    /// <param name="variableDeclaration">source code with only one variable</param>
    /// <param name="line">On which line appears the declaration</param>
    /// <returns></returns>
    private QScope processVariableDeclaration(string variableDeclaration, int line)
    {
        // Tokens split on spaces: an optional ByVal or ByRef, the name, then "as" and a type. A
        // parameter with no type gets an empty type string.
        SupportClass.Tokenizer variable = new SupportClass.Tokenizer(variableDeclaration, " ");
        string byRef = null;
        string name = variable.NextToken().Trim();
        string type = "";
        if(name.ToLower().Equals("byval") || name.ToLower().Equals("byref"))
        {
            byRef = name;
            name = variable.NextToken().Trim();
        }
        if(variable.HasMoreTokens() && variable.NextToken().ToLower().Trim().Equals("as"))
        {
            type = variable.NextToken().Trim();
        }
        QScope variableScope = AddVariable(name, type, line, true, false, false);
        if(byRef != null)
        {
            variableScope.addAttribute("reference", byRef);
        }
        // return the new info about the variable
        return variableScope;
    } // end processVariableDeclaration

	/// <summary>
	/// Creates a new entry in the symbol table
	/// </sumary>
	/// <param name="var">name of the variable</param>
	/// <param name="type">Type of the variable</param>
	/// <param name="line">Line where the variable appears</param>
	/// <param name="isParameter">isParameter</param>
	/// <param name="isGlobal">isGlobal</param>
	/// <param name="isConstant">isConstant</param>
	/// <returns>The Qscope of the new variable</returns>
	private QScope AddVariable(string var, string type, int line, bool isParameter, bool isGlobal, bool isConstant)
	{
		QScope uptoDateScope = symboltable.CurrentScope;
		QScope newVariable = null;

		if(isConstant)
		{
			newVariable = uptoDateScope.addVariable(var.ToLower(), isParameter);
		}
		else
		{
			newVariable = uptoDateScope.addVariable(var.ToLower(), isParameter);
        }

		newVariable.addType(type);
		//Attributes of the variable
		newVariable.addAttribute(LINE_ATTR, line);
		newVariable.addAttribute(ORIGINAL_NAME_ATTR, var);

		return newVariable;
	}

	/// <summary>
	/// This method searches and returns the next variable from a source containing variables separated by comma
	/// </sumary>
	/// <param name="variables">source containing variables separated by comma</param>
	/// <param name="start">Where to begin to search</param>
	/// <returns>The next variable found</returns>
	public virtual string getNextVariable(string variables, int start)
	{
		int variableLookPosition = start;
		int variableStartPosition;
		int variableEndPosition;

		//ignore whitespaces and commas
		while(variableLookPosition < variables.Length && (variables[variableLookPosition] == ' ' || variables[variableLookPosition] == ','))
		{
			variableLookPosition++;
		}
		variableStartPosition = variableLookPosition;
		//Possible array	
		int arrayPos = -1;
		bool beginArray = false;
		for(variableEndPosition = variableStartPosition; variableEndPosition < variables.Length; variableEndPosition++)
		{
			if(!beginArray && variables[variableEndPosition] == ',')//End variable
			{
				break;
			}
			//Continue with array
			if(variables[variableEndPosition] == '(')
			{
				arrayPos = variableEndPosition;
				beginArray = true;
			}

			//End of Array
			else if((beginArray) && (variables[variableEndPosition] == ')'))
			{
				beginArray = false;
			}
		}
		//Not an array
		if(arrayPos < 0)
		{
			arrayPos = variableEndPosition;
		}
		//cut Variable
		String variable = "";
		// With no array, arrayPos equals the end position, which is never past the length, so the
		// substring always succeeds; an empty remainder yields "".
		if(arrayPos <= variables.Length)
		{
			variable = variables.Substring(variableStartPosition, (arrayPos-variableStartPosition));
		}
		//Set position
		this.nextIndex = variableEndPosition;

		return variable.Trim();
	}

    /// <summary>
    /// Gets the variable named varName as a QScope object
    ///
    /// With SubRutines the two-level Asp.Net upgrader need to know whether or
    /// not a variable has been used as a paramater. Need to know more about the
    /// semanthics of the code of upgrader to know whether this is correct or not.
    /// </sumary>
    /// <param name="varName">Name of the variable to get</param>
    /// <returns>The variable (Thus, if its a parameter, LOCAL and PARAMETER)</returns>
    protected internal virtual QScope getVariable(string varName)
    {
        QElement variable = symboltable.CurrentScope.lookupUniqueSymbol(varName.ToLower());
        //Verify that it is not a FUNCTION or PROCEDURE
        if(null != variable && QConstants_Fields.KIND_FUNCTION == variable.Kind && variable.getAttribute(SUBROUTINE_ATTR, false))
        {
            return null;
        }
        return (QScope)variable;
    }
    
    /// <summary>
    /// returns true if the variable is a connection component
    /// </summary>
    private bool isADODBConnection(string connName)
    {
		return true;
    }
  
    /// <summary>
    /// Returns the name the way it was in the source code that was originally given
    /// </sumary>
    /// <param name="element">The element from wich we want the name</param>
    /// <returns></returns>
    private string getOriginalName(QElement element)
    {
        string name = element.getAttribute(ORIGINAL_NAME_ATTR);
        if(name == null)
        {
            name = element.Name;
        }
        return name;
    }
    /// <summary>
    /// Writes the output
    /// </sumary>
    /// <param name="code">The code that is going to be written onto the stream</param>
    /// <param name="output">The output stream object</param>
    private void WriteOutputFile(string code, Stream output)
    {
        StreamWriter sw = new StreamWriter(output, System.Text.Encoding.Default);
        sw.Write(code);
        sw.Close(); 
    }
    
    public string ClassPositionMatchEvaluator(Match m)
	{
		return "\n" + TasksConstants.FormatComment(TasksConstants.CLASS_ORIGINAL) + m.Groups["classname"].Value.Trim();
	}  

	private string ProcessClases(string code, TaskResources tResource)
	{
		string ret = code;
		// Multiline makes ^ match at each line start, so a class runs from a "class Name" line to
		// the first "end class" line after it; the lazy body means classes do not nest.
		string regexClass = @"^(?:\s*class\s+(?<classname>[^\s]+)\s*(?<code>[\d\D]*?)^(\s*end\s+class))";
		Regex reClass = new Regex(regexClass, RegexOptions.IgnoreCase | RegexOptions.Multiline);
		MatchCollection matchedClasses = reClass.Matches(code);
		IEnumerator cm = matchedClasses.GetEnumerator();

		if(matchedClasses.Count > 0)
		{
			while(cm.MoveNext())
			{
				Match m = (Match)cm.Current;
				string className = m.Groups["classname"].Value.Trim();
				string classcode = m.Groups["code"].Value.Trim();
				if(!className.Equals(""))
				{
					writeClassFile(className, preProcessCode(classcode), tResource);
				}
			}
			MatchEvaluator myEvaluator = new MatchEvaluator(ClassPositionMatchEvaluator);
			// Each class body is replaced by a comment holding the class name, after every class
			// has been written to its own file.
			ret = reClass.Replace(code, myEvaluator);
		}
		return ret;
	}

	public string DefaultKeyMatchEvaluator(Match m)
	{
		string procKind = m.Groups["kind"].Value.Trim();
		string accessor = m.Groups["accesor"].Value.Trim();
		string result = "\n" + m.Groups["modifier"].Value.Trim() + " " + procKind +
						(accessor.Equals("") ? "" : " " + accessor) + " " +
						m.Groups["name"].Value.Trim() + "(" + m.Groups["params"].Value.Trim() + ")\n" +
						"Attribute def" + procKind.Substring(0, 1).ToUpper() + procKind.Substring(1).ToLower() + ".VB_UserMemId = 0\r\n" +
						m.Groups["body"].Value.Trim() +
						"\n" + m.Groups["end"].Value.Trim();
		return result;
	}  

	private string preProcessCode(string inCode)
	{
		string ret = inCode;
		// A default Sub, Function or Property is rewritten with an Attribute line marking it as
		// the default member (VB_UserMemId = 0); the end pattern refers back to the matched kind
		// so a Sub ends only at End Sub.
		string[] defaultRegexes = { @"^\s*(?<modifier>(?:private|public)\s+)?default\s+(?<kind>(?:sub|function|property))\s+((?<accesor>get|set)\s+)?(?<name>[^\s\(]*)\s*(?:\((?<params>.*?)\))?(?:\s*as\s+(?<type>.*?))?(?<body>[\d\D]*?)(?<end>^\s*end\s+\k<kind>)" };

		foreach(String regex in defaultRegexes)
		{
   	   	Regex reClass = new Regex(regex, RegexOptions.IgnoreCase | RegexOptions.Multiline);
		MatchCollection matchedClasses = reClass.Matches(ret);
		IEnumerator cm = matchedClasses.GetEnumerator();
			if(matchedClasses.Count > 0)
			{
				MatchEvaluator myEvaluator = new MatchEvaluator(DefaultKeyMatchEvaluator);
				ret = reClass.Replace(ret, myEvaluator);
			}
		}
		return ret;
	}

	private void writeClassFile(string className, string code, TaskResources tResource)
	{
		try {
			string header = Context.Instance().LocManager.LoadString("VB6_CLASS_HEADER").Replace("$ClassName$", "\"" + className + "\"");
			// The class file name keeps the leading backslash from LastIndexOf; if the name has no
			// backslash, LastIndexOf returns -1 and Substring throws, which the catch reports as a
			// file creation failure.
			string classextension = fileName.Substring(fileName.LastIndexOf("\\")) + "_" + TasksConstants.CLASS_SEPARATOR + className + ".vbscript-cls";
			Stream classStream = tResource.TaskIO.getNamedOutputStream("classes", classextension);
			SourceFile sf = Context.Instance().GetSourceFileObject(Context.Instance().GetOriginalFilePath(tResource.TaskIO.getInputURL().LocalPath));
			sf.addClass(className.ToLower(), classextension);

			this.WriteOutputFile(header + "\n" + TasksConstants.FormatComment(TasksConstants.BEGIN_CLASS) + "\n" + code + "\n" + TasksConstants.FormatComment(TasksConstants.END_CLASS), classStream);
		}
		catch(Exception)
		{
			Context.Instance().Message.message("Couldn't create file '" + this.fileName + "_" + TasksConstants.CLASS_SEPARATOR + className + ".vbscript-cls");
		}
	}

	/// <summary>
	///Process option explicit
	/// </sumary>
	/// <param name="code">The source code</param>
	/// <param name="tResource">The task resources</param>
	private void ProcessOptionExplicit(string code, TaskResources tResource)
	{
		string ret = code;
		// Multiline lets Option Explicit be found at the start of any line, not only the first.
		string strOptionExplicit = @"^(\s*option\s+explicit\s?)";

		Regex wOptionExplicit = new Regex(strOptionExplicit, RegexOptions.IgnoreCase | RegexOptions.Multiline);

		if(wOptionExplicit.IsMatch(code))
		{
			SourceFile sf = Context.Instance().GetSourceFileObject(Context.Instance().GetOriginalFilePath(tResource.TaskIO.getInputURL().LocalPath));
			if(sf != null)
			{
				sf.OptionExplicitFound = true;
			}
		}
    }
    #endregion
}
}
