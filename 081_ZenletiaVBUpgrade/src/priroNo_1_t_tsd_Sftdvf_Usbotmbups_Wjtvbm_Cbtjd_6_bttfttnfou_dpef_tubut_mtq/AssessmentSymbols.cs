/*
 * Holds a fixed set of symbol atoms for the VB assessment code, one public static field per name,
 * so other code can compare against or build s-expressions without looking names up each time.
 * Each field is set by passing a literal string to SymbolTable.getSymbol, and C# runs these
 * initializers in the order they appear, as part of the type's one-time static initialization.
 * There are no instance members, so every caller reads the same shared atoms through the type
 * name. If any getSymbol call throws during that initialization, the runtime wraps it in a
 * TypeInitializationException, and every later use of the type fails the same way.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_bttfttnfou_dpef_tubut_mtq
{
	/// <summary>
	/// Marks the type serializable, but static fields are never part of an instance's serialized
	/// state, so a serialized AssessmentSymbols carries no symbols with it.
	/// </summary>
	[System.Serializable()  ]
	public class AssessmentSymbols
 {
		/// <summary>
		/// An instance has no state of its own, so creating one gives no access to anything the
		/// static fields do not already provide.
		/// </summary>
		public AssessmentSymbols() {}
		/// <summary>
		/// The field name and the string passed to getSymbol are independent: renaming a field only
		/// changes the C# identifier, while editing the string changes which symbol the field
		/// holds.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbAssessment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-assessment") ;
		/// <summary>
		/// The "&gt;&gt;" prefix is part of the key string, so the atom is looked up under
		/// "&gt;&gt;code-stats" and not under "code-stats".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeStats=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>code-stats") ;
		/// <summary>
		/// The key is the short form "expr", so code that looks for the full word "expression" will
		/// not find this atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr") ;
		/// <summary>
		/// Its key "checksyntaxcontext" is a separate entry from SyntaxContext's "syntaxcontext"
		/// further down, even though one string contains the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckSyntaxContext=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checksyntaxcontext") ;
		/// <summary>
		/// Its key "paramcompletename" is a different string from ParameterCompleteName's
		/// "parametercompletename", so the two fields almost certainly hold different atoms and
		/// cannot stand in for each other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamCompleteName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("paramcompletename") ;
		/// <summary>
		/// The key is the one-letter string "p", which is distinct from the "params" key of Params
		/// below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamId=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("paramid") ;
		/// <summary>
		/// Its key "function" is a separate string from FunctionName's "functionname", so the two
		/// fields are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Function=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncCompleteName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("funccompletename") ;
		/// <summary>
		/// Like the neighbouring add and check entries, the key is written all in lowercase, with
		/// no hyphens between words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CheckParameterUsageStats=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checkparameterusagestats") ;
		/// <summary>
		/// Its key "statementtype" is not the same as StatementCountType's "statementcounttype" or
		/// StatsStatementTypes' "statstatementtypes".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementType=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statementtype") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementCompleteName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elementcompletename") ;
		/// <summary>
		/// Its key is "prevval", while PreviousValue further down uses "prevvalue"; because the
		/// strings differ, the two fields can refer to different atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrevVal=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prevval") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddElementDeclarationStats=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addelementdeclarationstats") ;
		/// <summary>
		/// Its key "completename" is only the shared suffix of the other complete-name keys in this
		/// class; each of those is looked up under its own longer string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("completename") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddVbaAssessmentMapAccessStats=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addvbaassessmentmapaccessstats") ;
		/// <summary>
		/// The option symbols from here through OptionPrivateModule all carry a leading "&amp;" in
		/// their keys, and that character is part of every name passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefType=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&deftype") ;
		/// <summary>
		/// Base 0 and base 1 have separate keys that differ only in their final digit:
		/// "&amp;option-base-0" here and "&amp;option-base-1" on the next line.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionBaseZero=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-base-0") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionBaseOne=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-base-1") ;
		/// <summary>
		/// The three comparison options are keyed "&amp;option-cmp-database", "&amp;option-cmp-bin"
		/// and "&amp;option-cmp-txt"; the last two are abbreviated, so code looking for "binary" or
		/// "text" spelled out will not match them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionCmpDatabase=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-cmp-database") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionCmpBinary=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-cmp-bin") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionCmpText=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-cmp-txt") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionStrict=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-strict") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionExplicit=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-explicit") ;
		/// <summary>
		/// The key is the abbreviated "&amp;option-priv-mod", not a spelled-out form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionPrivateModule=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&option-priv-mod") ;
		/// <summary>
		/// The two conditional-compilation keys both start with "&amp;cc-": "&amp;cc-const" here
		/// and "&amp;cc-if" next, which is separate from the plain "&amp;if" of If below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionalConst=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&cc-const") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConditionalIf=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&cc-if") ;
		/// <summary>
		/// The three property keys differ only in their suffix, "&amp;prop-let", "&amp;prop-set"
		/// and "&amp;prop-get", and "&amp;prop-set" is a different string from SetStatement's
		/// "&amp;set".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyLet=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-let") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertySet=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-set") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyGet=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&prop-get") ;
		/// <summary>
		/// The exit keys ("&amp;exit-property", "&amp;exit-sub", "&amp;exit-function",
		/// "&amp;exit-do", "&amp;exit-for") are each separate from the plain "&amp;for" and
		/// "&amp;do" keys below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitProperty=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-property") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Switch=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&switch") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom If=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&if") ;
		/// <summary>
		/// "&amp;resume-next" and "&amp;resume" are two distinct keys, so a lookup of one never
		/// yields the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResumeNext=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&resume-next") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Resume=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&resume") ;
		/// <summary>
		/// The key is "&amp;on-error-goto", a separate string from Goto's plain "&amp;goto" on the
		/// next line.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OnErrorGoto=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&on-error-goto") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Goto=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&goto") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Return=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&return") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gosub=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&gosub") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stop=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&stop") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitSub=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-sub") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFunction=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-function") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitDo=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-do") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExitFor=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&exit-for") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom For=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&for") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom While=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&while") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Do=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&do") ;
		/// <summary>
		/// From here through Close, each field holds the atom for a "&amp;" key named after one
		/// statement keyword; some field names differ from their key, as FilePut and FileGet use
		/// "&amp;put" and "&amp;get".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Scale=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&scale") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pset=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&pset") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Line=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&line") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Circle=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&circle") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom With=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&with") ;
		/// <summary>
		/// Its key "&amp;put" keeps the "&amp;", so it is a different symbol from PutSymbol's "put"
		/// further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FilePut=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&put") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seek=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&seek") ;
		/// <summary>
		/// The "=" at the end of "&amp;midb=" is part of the key, so the same name without it would
		/// be a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MidbAssign=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&midb=") ;
		/// <summary>
		/// "&amp;set-time" and "&amp;set-date" are distinct from each other and from SetStatement's
		/// plain "&amp;set".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetTime=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set-time") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetDate=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set-date") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Erase=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&erase") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Move=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&move") ;
		/// <summary>
		/// The field is named RenameStatement but its key is "&amp;name", which is a separate
		/// string from NameSymbol's "name" with no ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RenameStatement=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&name") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Write=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&write") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Unlock=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unlock") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Lock=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&lock") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Width=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&width") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Input=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&input") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assert=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&assert") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Print=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&print") ;
		/// <summary>
		/// Its key "&amp;get" is distinct from GetSymbol's "get", whose string has no leading
		/// "&amp;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileGet=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&get") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom End=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&end") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Close=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&close") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetStatement=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set") ;
		/// <summary>
		/// The key is "&amp;=", two characters with no letters, and it is separate from
		/// MidbAssign's "&amp;midb=".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOperator=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=") ;
		/// <summary>
		/// From here on, most keys have no "&amp;" prefix. This one, "stat", differs from the
		/// longer StatValue "statval" and StatName "statname" keys.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CountStatement=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("countstatement") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Symbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("symbol") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLocalFullyQualifiedName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getlocalfullyqualifiedname") ;
		/// <summary>
		/// The key is "hash-structure" with a hyphen, unlike most of the run-together lowercase
		/// keys around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashStructure=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash-structure") ;
		/// <summary>
		/// The key is the single letter "k", so the field name KeyName has no counterpart in the
		/// string itself.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeyName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("k") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutHash=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("puthash") ;
		/// <summary>
		/// The two slot keys are "s0" and "s1", which differ from SequenceSymbol's one-letter "s"
		/// near the end of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstSlot=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondSlot=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatValue=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statval") ;
		/// <summary>
		/// TypeName and ValueName are keyed by the single letters "t" and "v"; the longer words in
		/// the field names do not appear in the lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("v") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapHash=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("maphash") ;
		/// <summary>
		/// The key is "makehash-equal", with a hyphen only before "equal", so other spellings of
		/// the same words name a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeHashEqual=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("makehash-equal") ;
		/// <summary>
		/// The key is the short "res", separate from ResultSymbol's "result" further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStats=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getstats") ;
		/// <summary>
		/// The trailing "?" belongs to the key "support-typing-assessment?", as it does for the
		/// other question-mark keys in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SupportTypingAssessment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("support-typing-assessment?") ;
		/// <summary>
		/// The key is the one-character string "+".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statname") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Count=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("count") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncStatCounter=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("incstatcounter") ;
		/// <summary>
		/// Its key "functionname" is a separate string from Function's "function" near the top.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functionname") ;
		/// <summary>
		/// "append-segment", "cons-segment", "map-segment" and the bare "segment" are four distinct
		/// keys, each looked up under its own string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Context=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("context") ;
		/// <summary>
		/// StatsType and StatsValue use "statstype" and "statsvalue", which differ from
		/// StatisticType's "statistictype" and StatValue's "statval".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatsType=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statstype") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatsValue=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statsvalue") ;
		/// <summary>
		/// Its key "parametercompletename" is the long form; ParamCompleteName near the top holds
		/// the short form "paramcompletename".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParameterCompleteName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parametercompletename") ;
		/// <summary>
		/// Its key "statscontainerkey" is distinct from StatsContainer's "statscontainer", which
		/// lacks the "key" suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatsContainerKey=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statscontainerkey") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddParameterUsageStats=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addparameterusagestats") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value") ;
		/// <summary>
		/// The key is "put", with no "&amp;", so this atom is different from FilePut's "&amp;put".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SyntaxContext=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("syntaxcontext") ;
		/// <summary>
		/// The field name is shortened, but the key is the full run-together string
		/// "invocationsthatuseitasparameter".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InvocationsUsingAsParameter=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("invocationsthatuseitasparameter") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatsStatementTypes=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statstatementtypes") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatContext=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statcontext") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("elementname") ;
		/// <summary>
		/// Its key is "prevvalue", so it is a different lookup from PrevVal's "prevval".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreviousValue=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prevvalue") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Temp=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("temp") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatisticType=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statistictype") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdateSyntaxContextStats=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("updatesyntaxcontextstats") ;
		/// <summary>
		/// The key is the abbreviation "sch", not the full word in the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Schema=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch") ;
		/// <summary>
		/// "&amp;param-list" keeps the "&amp;" and a hyphen, so it differs from both Params'
		/// "params" and Param's "p".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params") ;
		/// <summary>
		/// The key is the short form "origexp", which is unrelated in spelling to
		/// OriginalStructure's "original-structure".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalExpression=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("origexp") ;
		/// <summary>
		/// LeftSide's key "leftside" has no hyphen, while RightSide below uses "right-side" with
		/// one; each must be matched exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leftside") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment") ;
		/// <summary>
		/// Its key "contextdesc" is the short form; ContextDescriptionText holds
		/// "contextdescription", so the two fields cannot be swapped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextDescription=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contextdesc") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AnalyzeExpression=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("analyzeexpression") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssociatedValue=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("associatedvalue") ;
		/// <summary>
		/// The key is the short "epair".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionPair=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair") ;
		/// <summary>
		/// Like the other "?" keys, "segment-includes?" and "alreadyconsidered?" include the
		/// question mark in the name passed to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AlreadyConsidered=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alreadyconsidered?") ;
		/// <summary>
		/// The key is the bare "get", with no ampersand, which separates it from FileGet's
		/// "&amp;get".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsNull=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdExpression=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idexp") ;
		/// <summary>
		/// The asterisks are part of the key "*symbol-table*", so the name without them is a
		/// different symbol; the same holds for the other starred keys below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInstanceCompleteName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-instance-complete-name") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayCompleteName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arraycompletename") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NeedsToBeConsidered=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("needstobeconsidered?") ;
		/// <summary>
		/// "&amp;id", "&amp;dot" and "&amp;dot-with" are three separate keys; "&amp;dot" is a
		/// prefix of "&amp;dot-with" but names a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWith=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RightSide=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right-side") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call") ;
		/// <summary>
		/// NodeSymbol and SequenceSymbol are keyed by the single letters "n" and "s".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NodeSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SequenceSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSimpleId=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getsimpleid") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?") ;
		/// <summary>
		/// "*current-sub-name*" and "*current-module-name*" are starred keys like "*symbol-table*",
		/// and each asterisk is part of the looked-up name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultContext=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultcontext") ;
		/// <summary>
		/// The assignment side keys are run-together lowercase strings, unlike RightSide's
		/// hyphenated "right-side".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignmentRightSide=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assignmentrightside") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignmentLeftSide=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assignmentleftside") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayElementAccessed=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arrayelementaccessed") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompleteArrayAccessed=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("completearrayaccessed") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamArrayArgumentType=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("paramarrayargumenttype") ;
		/// <summary>
		/// These type keys each end in "type" and are separate strings from StatementType's
		/// "statementtype".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementCountType=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statementcounttype") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NonZeroBaseArrayDeclarationType=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nonzerobasearraydeclarationtype") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextDescriptionText=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("contextdescription") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionAnalysisResult=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expressionanalysisresult") ;
		/// <summary>
		/// Like CodeStats, the "&gt;&gt;" here is part of the key string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultipleHashtable=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>multiple-hashtable") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatsContainer=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statscontainer") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest") ;
		/// <summary>
		/// The key is the single letter "x".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x") ;
		/// <summary>
		/// "eval" and "eval-depth-first" are distinct keys, even though one is a prefix of the
		/// other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval") ;
		/// <summary>
		/// Its key "result" is separate from Result's "res".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result") ;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first") ;
		/// <summary>
		/// The key is used exactly as written, "*deff-identation*", asterisks and spelling
		/// included. A field that should share this symbol must pass the same string to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIndentation=Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*") ;
	}
}
