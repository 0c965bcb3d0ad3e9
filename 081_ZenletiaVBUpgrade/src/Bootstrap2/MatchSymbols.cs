/*
 * Supplies the shared constant atoms used by the rule-matching code in this namespace.
 * MatchSymbols turns each name string into a SymbolAtom by calling SymbolTable.getSymbol once,
 * when the class's static fields are initialized. MatchKeywords builds literal string, integer and
 * character atoms directly, and also declares four Compound slots. Every field in both classes is
 * public and static, so all callers share one copy and an instance of either class carries no
 * data. None of the fields is readonly, so assigning one anywhere changes what every later reader
 * sees. The runtime runs a class's static initializers before any of its static fields is first
 * read, so callers do not need a setup call before using these fields.
 */
using System;

namespace Zenletia.VBUpgrade.Bootstrap2
{
	[Serializable()]
	public partial class MatchSymbols
	{
		/// <summary>
		/// The body is empty because every member of MatchSymbols is static. The symbols are read
		/// as MatchSymbols.Name without creating an instance, and creating an instance does not
		/// repeat the getSymbol lookups, because static initialization runs only once per type.
		/// Serializing an instance writes none of these symbols, since static fields are not part
		/// of an object's serialized state.
		/// </summary>
		public MatchSymbols ()
		{
		}
		//Alias of *selective-rules-manager*
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		//Alias of register-rule
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
		//Alias of :constructor
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		//Alias of :attribute-list
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
		//Alias of type-complete-name
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-complete-name");
		//Alias of source-type
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SourceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("source-type");
		//Alias of options
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
		//Alias of propertiessettingsstatements
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSettingsStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertiessettingsstatements");
		//Alias of objects
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
		//Alias of bindings
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bindings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bindings");
		//Alias of target-type
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
		//Alias of is_activex?
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is_activex?");
		//Alias of attributes
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
		//Alias of :wfc-object
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object");
		//Alias of form
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
		//Alias of selective-rule-lostvalidate
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRuleLostValidate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selective-rule-lostvalidate");
		//Alias of validated1
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Validated1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("validated1");
		//Alias of validated4
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Validated4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("validated4");
		//Alias of validated2
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Validated2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("validated2");
		//Alias of validated3
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Validated3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("validated3");
		//Alias of equal?
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		//Alias of validated-name
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValidatedName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("validated-name");
		//Alias of leave-name
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeaveName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leave-name");
		//Alias of decls2
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls2");
		//Alias of :blank-line
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":blank-line");
		//Alias of name
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		//Alias of decls1
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls1");
		//Alias of :call
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		//Alias of ->res
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		//Alias of :id
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		//Alias of :cast
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		//Alias of :dot
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		//Alias of :not
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
		//Alias of :if
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
		//Alias of :seq
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		//Alias of new-leave-code
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewLeaveCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-leave-code");
		//Alias of &type
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypePattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		//Alias of &id
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdPattern = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		//Alias of *symbol-table*
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		//Alias of get-type
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		//Alias of component-type
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-type");
		//Alias of collect-event-handler-information-for-csharp
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectEventHandlerInformationForCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-event-handler-information-for-csharp");
		//Alias of leave-code
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeaveCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leave-code");
		//Alias of imps
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
		//Alias of args
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		//Alias of type
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		//Alias of mods
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		//Alias of :vb-sub-decl
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		//Alias of validated-event
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValidatedEvent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("validated-event");
		//Alias of string-append
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		//Alias of *current-class-event-name-list*
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassEventNameList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-event-name-list*");
		//Alias of component-name
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-name");
		//Alias of declarations
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		//Alias of lost-validate-events-conversion
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LostValidateEventsConversion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lost-validate-events-conversion");
		//Alias of s2
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		//Alias of start
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
		//Alias of string
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		//Alias of s1
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		//Alias of :handles
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles");
		//Alias of handles
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles");
		//Alias of replace-leave-with-validated-in-handles
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplaceLeaveWithValidatedInHandles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replace-leave-with-validated-in-handles");
		//Alias of segment
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		//Alias of callxoperator
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		//Alias of original-structure
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		//Alias of functor
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		//Alias of rest
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		//Alias of map-segment
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		//Alias of new-rest
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		//Alias of x
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		//Alias of eval
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		//Alias of result
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		//Alias of eval-depth-first
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		//Alias of *deff-identation*
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
	[Serializable()]
	public partial class MatchKeywords
	{
		/// <summary>
		/// MatchKeywords is empty for the same reason as MatchSymbols: all of its atoms are static,
		/// so an instance holds no state. Serializing an instance writes none of the atoms, and
		/// constructing one does not rebuild them.
		/// </summary>
		public MatchKeywords ()
		{
		}
		/// <summary>
		/// This atom is created with new rather than looked up by name, so it is a separate object
		/// from any other atom holding the same text. Code that compares atoms by reference, rather
		/// than by their text, will not treat this atom as equal to one built elsewhere. That
		/// differs from the SymbolAtom fields above, which all come from SymbolTable.getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LostValidateRulesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LostValidateRules");
		/// <summary>
		/// The dotted text 'VB.Form' is stored as one string value, so it is a different value from
		/// the bare 'Form' held in FormName two fields below. The qualified and unqualified
		/// spellings are two separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbFormTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VB.Form");
		/// <summary>
		/// The text 'Form' has no namespace prefix. It differs from both 'VB.Form' above and
		/// 'System.Windows.Forms.Form' below, so it equals neither of them as a string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Form");
		/// <summary>
		/// This holds the fully qualified name of the Windows Forms Form class as plain text, not
		/// as a System.Type. Nothing here checks that the type exists or that its assembly is
		/// loaded.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WinFormsFormTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Form");
		/// <summary>
		/// The stored text is the six characters '_Leave', with a leading underscore. Joining it to
		/// another string therefore adds exactly those six characters to the end; it adds no
		/// separator of its own.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeaveSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Leave");
		/// <summary>
		/// The value is passed as the long literal 1L, so the constructor receives a 64-bit integer
		/// even though 1 would fit in an int.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		/// <summary>
		/// The text starts lowercase ('eventArgs'). Any change to its casing changes the text that
		/// every user of this shared field receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventArgs");
		/// <summary>
		/// The text matches the name of the CausesValidation property on Windows Forms controls. It
		/// is kept as an atom so it can appear inside s-expression data like the other literals
		/// here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CausesValidation");
		/// <summary>
		/// Like EventArgsName, the text starts lowercase ('eventSender'), and every reader of this
		/// shared field receives exactly this spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventSenderName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("eventSender");
		/// <summary>
		/// The leading '@' is part of the stored text, so this atom does not equal the plain string
		/// 'ControlArray'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ControlArrayAttribute = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("@ControlArray");
		/// <summary>
		/// This is the fully qualified name of the System.EventHandler delegate type, held as text
		/// only. No delegate type is resolved or loaded here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventHandlerTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventHandler");
		/// <summary>
		/// This field has the same member name as MatchSymbols.ValidatedName, but it is a
		/// StringAtom holding 'Validated', while the other is a SymbolAtom for 'validated-name'.
		/// References must be qualified with the class name to pick the intended one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValidatedName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Validated");
		/// <summary>
		/// The text is 'Validated' with a leading underscore, ten characters in all. It parallels
		/// LeaveSuffix, which is six characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValidatedSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_Validated");
		/// <summary>
		/// Each CharacterAtom from here through Dot wraps a single C# char. Case is significant, so
		/// LowerV and UpperV hold different characters, as do UpperL and LowerL, and the two in
		/// each pair do not compare equal as chars.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerV = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('v');
		/// <summary>
		/// This is the uppercase 'L'. It is distinct from the lowercase 'l' held in LowerL further
		/// down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperL = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('L');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerT = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('t');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerD = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('d');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerI = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('i');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerL = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('l');
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom LowerA = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
		/// <summary>
		/// This is the uppercase counterpart of LowerV and is a separate char value from it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UpperV = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('V');
		/// <summary>
		/// The period is the only non-letter among these character atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom Dot = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
		/// <summary>
		/// An atom is allocated here even though its text has length zero. The field therefore
		/// starts as an object, not null, unlike the four Compound fields that follow.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// The four Compound fields are the only fields in these two classes that start as null.
		/// Reading one before anything has assigned it yields null, and calling a member on that
		/// null value throws NullReferenceException.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound1 = null;
		/// <summary>
		/// Like Compound1, this field starts null and stays null until some code assigns it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound2 = null;
		/// <summary>
		/// Like Compound1, this field starts null and stays null until some code assigns it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound3 = null;
		/// <summary>
		/// This is the last of the null Compound slots. Because it is public, static and not
		/// readonly, any code can assign it, and every reader then sees the new value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Compound4 = null;
	}
} //end of namespace Zenletia.VBUpgrade.Bootstrap2
