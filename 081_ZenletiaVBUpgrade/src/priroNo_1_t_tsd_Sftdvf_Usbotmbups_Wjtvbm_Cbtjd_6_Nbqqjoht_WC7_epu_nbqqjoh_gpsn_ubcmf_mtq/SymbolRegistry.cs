/*
 * Holds, in public static fields, the SymbolAtom that
 * Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol returns for each of a fixed list of name
 * strings, so other code can use a C# field instead of repeating a lookup by string. Every field
 * is set by a static field initializer, and C# runs these once, in the order written, before the
 * first read of a static field of the class. Nothing in the class reads or writes the fields after
 * that. Instances carry no state: the constructor is empty and every atom is static.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_gpsn_ubcmf_mtq
{
	/// <summary>
	/// Binary and SOAP formatters serialize instance fields only and skip static ones, so a
	/// serialized SymbolRegistry carries none of the atoms below; it deserializes to an empty
	/// object.
	/// </summary>
	[Serializable()]
	public class SymbolRegistry
	{
		/// <summary>
		/// Does nothing. The atoms are static, so code reads them as SymbolRegistry.Member with no
		/// instance, and building an instance neither sets nor resets any of them.
		/// </summary>
		public SymbolRegistry()
		{
			
		}
		/// <summary>
		/// Each field follows one pattern: getSymbol receives the quoted text, and the field keeps
		/// the returned atom. Here "generate-collection-reference-mapping-function" goes in and the
		/// result lands in GenerateCollectionReferenceMappingFunction. If any of these calls
		/// throws, the type initializer aborts, and every later access to a SymbolRegistry static
		/// fails with TypeInitializationException for the life of the AppDomain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCollectionReferenceMappingFunction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-collection-reference-mapping-function");
		/// <summary>
		/// None of these fields is readonly. An assignment such as SymbolRegistry.MemberName =
		/// someAtom anywhere in the process replaces the value that every later reader of that
		/// field gets.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLayoutMdi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-layout-mdi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arrange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arrange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceArgTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-arg-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("func-name");
		/// <summary>
		/// The symbol text ends in "?", but the field name leaves it out; the text already starts
		/// with "is", so no Is prefix was added.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetWindowsState = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-windows-state");
		/// <summary>
		/// The field is named SymbolE while its text is the single letter "e", so a search for a
		/// field called E finds nothing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolE = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-expression");
		/// <summary>
		/// A leading "&amp;" in the text never shows up in the field name. PointGs holds
		/// "&amp;point-gs", and Point further down holds "&amp;point"; no field here holds the text
		/// without the ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PointGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point-gs");
		/// <summary>
		/// Texts that start with ":" usually give a name ending in Keyword, but this one (":-") and
		/// VbIs (":vb+is") do not, so the name alone does not tell you the text starts with a
		/// colon.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
		/// <summary>
		/// The plain log-different-behavior-ewi name sits apart from LogEwi ("log-ewi") and
		/// LogmErrorBehaviorDifferent, which appear later with different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		/// <summary>
		/// The text "ends-with?" ends in "?", yet the field has no Is prefix, unlike IsBox or
		/// IsColor. Check the quoted string, not the name, to know whether "?" is part of the
		/// symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndsWith = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ends-with?");
		/// <summary>
		/// The text is all lowercase with no hyphens ("fillinginstrument"), while the field name is
		/// capitalized. getSymbol receives only the string, so renaming the field leaves the lookup
		/// unchanged, and editing the string changes it. The same holds for the draw-related fields
		/// that follow and for DrawingInstrument and GraphicsVar.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FillingInstrument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fillinginstrument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DrawStyleValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drawstylevalue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SolidBrushVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("solidbrushvar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PenVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("penvar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DrawMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drawmethod");
		/// <summary>
		/// IsBox and Box hold texts that differ only by the trailing "?" ("box?" and "box"). The
		/// same goes for IsDrawStyle and DrawStyle, and for IsColor and Color later on, so picking
		/// the wrong field of a pair passes a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsBox = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("box?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDrawStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drawstyle?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DrawStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drawstyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Box = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("box");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToGs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to-gs");
		/// <summary>
		/// Y2, X2 and the later X1, Y1, S1 and S2 hold exactly their lowercase names as text. The
		/// order of declaration (S2 before S1, Y before X) only sets the order in which their
		/// getSymbol calls run.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x2");
		/// <summary>
		/// Texts wrapped in asterisks, such as "*use-definstance*", lose the asterisks in the field
		/// name. The same is true of the other starred texts below, such as *map-tag-special*,
		/// *current-sub*, *helpers* and *maps-table*.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseDefinstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*use-definstance*");
		/// <summary>
		/// Forma holds "forma" and Form below holds "form". These are distinct texts one letter
		/// apart, so the two fields are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Forma = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("forma");
		/// <summary>
		/// An Is prefix was added here because the text ends in "?":
		/// "current-migration-to-new-net-platform?" becomes IsCurrentMigrationToNewNetPlatform.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsCurrentMigrationToNewNetPlatform = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-new-net-platform?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapTagSpecial = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*map-tag-special*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmFunctionNotResolved = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-not-resolved");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Form = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Argument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("argument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapTagProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-tag-property");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStartupPosition = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-startup-position");
		/// <summary>
		/// The text "*is-migrating-a-form?*" is both starred and ends in "?", while IsAForm further
		/// down holds the unstarred "is-a-form?". The names are similar, but the strings passed to
		/// getSymbol differ.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingAForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-a-form?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
		/// <summary>
		/// ArgList holds "&amp;arg-list", while Args holds plain "args". The leading ampersand is
		/// the only textual clue that separates such pairs, and it is dropped from the names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&arg-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Set = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCurrentContext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-current-context");
		/// <summary>
		/// CurrentSubName holds "*current-sub-name*" and CurrentSub holds "*current-sub*". One text
		/// extends the other, so check which of the two a caller needs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSubName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentSub = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-sub*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddTopLevelDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-top-level-decl");
		/// <summary>
		/// The text "*remove-msg-1047?*" ends in "?" inside the asterisks, but the field has no Is
		/// prefix. The digits are carried over unchanged from the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveMsg1047 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*remove-msg-1047?*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextTool = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*context-tool*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetValues = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-values");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIntLiteralValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-form?");
		/// <summary>
		/// Nothing holds "&amp;nothing", and NothingKeyword further down holds ":nothing". No field
		/// holds the bare text "nothing".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nothing = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&nothing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypeExtMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type-ext-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Second = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom First = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixFirstParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixfirstparam");
		/// <summary>
		/// Like RemoveMsg1047, the text "*forms-with-activex?*" ends in "?", but the field name
		/// drops the "?" and takes no Is prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormsWithActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*forms-with-activex?*");
		/// <summary>
		/// GetTypeRef holds "get-type". The Ref suffix is not part of the text, unlike TypeRef
		/// below, which holds "&amp;type", and TypeName, which holds plain "type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		/// <summary>
		/// GetCompleteName holds "get-complete-name", and GetCompleteNameSafe further down holds
		/// "get-complete-name-safe". The two are separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		/// <summary>
		/// The text is "gethash", with no hyphen, although the field name suggests a split between
		/// Get and Hash.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmShowDialogInFormsWithActivex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-showdialog-in-forms-with-activex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-const-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIdReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-id-reference");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Const = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Paren = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&paren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		/// <summary>
		/// IntegerKeyword holds ":integer" and Integer on the next line holds "&amp;integer". The
		/// prefix character is all that separates the two texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Integer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UsingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":using");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DrawingInstrument = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("drawinginstrument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GraphicsVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("graphicsvar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color?");
		/// <summary>
		/// Inside this class the simple name Color binds to this field. Code added here that needs
		/// a type named Color must qualify the type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Color = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Point = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&point");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessPrintExps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-print-exps");
		/// <summary>
		/// StringType holds "&amp;string", not "string" or "string-type". The suffix Type exists
		/// only in the C# name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom St = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st");
		/// <summary>
		/// A "+" in the text is dropped from the name: "sc+fun-call" becomes ScFunCall. The same
		/// applies to ScExtensionMethodCall, ScMethodCall, SwFeatureLoadByHelper and VbIs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
		/// <summary>
		/// SymbolTableRef holds the atom whose text is "*symbol-table*". It is a field of this
		/// class, not the SymbolTable class whose getSymbol fills every field here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteNameSafe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name-safe");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratePopup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migratepopup");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Menu = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menu");
		/// <summary>
		/// RestParams holds "rest-params", while Rest and NewRest below hold "rest" and "new-rest".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameForMdiForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*name-for-mdi-form*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
		/// <summary>
		/// VbIs holds ":vb+is". The name drops both the colon and the "+", and has no Keyword
		/// suffix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
		/// <summary>
		/// Inside this class the simple name Boolean binds to this field, not to System.Boolean.
		/// Code added here that needs the type should write bool or System.Boolean. The same
		/// shadowing applies to other fields named like types, such as Set, Control and Menu.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Boolean = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Me = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// TypeName holds "type". The Name suffix is not in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		/// <summary>
		/// IsEqual holds "equal?". The Is prefix stands in for the trailing "?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsEqual = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		/// <summary>
		/// Three fields share the word id: Id holds "id", IdKeyword holds ":id" and IdRef holds
		/// "&amp;id". The leading character is what separates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Id = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureLoadByHelper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+load-by-helper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScExtensionMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
		/// <summary>
		/// T holds the atom for the text "t".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentProjectUsesHelp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currentprojectuseshelp");
		/// <summary>
		/// CallKeyword holds ":call", while Call further down holds "&amp;call". Swapping them
		/// passes a different string to getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddHelpSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-help-support");
		/// <summary>
		/// LogWasNotUpgraded holds "log-was-not-upgraded", and LogWasNotUpgradedFunc further down
		/// holds "log-was-not-upgraded-func". Only the "-func" suffix separates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmErrorBehaviorDifferent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Call = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Flags = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
		/// <summary>
		/// ParamList holds "&amp;param-list", Params holds "params" and ParamKeyword above holds
		/// ":param". These are three different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetBorderStyle = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-border-style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Style = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("style");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// New holds "&amp;new", and NewKeyword above holds ":new".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom New = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom H = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("h");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom W = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
		/// <summary>
		/// TypeRef holds "&amp;type". Here Ref marks the ampersand, while in GetTypeRef the same
		/// suffix has no match in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		/// <summary>
		/// AssignKeyword holds ":=" and AssignRef holds "&amp;=". The texts differ only in their
		/// first character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Control = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// ArrowRes holds "-&gt;res". The arrow is spelled out in the name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		/// <summary>
		/// DotKeyword holds ":dot" and DotRef holds "&amp;dot". This follows the same
		/// colon-versus-ampersand split as the id and integer fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Z = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// ListStar holds "list*", with a single trailing asterisk. The Star in the name marks that
		/// asterisk, unlike the starred texts whose asterisks are dropped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
		/// <summary>
		/// Segment holds "segment", and MapSegment holds "map-segment". These are separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		/// <summary>
		/// Rest holds "rest", NewRest holds "new-rest" and RestParams holds "rest-params". Each is
		/// a separate lookup.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// Eval holds "eval", and EvalDepthFirst holds "eval-depth-first". The shorter text is not
		/// a shorthand for the longer one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The field name keeps the exact spelling of its text, "*deff-identation*", minus the
		/// asterisks. As the last initializer, its getSymbol call runs after all the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
