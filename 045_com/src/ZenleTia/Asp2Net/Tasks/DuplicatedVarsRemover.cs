/*
 * Rewrites one converted source file so that each variable is declared only once. doTask runs
 * three passes in a fixed order. CollectOriginalInfo fills the shared symbol table with the
 * Dim/Const names and procedure scopes of the "org-file" input. AnalyzeNewDeclarations scans the
 * converted input, records the declarations made while upgradedScope is current, and marks for
 * deletion later declarations of names already recorded or listed for the open include block,
 * unless the original procedure declares them. RemoveVariable then copies the input, drops the
 * marked lines, rewrites declarations that collected several types and inserts the declarations
 * moved out of include blocks.
 */
using System;
using System.IO;
using System.Collections;
using System.Text.RegularExpressions;
using com.pridalin.freedom.common.migration.apitask;
using com.pridalin.freedom.common.migration.framework.api;
using ZenleTia.Asp2Net.Kernel;
using System.Collections.Generic;

using com.pridalin.freedom.symboltable.qualified.api;
using com.pridalin.freedom.symboltable.qualified;
using com.pridalin.freedom.symboltable.qualified.utils;

namespace ZenleTia.Asp2Net.Tasks
{
	public class DuplicatedVarsRemoverTask : AbstractTask
	{
		private bool				fullDebugOn;

		/// <summary>
		/// reDim and reConst match declarations in the original code, whose groups 1, 2 and 4 are
		/// read as type, variable list and comment. reDimNet matches converted declarations through
		/// the named groups indent, decl, name, params, type and comment.
		/// </summary>
		private Regex reDim;
		private Regex reDimNet;
		/// <summary>
		/// Matches an include-begin tag inside a comment and captures in group file the text up to
		/// the next '|'; reCloseInclude does the same for the end tag, and the two captures are
		/// compared to pair the tags.
		/// </summary>
		private Regex reOpenInclude = new Regex(TasksConstants.FormatComment(@"\s*" + TasksConstants.INCLUDE_BEGIN_TAG_FOR_REGEXP + @"(?<file>[\d\D]*?)\|\s?"), RegexOptions.IgnoreCase);
		private Regex reCloseInclude = new Regex(TasksConstants.FormatComment(@"\s*" + TasksConstants.INCLUDE_END_TAG_FOR_REGEXP + @"(?<file>[\d\D]*?)\|\s?"), RegexOptions.IgnoreCase);
		private Regex reOpenProc;
		private Regex reCloseProc;
		private Regex reConst;

		/// <summary>
		/// Maps a lower-cased variable name to the VariableInfo of its kept declaration;
		/// variableTableIndex maps that declaration's 1-based line number back to the name, so
		/// RemoveVariable can find the record while it copies lines.
		/// </summary>
		private Hashtable variableTable = new Hashtable();
		private Hashtable variableTableIndex = new Hashtable();
		/// <summary>
		/// Holds 1-based line numbers of the converted input to drop. AnalyzeNewDeclarations adds
		/// them in ascending order and each at most once, which RemoveVariable relies on because it
		/// only compares the head of the list.
		/// </summary>
		private ArrayList linesToDelete = new ArrayList();

		private QualifiedSymbolTable symboltable;
		/// <summary>
		/// Built once in the constructor and not reset by doTask. For each processed file it holds
		/// a module with the kept names plus the names moved out of include blocks.
		/// </summary>
		private QualifiedSymbolTable migratedSymbolTable;

		private Hashtable		moduleVarsTable = new Hashtable();
		/// <summary>
		/// Holds newline-separated declarations cut out of include blocks; AnalyzeNewDeclarations
		/// resets it and RemoveVariable inserts it after each line starting with
		/// DECLARATION_BEGIN_MARK.
		/// </summary>
		private string			movedDeclarations = "";

		private string currentFile;
		
		public DuplicatedVarsRemoverTask()
		{
			reDim = new Regex(TasksConstants.DIM_REGEXP, RegexOptions.IgnoreCase);
			reDimNet = new Regex(TasksConstants.DIM_NET_REGEXP, RegexOptions.IgnoreCase);
			reConst = new Regex(TasksConstants.CONST_REGEXP, RegexOptions.IgnoreCase);
			reOpenProc = new Regex(TasksConstants.BEGIN_PROC_REGEXP, RegexOptions.IgnoreCase);
			reCloseProc = new Regex(TasksConstants.END_PROC_REGEXP, RegexOptions.IgnoreCase);

			QMemoryDataStore ds = new QMemoryDataStore();
			migratedSymbolTable = new QualifiedSymbolTable(ds);
		}

		/// <summary>
		/// Implementation of the ITask's doTask
		/// </summary>
		public override void doTask(MigrationSystem mSystem, TaskResources tResources)
		{
			symboltable = tResources.SymbolTable;
			
			string originalPath = tResources.TaskIO.getInputURL().LocalPath;
			string file = Context.Instance().GetOriginalRelativeFilePath(tResources.TaskIO.getInputURL().LocalPath);
			sendEvent(new ProgressTaskEvent(this, Context.Instance().LocManager.LoadString("TASK_INIT_DUPLICITY_REMOVER_DELETE", file)));
			originalPath = Context.Instance().GetOriginalFilePath(originalPath);
			// These tables are cleared for every file because the same instance handles each
			// input; stale line numbers would otherwise delete lines of the next file.
			variableTable.Clear();
			variableTableIndex.Clear();
			linesToDelete.Clear();

			// The order matters: AnalyzeNewDeclarations reopens procedure scopes that
			// CollectOriginalInfo added, and RemoveVariable consumes linesToDelete and the tables
			// filled by AnalyzeNewDeclarations.
			CollectOriginalInfo(mSystem, tResources);
			AnalyzeNewDeclarations(mSystem, tResources);
			RemoveVariable(mSystem, tResources);
		}

		/// <summary>
		/// Loads the whole "org-file" input into a string, registers it as a module of the shared
		/// symbol table and lets collectInfo add its declarations and procedures to it.
		/// </summary>
		public void CollectOriginalInfo(MigrationSystem mSystem, TaskResources tResources)
		{
			symboltable = tResources.SymbolTable;
			fullDebugOn = tResources.RunInfo.debugHigh();
			

			string fileURI = tResources.TaskIO.getInputURL("org-file").LocalPath;
			currentFile = fileURI;
			fileURI = Context.Instance().GetOriginalFilePath(fileURI);
			QScope scope = symboltable.addModule(fileURI, true, true);

			System.IO.Stream		iStream = tResources.TaskIO.getInputStream("org-file");
			string					content = com.pridalin.freedom.util.Utils.loadString(iStream);
			iStream.Close();
			TextReader reader = new System.IO.StringReader(content);

			collectInfo(reader);
			reader.Close();
			symboltable.closeScopes();
		}

		/// <summary>
		/// Walks the converted input line by line while tracking two things: orgScope, the original
		/// procedure scope found by name, and dependencies, the name list of the include block
		/// currently open. The 1-based line numbers it records must match the numbering
		/// RemoveVariable uses when it reads the same input again.
		/// </summary>
		public void AnalyzeNewDeclarations(MigrationSystem mSystem, TaskResources tResources)
		{
			ArrayList				dependencies = null;
			// Maps a lower-cased include file name to the names ModuleVarsInfoTask collected for
			// it; when this is null, include tags are ignored.
			Hashtable				dependenciesList = (Hashtable)Context.Instance().GetMigrationProperty(TasksConstants.PROPERTY_MODULE_DECLARATIONS);
			Stack					includeStack = new Stack();
			
			movedDeclarations = "";
			symboltable = tResources.SymbolTable;
			fullDebugOn = tResources.RunInfo.debugHigh();

			string fileURI = tResources.TaskIO.getInputURL("org-file").LocalPath;
			string processingFileURI = tResources.TaskIO.getInputURL().LocalPath;
			currentFile = processingFileURI;
			processingFileURI = Context.Instance().GetOriginalFilePath(processingFileURI);

			QScope upgradedScope = symboltable.addModule(processingFileURI, true, false);
			QScope migratedScope = migratedSymbolTable.addModule(processingFileURI, true, true);
			QScope orgScope = symboltable.CurrentScope;

			System.IO.StreamReader reader = tResources.TaskIO.getBufferedReader();
			string declaration = null;
			int line = 1;
			try
			{
				while((declaration = reader.ReadLine()) != null)
				{
					Match match = reDimNet.Match(declaration);
					if (match.Success)
					{
						string varName = match.Groups["name"].Value.Trim().ToLower();
						// When the current scope is upgradedScope, the line is kept and recorded
						// through ProcessDotNetDeclaration into migratedScope. Otherwise it is
						// deleted only if the name is already in migratedScope and orgScope lacks
						// it, so locals the original procedure really declared survive.
						if (upgradedScope != symboltable.CurrentScope)
						{
							// FileScope or Proc Scope
							QElement moduleScope = migratedScope.lookupUniqueSymbol(varName);
							if (moduleScope != null)
							{
								QElement orgNameScope = orgScope.lookupUniqueSymbol(varName);
								if (orgNameScope == null)
								{
									// Duplicate of a kept name: drop the line and add its type and
									// bounds to the kept declaration, so RemoveVariable can
									// rewrite that one with a unified type.
									linesToDelete.Add(line);
									VariableInfo varInfo = (VariableInfo)variableTable[varName.ToLower()];
									if (varInfo != null)
									{
										varInfo.AddType(new VariableType(match.Groups["type"].Value, match.Groups["params"].Value));
									} 
								}
							} 
								//variable cames from an included file
							else if (dependencies != null && dependencies.Contains(varName.ToLower())) 
							{
								// The name belongs to the open include block but is not yet in
								// migratedScope. Cut the line, queue its text for the declaration
								// section and add the name to migratedScope, so later copies take
								// the first branch and are only deleted.
								QElement orgNameScope = orgScope.lookupUniqueSymbol(varName);
								if (orgNameScope == null)
								{
									linesToDelete.Add(line);
									movedDeclarations = movedDeclarations + declaration.TrimStart() + "\n";
									migratedScope.addVariable(varName, false);
								}
							}
						} 
						else
						{
							//public members with sentence like: Public start as Integer = 1
							ProcessDotNetDeclaration(match, line, migratedScope);
						}
					}
					else
					{
						match = reOpenProc.Match(declaration);
						if (match.Success)
						{
							string func_name = match.Groups["name"].Value.ToLower();
							QElement[] lookup_res = symboltable.CurrentScope.lookupFunction(func_name, null);
							// Reopens the procedure scope built by CollectOriginalInfo; if the
							// name is not found, orgScope stays as it was and the following lines
							// are checked against it.
							if (lookup_res.Length != 0)
							{
								orgScope = (QScope)lookup_res[0];
								symboltable.openScope((QScope)lookup_res[0]);
							}
						} 
						else if (reCloseProc.IsMatch(declaration))
						{
							// Only a procedure scope is closed, so an end line seen while orgScope
							// is not a function changes nothing.
							if (orgScope != null && orgScope.Kind == QKind.ID_KIND_FUNCTION_SYMBOL)
							{
								symboltable.closeScope(orgScope);
								orgScope = symboltable.CurrentScope;
							}
						} 
						else if (reOpenInclude.IsMatch(declaration))
						{
							//Opens an include and push it into Stack
							if (dependenciesList != null)
							{
								// Switches dependencies to the list of the newly opened include; a
								// file without an entry gives null, which turns off include
								// handling until another include opens.
								match = reOpenInclude.Match(declaration);
								string includeFileName = match.Groups["file"].Value.ToLower();
								dependencies = (ArrayList)dependenciesList[includeFileName];
								includeStack.Push(includeFileName);
							}
						} 
						else if (reCloseInclude.IsMatch(declaration))
						{
							//Closes an include and pop it from Stack
							if (includeStack.Count > 0)
							{
								match = reCloseInclude.Match(declaration);
								string includeFileName = match.Groups["file"].Value.ToLower();
								// Pops only when the end tag names the include on top of the
								// stack, so a mismatched end tag is ignored.
								if (includeStack.Peek().ToString().Equals(includeFileName))
								{
									includeStack.Pop();
								}
							}
							// dependencies is reset only once no include remains open.
							if (includeStack.Count == 0)
							{
								dependencies = null;	
							}
						}
					}
					// Counts every physical line from 1, matching the numbering RemoveVariable
					// uses.
					line++;
				}
			} 
			catch (Exception)
			{
			}
			reader.Close();
			symboltable.closeScopes();
			migratedSymbolTable.closeScopes();
		}

		/// <summary>
		/// Copies the converted input to "target-file", skipping the marked lines and rewriting or
		/// extending the others.
		/// </summary>
		public void RemoveVariable(MigrationSystem mSystem, TaskResources tResources)
		{
			System.IO.StreamReader reader = tResources.TaskIO.getBufferedReader();				
			System.IO.StreamWriter writer = tResources.TaskIO.getBufferedWriter("target-file");
			string line = null;
			int lineNum = 1;
			try
			{
				while((line = reader.ReadLine()) != null)
				{
					// linesToDelete is sorted ascending, so only its head needs checking; it is
					// consumed as the matching lines pass.
					if (linesToDelete.Count > 0 && (int)linesToDelete[0] == lineNum)
					{
						linesToDelete.RemoveAt(0);
					}
					else
					{
						string varName = (string)variableTableIndex[lineNum];
						if (varName != null)
						{
							VariableInfo varInfo = (VariableInfo)variableTable[varName];
							if (varInfo != null)
							{
								// A declaration is rewritten only if AnalyzeNewDeclarations added
								// a type that differs from its own by VariableType.Equals.
								if (varInfo.Types.Count > 1)
								{
									line = varInfo.GetUnifiedDeclaration();
								}
							}
						}
						// The moved include declarations go after every line that starts with the
						// declaration mark, one per line.
						if (line.StartsWith(TasksConstants.DECLARATION_BEGIN_MARK) && movedDeclarations.Trim().Length > 0)
						{
							line = line + "\n" + movedDeclarations.TrimEnd();
						}
						// Every line is ended with '\n', whatever line ending the input used.
						writer.Write(line + "\n");
					}
					lineNum++;
				}
			} 
			catch (Exception)
			{
			}

			reader.Close();
			writer.Close();
		}

		/// <summary>
		/// Declares each Dim or Const name of the original code in the scope in effect. It adds and
		/// opens a function scope at each procedure start and returns to the current scope at its
		/// end; AnalyzeNewDeclarations later looks these function scopes up by name.
		/// </summary>
		private void collectInfo(TextReader reader)
		{
			QScope orgScope = symboltable.CurrentScope;

			string declaration = null;
			int line = 1;
			while((declaration = reader.ReadLine()) != null)
			{
				if (reDim.IsMatch(declaration))
				{
					ProcessDeclaration(declaration, line, orgScope);
				}
				else if (reConst.IsMatch(declaration))
				{
					ProcessDeclaration(declaration, line, orgScope);
				}
				else
				{
					Match match = reOpenProc.Match(declaration);
					if (match.Success)
					{
						string func_name = match.Groups["name"].Value.ToLower();
						orgScope = symboltable.CurrentScope.addFunction(func_name, false);
						symboltable.openScope(orgScope);
					} 
					else if (reCloseProc.IsMatch(declaration))
					{
						if (orgScope != null && orgScope.Kind == QKind.ID_KIND_FUNCTION_SYMBOL)
						{
							symboltable.closeScope(orgScope);
							orgScope = symboltable.CurrentScope;
						}
					}
				}
				line++;
			}
		}

		
		/// <summary>
		/// Records a kept declaration under its lower-cased name and its line, and declares the
		/// name in the given scope, which is migratedScope, where later duplicates are looked up.
		/// Hashtable.Add throws if the name or the line is already present.
		/// </summary>
		private void ProcessDotNetDeclaration(Match match, int line, QScope scope)
		{ 
			string indent = match.Groups["indent"].Value;
			string declaration = match.Groups["decl"].Value;
			string name = match.Groups["name"].Value;
			string dim = match.Groups["params"].Value;
			string type = match.Groups["type"].Value;
			string comment = match.Groups["comment"].Value;
			
			VariableInfo varInfo = new VariableInfo(indent, declaration, name, comment, line, new VariableType(type, dim)); 
			variableTable.Add(name.ToLower(), varInfo);
			variableTableIndex.Add(line, name.ToLower());
			
			addVariable(name.ToLower(), type, line, scope);
		}

		/// <summary>
		/// Splits the variable list of a Dim or Const line and declares each name in scope; callers
		/// only pass lines one of the two regexes matches, otherwise variables stays null. For the
		/// list "a,b", the first name is "a" and varPtr becomes 2, the next is "b" and varPtr
		/// becomes 4, which ends the loop at length 3. Array bounds stay in the name, so "b(3)" is
		/// declared as "b(3)".
		/// </summary>
		private void ProcessDeclaration(string declaration, int line, QScope scope)
		{
			string type = null;
			string variables = null;
			string comment = null;
			Match match = reDim.Match(declaration);
			if (match.Success)
			{
				type = match.Groups[1].Value;
				variables = match.Groups[2].Value;
				comment = match.Groups[4].Value;
			}
			else 
			{
				match = reConst.Match(declaration);
				if (match.Success)
				{
					type = match.Groups[1].Value;
					variables = match.Groups[2].Value;
					comment = match.Groups[4].Value;
				}
			}
			if (comment == null)
			{
				comment = "";
			}
			else
			{
				comment = comment.Trim();
			}
				
			int varPtr = 0;
			variables = variables.Trim();
			string varName = getNextVariable(variables, varPtr);
				
			while (variables.Length > varPtr)
			{
				addVariable(varName.ToLower(), comment, line, scope);
				varPtr += varName.Length + 1;
				varName = getNextVariable(variables, varPtr);
			}
		}


		/// <summary>
		/// Declares var in scope and returns the resulting symbol; type and line are not used.
		/// </summary>
		private QScope addVariable(string var, string type, int line, QScope scope)
		{
			
			// Process variable.
			QScope symbol = null;

			symbol = scope.addVariable(var, false);
			
			return symbol;
		}
		
		/// <summary>
		/// Returns the trimmed entry of a comma-separated list at start, after skipping leading
		/// spaces and commas. Commas inside parentheses stay in the entry, so "x(1,2), y" from 0
		/// gives "x(1,2)". A start at or past the end gives an empty string. A single flag tracks
		/// parentheses, so the first ')' closes the array part.
		/// </summary>
		public virtual string getNextVariable(string variables, int start)
		{
			// Deal with tabs between variable names.
			int nextVarStart = start;
			for (; nextVarStart < variables.Length &&
				(variables[nextVarStart] == ' ' || variables[nextVarStart] == ','); nextVarStart++);
			// Deal with array definitions.
			int nextVarEnd = nextVarStart;
			bool inArrayDefinition = false;
			for (; nextVarEnd < variables.Length; nextVarEnd++)
			{
				if (!inArrayDefinition && variables[nextVarEnd] == ',')
					// End of variable definition.
					break;
				else if (variables[nextVarEnd] == '(')
					inArrayDefinition = true;
				else if (inArrayDefinition && variables[nextVarEnd] == ')')
					inArrayDefinition = false;
			}
			// Return variable name.
			string varName = "";
			if (nextVarEnd <= variables.Length)
				varName = variables.Substring(nextVarStart, nextVarEnd - nextVarStart);
			return varName.Trim();
		}


		/// <summary>
		/// Looks the lower-cased name up in the symbol table's current scope and casts the result
		/// to QScope.
		/// </summary>
		protected internal virtual QScope getVariable(string varName)
		{
			return (QScope)symboltable.CurrentScope.lookupUniqueSymbol(varName.ToLower());
		}

	}

	/// <summary>
	/// Holds the parts of one kept .NET declaration plus every distinct type later seen for the
	/// same name, from which GetUnifiedDeclaration rebuilds the line.
	/// </summary>
	internal class VariableInfo 
	{
		/// <summary>
		/// Lower-case names treated as scalar; "object" is included so the Object start value of
		/// GetUnifiedType counts as scalar and can be replaced by a dotted type.
		/// </summary>
		static readonly ArrayList SCALAR_TYPES = new ArrayList(new string[]{"object", "string", "byte", "short", "integer", "long", "double"});
		private ArrayList			types = new ArrayList();

		private string				indentation;
		private string				declaration;
		private string				name;
		private string				comment;

		private string Indentation
		{
			get {return indentation;}
		}
		public string Declaration
		{
			get {return declaration;}
		}
		public string Name
		{
			get {return name;}
		}
		public string Comment
		{
			get {return comment;}
		}
		public ArrayList Types
		{
			get {return types;}
		}


		public VariableInfo(string indentation, string declaration, string name, string comment, int line, VariableType type)
		{
			this.indentation	= indentation;
			this.declaration	= declaration;
			this.name			= name;
			this.comment		= comment;
			
			types.Add(type);
		}

		/// <summary>
		/// ArrayList.Contains uses VariableType.Equals, so a type differing only in the case of its
		/// name is not added again.
		/// </summary>
		public void AddType(VariableType type)
		{
			if (!types.Contains(type))
			{
				types.Add(type);
			}
		}

		/// <summary>
		/// Concatenates the parts, appending the comment right after the type name: indentation "
		/// ", declaration "Dim", name "x", no bounds and type System.Data.DataSet give "  Dim x As
		/// System.Data.DataSet" followed by the comment.
		/// </summary>
		public string GetUnifiedDeclaration()
		{
			VariableType type = GetUnifiedType();
			return indentation + declaration + " " + name + type.ArrayDimensions + " As " + type.Name + comment;
		}

		/// <summary>
		/// Starts from Object and adopts the first type whose name contains a dot after its first
		/// character; scalar types are never adopted, so Integer and String unify to Object. A
		/// chosen dotted type is not scalar, so later ones are ignored: [Integer,
		/// System.Data.DataSet, A.B] gives System.Data.DataSet. A type whose bounds contain a comma
		/// after the first character, such as "(,)", forces Object and stops the scan.
		/// </summary>
		private VariableType GetUnifiedType()
		{
			VariableType resultType = new VariableType("Object", "");
 
			//basically Object if no others available
			foreach(VariableType varType in types)
			{
				//cannot downcast if arrays dimensions are different
				if (varType.ArrayDimensions.IndexOf(",") > 0)
				{
					resultType = new VariableType("Object", "");
					break;
				}

				//if scalar types provided, downcast to the most complex complex-type
				if (IsScalar(resultType.Name) && IsComplex(varType.Name))
				{
					resultType = varType;
				}
			}

			return resultType;
		}

		private bool IsScalar(string typeName)
		{
			return SCALAR_TYPES.Contains(typeName.ToLower());
		}

		private bool IsComplex(string typeName)
		{
			return typeName.IndexOf(".") > 0;
		}
	}

	/// <summary>
	/// Holds the type name and array-bounds text of a declaration, compared by value.
	/// </summary>
	internal class VariableType
	{
		private string		arrayDim;
		private string		name;


		public string ArrayDimensions
		{
			get {return arrayDim;}
		}
		public string Name
		{
			get {return name;}
		}

		public VariableType(string name, string dim)
		{
			this.name		= name;
			this.arrayDim	= dim;
		}

		/// <summary>
		/// Two types are equal when their bounds are both null or equal by case-sensitive
		/// comparison, and their names are both null or equal ignoring case; any other object falls
		/// back to reference equality.
		/// </summary>
		public override bool Equals(object obj)
		{
			if (obj is VariableType)
			{
				VariableType objType = (VariableType)obj;
				
				bool arrayEquals = (arrayDim == null && objType.arrayDim == null) ||
									(arrayDim != null && objType.arrayDim != null);
				if (arrayEquals && arrayDim != null)
				{
					arrayEquals = arrayDim.Equals(objType.arrayDim);
				}

				bool nameEquals = (name == null && objType.name == null) ||
									(name != null && objType.name != null);
				if (nameEquals && name != null)
				{
					nameEquals = name.ToLower().Equals(objType.name.ToLower());
				}
				
				return arrayEquals && nameEquals;
			}
			return base.Equals(obj);
		}

		/// <summary>
		/// Keeps Object's reference-based hash, so equal instances can hash differently; the shown
		/// code compares them only through ArrayList.Contains, which uses Equals.
		/// </summary>
		public override int GetHashCode()
		{
			return base.GetHashCode();
		}
	}

}
