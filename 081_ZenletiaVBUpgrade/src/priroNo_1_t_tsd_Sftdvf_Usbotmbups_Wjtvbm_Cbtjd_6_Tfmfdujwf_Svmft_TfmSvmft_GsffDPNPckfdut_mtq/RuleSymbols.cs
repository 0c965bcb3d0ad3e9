/*
 * Holds, as public static fields, the SymbolAtom objects that the rule code of this namespace
 * refers to. Each atom is fetched by passing a fixed name string to the Kablok runtime's
 * SymbolTable.getSymbol. The field initializers run in the order written, when the type is
 * initialized and before any field is read, so callers simply read a field such as
 * RuleSymbols.RegisterRule with no setup call. The class holds no instance state, since every
 * member except the empty constructor is static. The C# field name and the string it is built from
 * are independent, and only the string is given to getSymbol.
 */
using System;
using System.Collections;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using ArrayList = System.Collections.ArrayList;
using IEnumerator = System.Collections.IEnumerator;
using Microsoft.VisualBasic;


namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq
{
	/// <summary>
	/// An instance carries none of these atoms when serialized, because static fields are not part
	/// of an object's serialized state and the class declares no instance fields.
	/// </summary>
	[Serializable()]
	public class RuleSymbols
	{
		/// <summary>
		/// The body is empty because there is nothing per-instance to set up. All atoms are reached
		/// through the type name, so creating an object gives access to nothing extra.
		/// </summary>
		public RuleSymbols()
		{
		}
		/// <summary>
		/// Each field is public static and not readonly, so any code can assign a different atom to
		/// it. Every later reader of that field, anywhere, then sees the replacement.
		/// </summary>
		public static SymbolAtom RegisterRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
		/// <summary>
		/// A leading percent sign is part of the string. PercentEquals ("%=") and AssignKeyword
		/// (":=") further down therefore request two different names from getSymbol.
		/// </summary>
		public static SymbolAtom PercentEquals = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		public static SymbolAtom NothingMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
		/// <summary>
		/// DotMarker ("%dot") and DotKeyword (":dot") differ only in their first character, so
		/// choosing the wrong field hands a different atom to whatever consumes it.
		/// </summary>
		public static SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		public static SymbolAtom GenericIdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%generic-id");
		/// <summary>
		/// Release2 is written before Release1, and initializers run in textual order, so
		/// "release2" is requested first.
		/// </summary>
		public static SymbolAtom Release2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("release2");
		public static SymbolAtom ParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		public static SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		/// <summary>
		/// CallMarker ("%call"), Call ("call"), CallKeyword (":call") and CallRef ("&amp;call") are
		/// four distinct strings and so four separate getSymbol calls.
		/// </summary>
		public static SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		/// <summary>
		/// Release1 and Release2 hold atoms for two distinct strings that differ only in their
		/// trailing digit.
		/// </summary>
		public static SymbolAtom Release1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("release1");
		public static SymbolAtom FinallyMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%finally");
		public static SymbolAtom SeqMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
		public static SymbolAtom TryMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%try");
		/// <summary>
		/// Strings ending in a question mark keep the mark, while the field names drop it. To find
		/// which field stands for a given name, search for the quoted string rather than the field
		/// name.
		/// </summary>
		public static SymbolAtom IsFunctionOrPropWithArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-function-or-prop-with-args?");
		public static SymbolAtom VbIdReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-id-reference");
		public static SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("call");
		public static SymbolAtom IsLocalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-local-var?");
		/// <summary>
		/// The ampersand belongs to the string, so DimNew ("&amp;dim-new") and Dim ("&amp;dim") are
		/// two lookups. The same prefix appears in CallRef, ParamList, IdRef and SetRef.
		/// </summary>
		public static SymbolAtom DimNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim-new");
		public static SymbolAtom Dim = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dim");
		public static SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		public static SymbolAtom DimName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dim-name");
		public static SymbolAtom Reference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference");
		/// <summary>
		/// IsLotalteFenssigned receives "is-local-var-assigned?". Code needing that atom must use
		/// the field name exactly as it stands.
		/// </summary>
		public static SymbolAtom IsLotalteFenssigned = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-local-var-assigned?");
		public static SymbolAtom IsStruct = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-struct?");
		public static SymbolAtom IsEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-enum?");
		/// <summary>
		/// Unlike IsStruct and IsEnum just above, this string has no trailing question mark.
		/// </summary>
		public static SymbolAtom ChecksActiveXNotStructNorEnum = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("checks-if-activex-not-struct-nor-enum");
		public static SymbolAtom ScClassRefStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
		public static SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		/// <summary>
		/// MemHelper ("memhlp") and MemoryHelper ("memory-helper") further down are built from
		/// different strings even though their field names are alike.
		/// </summary>
		public static SymbolAtom MemHelper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("memhlp");
		public static SymbolAtom AssignNull = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assign-null?");
		/// <summary>
		/// The asterisks are part of the string here. The same holds for CurrentSub,
		/// ProcessingSubBody, SymbolTable, StatementsControl, SelectiveRulesManager and
		/// DeffIndentation.
		/// </summary>
		public static SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom ScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
		public static SymbolAtom NewValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
		public static SymbolAtom SimplifyFreeComObjVarAssignments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-free-comobj-var-assignments");
		/// <summary>
		/// HandlesKeyword (":handles"), HandlesNames ("handles-names") and Handles ("handles") are
		/// three different names, told apart only by prefix or suffix.
		/// </summary>
		public static SymbolAtom HandlesKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles");
		public static SymbolAtom HandlesNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-names");
		public static SymbolAtom AttributeListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
		public static SymbolAtom Handles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles");
		public static SymbolAtom Implements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("implements");
		/// <summary>
		/// Args ("args") and ArgsKeyword (":args") differ only by the colon. ArgsNames and
		/// ArgsTypes are separate strings again.
		/// </summary>
		public static SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static SymbolAtom Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		/// <summary>
		/// Modifiers ("modifiers"), Mods ("mods") and RModifier ("r-modifier") each map to their
		/// own string, so they are not interchangeable.
		/// </summary>
		public static SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		public static SymbolAtom ComObjIsAlreadyReleased = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-obj-is-already-released?");
		public static SymbolAtom ArgsNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-names");
		public static SymbolAtom ArgsTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-types");
		public static SymbolAtom ArgsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":args");
		public static SymbolAtom VoidKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
		/// <summary>
		/// ArrowKeyword (":-&gt;") and ArrowResult ("-&gt;res") further down share the arrow
		/// characters but are unrelated strings.
		/// </summary>
		public static SymbolAtom ArrowKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":->");
		public static SymbolAtom ClassDestructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class-destructor");
		public static SymbolAtom RModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-modifier");
		public static SymbolAtom IsModule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-module?");
		public static SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
		/// <summary>
		/// Decls ("decls") and Declarations ("declarations") are separate lookups despite the
		/// matching meaning of their field names.
		/// </summary>
		public static SymbolAtom Decls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
		public static SymbolAtom ExtendsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":extends");
		public static SymbolAtom ClassName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class-name");
		public static SymbolAtom ClassKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":class");
		public static SymbolAtom OldTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type-complete-name");
		public static SymbolAtom OldType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type");
		public static SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
		/// <summary>
		/// Because every initializer here only calls getSymbol with a literal, adding or removing a
		/// field changes no other field's value.
		/// </summary>
		public static SymbolAtom Declarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		public static SymbolAtom AddClassDestructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-class-destructor");
		public static SymbolAtom PropertiesSettingsStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertiessettingsstatements");
		public static SymbolAtom Objects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
		public static SymbolAtom DataBindings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-bindings");
		public static SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
		public static SymbolAtom IsActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
		public static SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
		public static SymbolAtom WfcObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object");
		public static SymbolAtom GenerateFreeComObjClassVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-free-comobj-class-var");
		/// <summary>
		/// Single-character strings such as this "s", FunctionSymbol's "f", Caret's "^" and
		/// XSymbol's "x" are passed as they are, so the field name is longer than the string.
		/// </summary>
		public static SymbolAtom SymbolS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static SymbolAtom CurrentSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub*");
		public static SymbolAtom CallRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static SymbolAtom FunctionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		/// <summary>
		/// ParamOne and ParamTwo build atoms for "p1" and "p2". These are unrelated to ParamMarker
		/// ("%param") and ParamList ("&amp;param-list").
		/// </summary>
		public static SymbolAtom ParamOne = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static SymbolAtom ParamTwo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static SymbolAtom IsToActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-to-activex?");
		public static SymbolAtom FunctionRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-ref");
		public static SymbolAtom IsUsedAsParameterInCurrentSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-used-as-parameter-in-current-sub?");
		public static SymbolAtom ReturnKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
		/// <summary>
		/// Its string, "memory-helper", differs from MemHelper's "memhlp", so the two fields hold
		/// atoms for different names.
		/// </summary>
		public static SymbolAtom MemoryHelper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("memory-helper");
		public static SymbolAtom ComType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-type");
		public static SymbolAtom IsUsedToAssign = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-used-to-assign?");
		/// <summary>
		/// DOne and DTwo spell out the digits in the field names, while the strings passed are "d1"
		/// and "d2".
		/// </summary>
		public static SymbolAtom DOne = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d1");
		public static SymbolAtom DTwo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d2");
		public static SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		/// <summary>
		/// New ("new"), NewKeyword (":new") and NewValue ("new-value") are three separate strings.
		/// </summary>
		public static SymbolAtom New = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new");
		public static SymbolAtom InitializedWithNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initialized-with-new?");
		public static SymbolAtom IdRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static SymbolAtom GenericIdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-id");
		public static SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// The string is the single character "^".
		/// </summary>
		public static SymbolAtom Caret = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		public static SymbolAtom CodeRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code-rest");
		public static SymbolAtom HasNullAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("has-null-assignment?");
		public static SymbolAtom GenerateReleaseForLocalVar2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-release-for-local-var2?");
		public static SymbolAtom GenerateFreeComObjLocalVar2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-free-comobj-local-var2");
		public static SymbolAtom StoredElsewhere = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stored-elsewhere?");
		public static SymbolAtom IsFinally = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally?");
		public static SymbolAtom FinallyCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally-code");
		public static SymbolAtom Catches = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catches");
		public static SymbolAtom Comments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
		public static SymbolAtom GenerateReleaseForLocalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-release-for-local-var?");
		/// <summary>
		/// S2 comes before S1 in the listing, so "s2" is requested first during type
		/// initialization.
		/// </summary>
		public static SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static SymbolAtom FinallyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally");
		public static SymbolAtom CatchesKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
		public static SymbolAtom TryKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
		public static SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static SymbolAtom VbSubDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		public static SymbolAtom GenerateFreeComObjLocalVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-free-comobj-local-var");
		public static SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static SymbolAtom RCommentStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-comment-statement");
		public static SymbolAtom End = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end");
		public static SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		public static SymbolAtom RemoveComNullAssignAtEnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-com-null-assign-at-end");
		public static SymbolAtom ProcessingSubBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*processing-sub-body*");
		public static SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
		public static SymbolAtom ActivateFreeComObjRules = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activate-free-comobj-rules");
		public static SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		public static SymbolAtom IsType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-type?");
		/// <summary>
		/// ComObj2 ("com-obj2"), ComObj ("com-obj"), ComObjType and ComObjUpgraded are four
		/// separate names despite the shared prefix.
		/// </summary>
		public static SymbolAtom ComObj2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-obj2");
		public static SymbolAtom NothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
		public static SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// AssignKeyword (":=") is distinct from PercentEquals ("%=") near the top of the class.
		/// </summary>
		public static SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static SymbolAtom AddPostStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-post-stats");
		public static SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static SymbolAtom DefListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
		/// <summary>
		/// GetNewVarName ("get-new-var-name") and NewVarName ("new-var-name") differ by the leading
		/// "get-" only.
		/// </summary>
		public static SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
		public static SymbolAtom NewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-var-name");
		/// <summary>
		/// The field is named SymbolTable, which hides the runtime's SymbolTable type inside this
		/// class. That is why every initializer, including this one, spells out the full
		/// Zenletia.Kablok.Runtime.parser.SymbolTable name. Shortening the calls to
		/// SymbolTable.getSymbol would resolve to this SymbolAtom field and not compile.
		/// </summary>
		public static SymbolAtom SymbolTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// The field carries a Symbol suffix, but the string passed is just "get-type". GetOnlyType
		/// ("get-only-type") is a separate name.
		/// </summary>
		public static SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static SymbolAtom ComObjType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-obj-type");
		public static SymbolAtom SetRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
		public static SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static SymbolAtom GetFreeComObjectsCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-free-com-objects-call");
		/// <summary>
		/// StatementsControl and SelectiveRulesManager below both use asterisk-wrapped strings,
		/// passed with the asterisks included.
		/// </summary>
		public static SymbolAtom StatementsControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom AddPreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom GetOnlyType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
		public static SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		public static SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
		public static SymbolAtom ComObj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-obj");
		/// <summary>
		/// The string starts with "-&gt;", and no colon precedes it, unlike ArrowKeyword.
		/// </summary>
		public static SymbolAtom ArrowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static SymbolAtom ComObjUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-obj-upgraded");
		public static SymbolAtom AddFreeComObjectsCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-free-com-objects-call");
		public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		/// <summary>
		/// Functor, Rest, NewRest and MapSegment each pass their own plain lowercase string, with
		/// no prefix character.
		/// </summary>
		public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		/// <summary>
		/// The string is the single letter "x"; the Symbol suffix exists only in the field name.
		/// </summary>
		public static SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// EvalDepthFirst ("eval-depth-first") and Eval ("eval") are separate atoms.
		/// </summary>
		public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// This is the last initializer, so it runs after every other field, including SymbolTable.
		/// Only its quoted string reaches getSymbol, so renaming the field leaves the stored atom
		/// unchanged, while editing the string changes which atom is stored.
		/// </summary>
		public static SymbolAtom DeffIndentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
