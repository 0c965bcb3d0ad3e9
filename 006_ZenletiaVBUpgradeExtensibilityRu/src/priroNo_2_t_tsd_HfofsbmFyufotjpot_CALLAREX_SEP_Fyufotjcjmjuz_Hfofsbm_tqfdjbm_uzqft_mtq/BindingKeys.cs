using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.ExtensibilityRules.priroNo_2_t_tsd_HfofsbmFyufotjpot_CALLAREX_SEP_Fyufotjcjmjuz_Hfofsbm_tqfdjbm_uzqft_mtq {
/// <summary>
/// Each field holds the atom that SymbolTable.getSymbol returns for its exact string, and these
/// initializers run once, in the order written, when the class is first touched. The symbol text is
/// the string passed to getSymbol, not the C# field name; for example ColIndex is "col-index" and
/// IsCmdDeclared is "cmd-declared?". So when matching a rule, go by that string, and keep the
/// leading colon, the ampersands and the asterisks exactly as they stand. The fields are static and
/// not readonly, so assigning one from anywhere changes the key that every user of the class sees
/// from then on. Serializable affects only instances, and an instance carries no fields because
/// everything here is static, so the empty constructor builds an object with no state.
/// </summary>
[System.Serializable]
public class BindingKeys {
/// <summary>
	/// (declare-symbol :=)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
	/// <summary>
	/// (declare-symbol :for-each)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-each");
	/// <summary>
	/// (declare-symbol ->rs)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->rs");
	/// <summary>
	/// (declare-symbol st1)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom St1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st1");
	/// <summary>
	/// (declare-symbol callxoperator)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallxOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	/// <summary>
	/// (declare-symbol &dim-list)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimListTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-list");
	/// <summary>
	/// (declare-symbol rdo-type)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RdoType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rdo-type");
	/// <summary>
	/// (declare-symbol get-rs-name)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-rs-name");
	/// <summary>
	/// (declare-symbol to-res)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("to-res");
	/// <summary>
	/// (declare-symbol sch)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
	/// <summary>
	/// (declare-symbol s1)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
	/// <summary>
	/// (declare-symbol generate-new-name)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateNewName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
	/// <summary>
	/// (declare-symbol else)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
	/// <summary>
	/// (declare-symbol &do)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&do");
	/// <summary>
	/// (declare-symbol &&rdo-recordset-loop)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RdoRecordsetLoop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&rdo-recordset-loop");
	/// <summary>
	/// (declare-symbol &param-list)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
	/// <summary>
	/// (declare-symbol st2)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom St2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st2");
	/// <summary>
	/// (declare-symbol remove-log)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveLog = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-log");
	/// <summary>
	/// (declare-symbol adap-name)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdapName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("adap-name");
	/// <summary>
	/// (declare-symbol out-loop1)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutLoop1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("out-loop1");
	/// <summary>
	/// (declare-symbol :do-while)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoWhileKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-while");
	/// <summary>
	/// (declare-symbol :while)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WhileKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":while");
	/// <summary>
	/// (declare-symbol expr)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
	/// <summary>
	/// (declare-symbol &exit-do)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDoTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-do");
	/// <summary>
	/// (declare-symbol &seq)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seq");
	/// <summary>
	/// (declare-symbol s2)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
	/// <summary>
	/// (declare-symbol statements)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statements");
	/// <summary>
	/// (declare-symbol col-index)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col-index");
	/// <summary>
	/// (declare-symbol notify-declared-var)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotifyDeclaredVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("notify-declared-var");
	/// <summary>
	/// (declare-symbol *generate-csharp*)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
	/// <summary>
	/// (declare-symbol &type)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
	/// <summary>
	/// (declare-symbol anything)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Anything = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("anything");
	/// <summary>
	/// (declare-symbol &id)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
	/// <summary>
	/// (declare-symbol prop)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
	/// <summary>
	/// (declare-symbol :valinarray)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
	/// <summary>
	/// (declare-symbol eval)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
	/// <summary>
	/// (declare-symbol original-structure)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
	/// <summary>
	/// (declare-symbol :constructor)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	/// <summary>
	/// (declare-symbol string-append)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
	/// <summary>
	/// (declare-symbol statement)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
	/// <summary>
	/// (declare-symbol ^)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
	/// <summary>
	/// (declare-symbol use-of-record-set)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseOfRecordSet = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-of-record-set");
	/// <summary>
	/// (declare-symbol &type-dot)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
	/// <summary>
	/// (declare-symbol &&rdo-data-reader)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RdoDataReader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&rdo-data-reader");
	/// <summary>
	/// (declare-symbol &call)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
	/// <summary>
	/// (declare-symbol x)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	/// <summary>
	/// (declare-symbol vb-statement)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-statement");
	/// <summary>
	/// (declare-symbol :call)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
	/// <summary>
	/// (declare-symbol change-rdocolumns)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeRdoColumns = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-rdocolumns");
	/// <summary>
	/// (declare-symbol loop-stat)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoopStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("loop-stat");
	/// <summary>
	/// (declare-symbol vb-rdo-loop)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbRdoLoop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-rdo-loop");
	/// <summary>
	/// (declare-symbol &&ado-recordset-loop)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdoRecordsetLoop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&ado-recordset-loop");
	/// <summary>
	/// (declare-symbol :for-elem)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElemKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":for-elem");
	/// <summary>
	/// (declare-symbol &object)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
	/// <summary>
	/// (declare-symbol :do-until)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoUntilKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do-until");
	/// <summary>
	/// (declare-symbol &not)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&not");
	/// <summary>
	/// (declare-symbol :do)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":do");
	/// <summary>
	/// (declare-symbol get-complete-name)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
	/// <summary>
	/// (declare-symbol rs-complete-type-name)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsCompleteTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-complete-type-name");
	/// <summary>
	/// (declare-symbol &exit-for)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitForTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-for");
	/// <summary>
	/// (declare-symbol &exit-do->&exit-for)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDoToExitFor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-do->&exit-for");
	/// <summary>
	/// (declare-symbol :upgrade-todo)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
	/// <summary>
	/// (declare-symbol :nop)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
	/// <summary>
	/// (declare-symbol data-reader?)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDataReader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-reader?");
	/// <summary>
	/// (declare-symbol change-ado-fields)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeAdoFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-ado-fields");
	/// <summary>
	/// (declare-symbol row-index)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("row-index");
	/// <summary>
	/// (declare-symbol :dot-with)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot-with");
	/// <summary>
	/// (declare-symbol is-ado-row-access?)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAdoRowAccess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ado-row-access?");
	/// <summary>
	/// (declare-symbol col-name)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col-name");
	/// <summary>
	/// (declare-symbol row-name)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("row-name");
	/// <summary>
	/// (declare-symbol change-ado-result-set-fields)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeAdoResultSetFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-ado-result-set-fields");
	/// <summary>
	/// (declare-symbol val)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
	/// <summary>
	/// (declare-symbol set-in-datareader-pattern)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetInDataReaderPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-in-datareader-pattern");
	/// <summary>
	/// (declare-symbol in-datareader-pattern?)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInDataReaderPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("in-datareader-pattern?");
	/// <summary>
	/// (declare-symbol loop-type)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoopType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("loop-type");
	/// <summary>
	/// (declare-symbol loop-stat2)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoopStat2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("loop-stat2");
	/// <summary>
	/// (declare-symbol loop-stat1)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LoopStat1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("loop-stat1");
	/// <summary>
	/// (declare-symbol vb-ado-loop)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAdoLoop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-ado-loop");
	/// <summary>
	/// (declare-symbol &&ado-recordset-execute-assignment)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdoRecordsetExecuteAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&ado-recordset-execute-assignment");
	/// <summary>
	/// (declare-symbol :funcall)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
	/// <summary>
	/// (declare-symbol :id)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
	/// <summary>
	/// (declare-symbol :dot)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
	/// <summary>
	/// (declare-symbol :param)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
	/// <summary>
	/// (declare-symbol :new)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
	/// <summary>
	/// (declare-symbol :def)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
	/// <summary>
	/// (declare-symbol cmd->)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CmdArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmd->");
	/// <summary>
	/// (declare-symbol rs->)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs->");
	/// <summary>
	/// (declare-symbol ->res)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
	/// <summary>
	/// (declare-symbol rs)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs");
	/// <summary>
	/// (declare-symbol vb-ado-execute)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAdoExecute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-ado-execute");
	/// <summary>
	/// (declare-symbol &&ado-data-reader)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdoDataReader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&&ado-data-reader");
	/// <summary>
	/// (declare-symbol &dot)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
	/// <summary>
	/// (declare-symbol &set)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
	/// <summary>
	/// (declare-symbol process-embedded-stats)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessEmbeddedStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-embedded-stats");
	/// <summary>
	/// (declare-symbol :seq)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
	/// <summary>
	/// (declare-symbol equal?)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
	/// <summary>
	/// (declare-symbol append-segment)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
	/// <summary>
	/// (declare-symbol use-of-record-set-fields)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseOfRecordSetFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-of-record-set-fields");
	/// <summary>
	/// (declare-symbol *format-expression*)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*format-expression*");
	/// <summary>
	/// (declare-symbol get-expr)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetExpr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-expr");
	/// <summary>
	/// (declare-symbol logm-datareader-pattern)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmDataReaderPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-datareader-pattern");
	/// <summary>
	/// (declare-symbol log-&-get-ewi)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
	/// <summary>
	/// (declare-symbol ewi)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ewi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi");
	/// <summary>
	/// (declare-symbol get-type)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
	/// <summary>
	/// (declare-symbol cmd-type)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CmdType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmd-type");
	/// <summary>
	/// (declare-symbol *symbol-table*)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
	/// <summary>
	/// (declare-symbol d1)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");
	/// <summary>
	/// (declare-symbol d2)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom D2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");
	/// <summary>
	/// (declare-symbol &dim)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimTag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim");
	/// <summary>
	/// (declare-symbol code)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
	/// <summary>
	/// (declare-symbol cmd-name)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CmdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmd-name");
	/// <summary>
	/// (declare-symbol cmd-declared?)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCmdDeclared = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmd-declared?");
	/// <summary>
	/// (declare-symbol get-str)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str");
	/// <summary>
	/// (declare-symbol rs-type)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-type");
	/// <summary>
	/// (declare-symbol loop)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Loop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("loop");
	/// <summary>
	/// (declare-symbol out-loop2)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutLoop2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("out-loop2");
	/// <summary>
	/// (declare-symbol cmd)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cmd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cmd");
	/// <summary>
	/// (declare-symbol rs-name)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RsName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-name");
	/// <summary>
	/// (declare-symbol segment)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	/// <summary>
	/// (declare-symbol functor)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
	/// <summary>
	/// (declare-symbol rest)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
	/// <summary>
	/// (declare-symbol map-segment)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
	/// <summary>
	/// (declare-symbol new-rest)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
	/// <summary>
	/// (declare-symbol result)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
	/// <summary>
	/// (declare-symbol eval-depth-first)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// (declare-symbol *deff-identation*)
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
/// <summary>
	/// The constructor of the class BindingKeys.
	/// </summary>
	public BindingKeys() {
}
}
}
