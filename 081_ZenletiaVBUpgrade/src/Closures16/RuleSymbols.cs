/*
 * Builds a fixed set of symbol atoms once, by passing each literal name to SymbolTable.getSymbol,
 * and keeps them in public static fields so other code can use an atom through a field instead of
 * repeating its text. The only state is these static fields, shared by every reader in the
 * process. There are no methods, so control reaches this class only through field reads. C# runs
 * the field initializers in the order they are written, all before the first field is read.
 * Reading any one field therefore performs every lookup in the list, and callers need no set-up
 * call and no instance.
 */
namespace Zenletia.VBUpgrade.Closures16
{
	/// <summary>
	/// [Serializable] lets an instance pass through the .NET serializers that look for this
	/// attribute. Those serializers write instance fields only, and this class has none. A
	/// serialized instance therefore carries no data, and the static atoms below are neither
	/// written nor restored by it.
	/// </summary>
	[System.Serializable]
	public class RuleSymbols
	{
		/// <summary>
		/// The constructor does nothing, and no member needs an instance: every field is static and
		/// is read as RuleSymbols.FieldName. Creating an instance still runs the type's static
		/// initialization first if it has not yet happened. Even a bare new RuleSymbols() therefore
		/// performs all of the getSymbol calls below.
		/// </summary>
		public RuleSymbols()
		{
		}
		/// <summary>
		/// Every field has this same shape: the initializer hands a literal to
		/// SymbolTable.getSymbol and stores the returned SymbolAtom. The literal, not the field
		/// name, is the symbol's text. Field names are PascalCase renderings that sometimes drop,
		/// add or reorder words, so find a symbol by searching for its literal. If getSymbol throws
		/// for any literal, the whole type initialization fails. After that, every read of any
		/// field here raises TypeInitializationException, not only reads of the field whose lookup
		/// failed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cons-segment");
		/// <summary>
		/// This literal shares the "segment" stem with ConsSegment, MapSegment, SegmentIncludes and
		/// EmptySegment, and with the bare Segment field further down. Each one is its own literal
		/// and its own getSymbol call. Code that needs the plain "segment" atom must read Segment,
		/// not any of the longer forms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
		/// <summary>
		/// The asterisks belong to the literal handed to getSymbol, so "*not-supported-classes*"
		/// and "not-supported-classes" are two separate lookups. The same star-wrapped form is used
		/// by CurrentModuleName, SymbolTableName, AdditionalPreInitializeComponentDeclaration,
		/// SwitchableFeatureManager, InitializeComponentObjectCreationStatements,
		/// SelectiveRulesManager, NewEventArgs, NewEventSenderArg and Helpers. When adding another
		/// name of this kind, keep the stars inside the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSupportedClasses = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*not-supported-classes*");
		/// <summary>
		/// "^or" is the only literal in this list that starts with a caret. It differs from the
		/// colon-prefixed AndOp literal ":and" in that prefix as well as in the word. Code that
		/// matches the caret form must read this field, because no colon or plain "or" atom is
		/// defined here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^or");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		/// <summary>
		/// Three fields hold "dot" text with different prefixes: DotAccess holds "&amp;dot",
		/// DotMarker holds "%dot" and DotKey holds ":dot". They are separate lookups, so swapping
		/// one field for another passes a different atom even though the field names read alike.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotAccess = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		/// <summary>
		/// Several type-related texts are spread across fields whose names do not line up with them
		/// one to one. They are "get-type" here, TypeKey ("type"), TheType ("the-type"), TypeMarker
		/// ("&amp;type"), TypeDotMarker ("&amp;type-dot"), OldType ("old-type"), TypeName
		/// ("typename") and ControlType ("controltype"). Choose the field by its literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		/// <summary>
		/// SymbolTableName holds only the atom for the text "*symbol-table*". Like every other
		/// field here it is a SymbolAtom, not a reference to the SymbolTable class that produced
		/// it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// "get-complete-name" and OldTypeCompleteName's "old-type-complete-name" share the words
		/// "complete-name" but are unrelated lookups. Neither literal is built from the other at
		/// run time, since each is a fixed string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Matches = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("matches");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertiesForThisControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-properties-for-this-control");
		/// <summary>
		/// TheProp ("the-prop"), Prop ("prop"), PropName1 ("prop-name1") and RestProps
		/// ("rest-props") share the "prop" stem but are four separate lookups. The plural field
		/// Properties looks up "properties", while ActiveSheetProps and ControlProps use the short
		/// plural "props". Copy the exact form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-prop");
		/// <summary>
		/// The percent-prefixed literals are "%call" here and "%param", "%new", "%id", "%this",
		/// "%dot" and "%=" further down. Most of them have a neighbour with the same stem and a
		/// colon or ampersand prefix: ":param", ":new", ":id", ":this", ":dot", "&amp;id" and
		/// "&amp;dot". For "%=" the colon form is AssignOp's ":=". No colon or ampersand form of
		/// "call" is defined. In code, only the field names, such as ParamMarker versus Param, tell
		/// these atoms apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
		/// <summary>
		/// The digit in "prop-name1" is part of the text. No "prop-name2" or bare "prop-name" atom
		/// is defined in this list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropName1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-name1");
		/// <summary>
		/// The field is named SchemaName, but the literal it looks up is "sch". Matching code must
		/// compare against this atom, not against an atom built from the field's longer name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchemaName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prop = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		/// <summary>
		/// ActiveSheetProps and ControlProps both end in "-props". Their literals differ from the
		/// neighbouring ControlName ("control-name") and Properties ("properties") lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveSheetProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("active-sheet-props");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-props");
		/// <summary>
		/// ControlName looks up the hyphenated "control-name", while ControlNameKey further down
		/// looks up "controlname" with no hyphen. These are two distinct atoms, so use the one
		/// whose literal matches the text being handled.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrderPropertiesForFpSpread = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("order-properties-for-fpspread");
		/// <summary>
		/// The starred "*additional-pre-initializecomponent-declaration*" and
		/// AddPreInitializeComponentDeclaration's "add-pre-initializecomponent-declaration" differ
		/// in their wrapping and in their first word. They are separate atoms, and neither field
		/// can stand in for the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdditionalPreInitializeComponentDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*additional-pre-initializecomponent-declaration*");
		/// <summary>
		/// TypeMarker ("&amp;type") and TypeDotMarker ("&amp;type-dot") are two independent
		/// lookups. The longer literal is a single string, not a combination of the "&amp;type"
		/// atom with a dot atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		/// <summary>
		/// RestProps keeps the short plural "props", matching ActiveSheetProps and ControlProps
		/// rather than the Properties field's "properties".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-props");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spread-name");
		/// <summary>
		/// The leading colon is part of this literal. Modifier ("modifier") and Modifiers
		/// ("modifiers") further down have no colon and no "private", so the three are distinct
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPreInitializeComponentDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-initializecomponent-declaration");
		/// <summary>
		/// "&amp;vb-object" belongs to the ampersand family with "&amp;dot", "&amp;type",
		/// "&amp;type-dot" and "&amp;id". It differs from the colon-prefixed VbSubDecl
		/// (":vb-sub-decl") and VbArg (":vb-arg") literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object");
		/// <summary>
		/// The plus sign inside this literal, and the one inside ScConstructor's "sc+constructor",
		/// is ordinary text passed to getSymbol, not an operator. SwFeatureFpSpreadDirect's literal
		/// is this same text with "-direct" appended, and it is looked up separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureFpSpread = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+fpspread");
		/// <summary>
		/// The trailing question mark is part of the text. The same suffix appears in IsFeatureOn,
		/// IsActiveX, EmptySegment, EqualP and NullP. A "P" at the end of a field name does not
		/// mean the literal has a question mark: StringP looks up "string", BooleanP ":boolean" and
		/// IntegerP ":integer".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureFpSpreadDirect = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+fpspread-direct");
		/// <summary>
		/// SwitchableFeatureManager is star-wrapped, and IsFeatureOn on the next line ends in "?".
		/// The two literals are looked up independently.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		/// <summary>
		/// ThisKeyword holds ":this" and ThisMarker holds "%this". The prefix is the only
		/// difference in text, so the field name is the only guide in code.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
		/// <summary>
		/// ResArrow looks up "res-&gt;", with the arrow after the word, and ResFromArrow at the end
		/// of the list looks up "-&gt;res", with the arrow before it. Arrow placement is the only
		/// difference between the two literals, so read the string rather than the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
		/// <summary>
		/// NewMarker holds "%new", while New holds ":new". Other "new" texts, such as
		/// "newdeclarations", "new-body", "new-sortby" and "newrow", are whole words or hyphenated
		/// names with their own lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
		/// <summary>
		/// IdMarker is one of three "id" atoms: "%id" here, IdAmp's "&amp;id" and IdKey's ":id".
		/// CompId's "compid" is a fourth, unrelated text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
		/// <summary>
		/// AssignMarker holds "%=", AssignOp holds ":=" and EqualOp holds ":==". ":=" and ":=="
		/// differ by one equals sign, so a miscopied literal silently yields a different atom
		/// rather than an error.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitializeComponentObjectCreationStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*initializecomponent-object-creation-statements*");
		/// <summary>
		/// "sheetviewconstructor" is one run of letters. ScConstructor ("sc+constructor") and
		/// ConstructorKey (":constructor") contain the same word but are separate lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SheetViewConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sheetviewconstructor");
		/// <summary>
		/// The digit in "sheet1varname" is part of the text. No numbered sibling is defined here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sheet1VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sheet1varname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoreWfcObjectMigration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("core-wfc-object-migration");
		/// <summary>
		/// This is the first of fourteen "spreadevent…-correction" literals. The fourteen cover
		/// rightclick, dragdrop, enterrow, advance, colwidthchange, leaverow, blockselected,
		/// buttonclicked, combocloseup, editmode, comboselchange, leavecell, change and click. Each
		/// has a partner whose literal appends "-parametercorrection". For example,
		/// "spreadeventrightclick-correction" plus "-parametercorrection" gives
		/// "spreadeventrightclick-correction-parametercorrection", which
		/// SpreadEventRightClickParamCorrection holds. Partners are not always adjacent in the
		/// list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventRightClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventrightclick-correction");
		/// <summary>
		/// Several fields come in value/type pairs, where the type field's literal is the value
		/// literal with "type" appended and no hyphen. "mousey" gives "mouseytype", and likewise
		/// "mousex"/"mousextype", "x"/"xtype", "y"/"ytype", "row"/"rowtype" and "col"/"coltype".
		/// The field names follow the same rule, for example MouseY and MouseYType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MouseY = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mousey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MouseYType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mouseytype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MouseX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mousex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MouseXType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mousextype");
		/// <summary>
		/// ClickType's literal already ends in "type", so its partner applies the pairing rule
		/// again: "clicktype" plus "type" gives "clicktypetype" for ClickTypeType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClickType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clicktype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClickTypeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clicktypetype");
		/// <summary>
		/// This literal is SpreadEventRightClickCorrection's text with "-parametercorrection"
		/// appended. The field name shortens that suffix to "ParamCorrection".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventRightClickParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventrightclick-correction-parametercorrection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventDragDropCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventdragdrop-correction");
		/// <summary>
		/// ":single" is colon-prefixed like ":boolean" (BooleanP) and ":integer" (IntegerP). The
		/// field name Single carries no P suffix, yet the three literals share the same form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Single = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":single");
		/// <summary>
		/// "y" is paired with "ytype" on the next line. The matching "xtype" follows, but the plain
		/// "x" field is declared much further down. That placement only changes when its getSymbol
		/// call runs during type initialization.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ytype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("xtype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controltype");
		/// <summary>
		/// This literal is the dragdrop correction text with "-parametercorrection" appended.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventDragDropParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventdragdrop-correction-parametercorrection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventEnterRowCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadevententerrow-correction");
		/// <summary>
		/// "rowislast", "newrowislast" and "rowwaslast" differ only inside the word run, so a
		/// one-letter slip gives a different atom. Each has its own "type" partner:
		/// "rowislasttype", "newrowislasttype" and "rowwaslasttype".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowIsLast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowislast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowIsLastType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowislasttype");
		/// <summary>
		/// This literal is the enterrow correction text with "-parametercorrection" appended.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventEnterRowParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadevententerrow-correction-parametercorrection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventAdvanceCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventadvance-correction");
		/// <summary>
		/// "advancenext" pairs with "advancenexttype" under the value/type rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceNext = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advancenext");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdvanceNextType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("advancenexttype");
		/// <summary>
		/// This literal is the advance correction text with "-parametercorrection" appended.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventAdvanceParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventadvance-correction-parametercorrection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventColWidthChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventcolwidthchange-correction");
		/// <summary>
		/// The col2 pair is declared before the col1 pair, and the plain "col"/"coltype" pair
		/// appears much later. The digit is part of each literal, so "col", "col1" and "col2" are
		/// three distinct atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Col2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Col2Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col2type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Col1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Col1Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col1type");
		/// <summary>
		/// This literal is the colwidthchange correction text with "-parametercorrection" appended.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventColWidthChangeParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventcolwidthchange-correction-parametercorrection");
		/// <summary>
		/// "old-type-complete-name" is one hyphenated literal. It is not assembled from OldType's
		/// "old-type" and GetCompleteName's "get-complete-name".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
		/// <summary>
		/// Hyphen use varies from one literal to the next. "propertiessettingsstatements" is one
		/// run of letters, while the neighbouring "data-bindings" and "object-type" are hyphenated.
		/// Copy a literal exactly rather than deriving it from the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertiesSettingsStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertiessettingsstatements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-bindings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
		/// <summary>
		/// The question mark is part of "is-activex?", as in the other "?"-suffixed literals here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
		/// <summary>
		/// ":wfc-object" carries a leading colon. CoreWfcObjectMigration's
		/// "core-wfc-object-migration" has none and is a separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object");
		/// <summary>
		/// "empty-segment?" ends in a question mark, unlike the other "segment" literals such as
		/// "map-segment" and "cons-segment".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		/// <summary>
		/// ":&lt;&gt;", ":==", ":and" and ":if" are the colon-prefixed operator texts in this
		/// stretch. Further down are ":-" (Minus), ":+" (Plus), ":=" (AssignOp), ":cast" and
		/// ":nop". Note that ":==" here and AssignOp's ":=" differ by one character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotEqualOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AndOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":and");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
		/// <summary>
		/// EqualP's "equal?" is a different atom from EqualOp's ":==". They differ in both spelling
		/// and prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		/// <summary>
		/// Modifier ("modifier"), Modifiers ("modifiers") and PrivateModifier (":private-modifier")
		/// are three separate lookups. The singular and plural differ by one trailing letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifier");
		/// <summary>
		/// Handles looks up "handles"; HandlesName further down looks up "handles-name". They are
		/// separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Handles = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles");
		/// <summary>
		/// "sub-leave-row" is hyphenated, while TranslateSpreadLeaveRowLeaveCell and
		/// SpreadEventLeaveRowCorrection use unhyphenated word runs for the same words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubLeaveRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-leave-row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
		/// <summary>
		/// "newdeclarations" has no hyphen, unlike other "new" literals such as "new-body" and
		/// "new-stats".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newdeclarations");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varname");
		/// <summary>
		/// The field named Class holds the atom for the lowercase text "class".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Class = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("class");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Wc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
		/// <summary>
		/// "translatespreadleaverowleavecell" is one run of letters. It is separate from the
		/// leaverow and leavecell correction literals, which contain the same words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateSpreadLeaveRowLeaveCell = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translatespreadleaverowleavecell");
		/// <summary>
		/// This is the "x" half of the pair whose "xtype" partner is XType, declared earlier in the
		/// list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// "spreadcontrol" is unhyphenated, while SpreadName's "spread-name" is hyphenated. The two
		/// are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadcontrol");
		/// <summary>
		/// "register-rule" and UseRule's "use-rule" share the "-rule" ending but are independent
		/// lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		/// <summary>
		/// ":curly", ":dimensions" and ":array" are colon-prefixed. The field names drop the colon,
		/// as with Cast (":cast") and Seq (":seq").
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Curly = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimensions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Array = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
		/// <summary>
		/// The sort literals form three stems, and "sortkey" is a prefix of "sortkeyorder".
		/// "sortby" has "sortbyconst", "new-sortby", "sortbyvalue" and "sortoperation-getsortby".
		/// "sortkey" has "new-sortkey", "sortkeyindex" and "sortoperation-getsortkey".
		/// "sortkeyorder" has "sortkeyorderconst", "new-sortkeyorder", "sortkeyordervalue",
		/// "sortkeyorderindex" and "sortoperation-getsortkeyorder". A text search for "sortkey"
		/// matches both key families, so check the whole literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortByConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortbyconst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSortRange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callsortrange");
		/// <summary>
		/// "else" has no colon, unlike IfOp's ":if". Code comparing against this atom matches only
		/// the bare text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortKeyOrderConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortkeyorderconst");
		/// <summary>
		/// ":-" is the colon-prefixed minus. Its counterpart ":+" is held by Plus further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Minus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
		/// <summary>
		/// Param holds ":param", ParamMarker holds "%param", and ParameterCorrector holds the
		/// unrelated word "parametercorrector".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom New = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		/// <summary>
		/// DefList's ":def-list" is a single literal. It is not built from Def's ":def", which is
		/// looked up separately further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortRange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortrange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSortKeyOrder = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-sortkeyorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSortKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-sortkey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSortBy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-sortby");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-stats");
		/// <summary>
		/// Three neighbouring fields hold the three stems of the sort group: "sortkeyorder",
		/// "sortkey" and "sortby".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortKeyOrder = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortkeyorder");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortkey");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortBy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortby");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateSortOperation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translatesortoperation");
		/// <summary>
		/// Of the three stems, "sortby" and "sortkeyorder" have a "…value" literal, and "sortkey"
		/// and "sortkeyorder" have an "…index" literal. "sortkey" has no "value" form in this list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortByValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortbyvalue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortOperationGetSortBy = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortoperation-getsortby");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortCol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortcol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortKeyIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortkeyindex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortOperationGetSortKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortoperation-getsortkey");
		/// <summary>
		/// "return" is a bare word with no prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Return = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("return");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		/// <summary>
		/// "pre-stats" and "post-stats" are hyphenated; Stats ("stats") and NewStats ("new-stats")
		/// are further down. Stmt's "stmt" is a separate abbreviation, not a singular of "stats".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostStats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("post-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stmt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stmt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortKeyOrderValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortkeyordervalue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortKeyOrderIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortkeyorderindex");
		/// <summary>
		/// This is the third "sortoperation-get…" literal, with the "sortkeyorder" stem.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortOperationGetSortKeyOrder = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortoperation-getsortkeyorder");
		/// <summary>
		/// "logm-error-behavior-different" and LogDifferentBehaviorEwi's
		/// "log-different-behavior-ewi" use the same words in a different order, with different
		/// prefixes. They are distinct atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogMErrorBehaviorDifferent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finalassignment");
		/// <summary>
		/// S2 ("s2") is declared before S0 ("s0") and S1 ("s1"). Declaration order only sets the
		/// order of their getSymbol calls.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		/// <summary>
		/// "extmodeassignment" and "extmodevalue" share the "extmode" stem.
		/// TranslateSpreadScrollbarExtMode and AddNotUpgradedEwisScrollbarExtMode end with the same
		/// word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtModeAssignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extmodeassignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtModeValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extmodevalue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftSide = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leftside");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		/// <summary>
		/// "translatespreadscrollbarextmode" is one run of letters and ends with the "extmode" word
		/// used by ExtModeAssignment and ExtModeValue.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TranslateSpreadScrollbarExtMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translatespreadscrollbarextmode");
		/// <summary>
		/// The hyphen in "spread-actionsort" sits after "spread", unlike the unhyphenated
		/// "spreadcontrol".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadActionSort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spread-actionsort");
		/// <summary>
		/// ":valinarray" is colon-prefixed and written as one run of letters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		/// <summary>
		/// "sortstat" is singular and separate from Stats ("stats") and from the sort key families.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SortStat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sortstat");
		/// <summary>
		/// "addnotupgradedewis" is a prefix of AddNotUpgradedEwisScrollbarExtMode's
		/// "addnotupgradedewisscrollbarextmode". A prefix search finds both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNotUpgradedEwis = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addnotupgradedewis");
		/// <summary>
		/// The field name reads NotUpgraded, but the literal passed to getSymbol is
		/// "logm-was-notupgrated" exactly as written. Code that must match this atom has to use
		/// this same spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogMWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-was-notupgrated");
		/// <summary>
		/// The ampersand in "log-&amp;-get-ewi" sits in the middle of the text and is not one of
		/// the "&amp;"-prefixed literals such as "&amp;id".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		/// <summary>
		/// "assignment" is a bare word. FinalAssignment ("finalassignment") and ExtModeAssignment
		/// ("extmodeassignment") append it to other words without a hyphen.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Assignment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("assignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		/// <summary>
		/// "currcontrol" and "prev" are plain lowercase words without prefixes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrControl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currcontrol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prev = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prev");
		/// <summary>
		/// The digits in "ewi-2064-logged" are ordinary characters of the literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ewi2064Logged = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ewi-2064-logged");
		/// <summary>
		/// Name holds "name", Control holds "control" and ControlNameKey holds "controlname". The
		/// latter differs from ControlName's "control-name" only by the missing hyphen.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Control = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlNameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controlname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNotUpgradedEwisScrollbarExtMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addnotupgradedewisscrollbarextmode");
		/// <summary>
		/// "actionconstants" is unhyphenated, unlike SpreadActionSort's "spread-actionsort".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActionConstants = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("actionconstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopOp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
		/// <summary>
		/// R holds the one-letter text "r".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
		/// <summary>
		/// The leaverow correction literal. Its pair
		/// "spreadeventleaverow-correction-parametercorrection" comes five fields later. In between
		/// sit the "…type" atoms for newrowislast, allcellshavedata, rowchanged and rowwaslast,
		/// whose value atoms appear further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventLeaveRowCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventleaverow-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRowIsLastType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newrowislasttype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllCellsHaveDataType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("allcellshavedatatype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowChangedType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowchangedtype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowWasLastType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowwaslasttype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventLeaveRowParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventleaverow-correction-parametercorrection");
		/// <summary>
		/// The blockselected correction literal. The eight fields between it and its
		/// "-parametercorrection" partner are four value/type pairs: blockrow2, blockcol2, blockrow
		/// and blockcol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventBlockSelectedCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventblockselected-correction");
		/// <summary>
		/// The digit makes "blockrow2" distinct from "blockrow"; the same holds for "blockcol2" and
		/// "blockcol".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockRow2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blockrow2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockRow2Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blockrow2type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockCol2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blockcol2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockCol2Type = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blockcol2type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blockrow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockRowType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blockrowtype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockCol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blockcol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlockColType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blockcoltype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventBlockSelectedParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventblockselected-correction-parametercorrection");
		/// <summary>
		/// The buttonclicked correction literal. Its value/type pair is
		/// "buttondown"/"buttondowntype", followed by its "-parametercorrection" partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventButtonClickedCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventbuttonclicked-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ButtonDown = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buttondown");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ButtonDownType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buttondowntype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventButtonClickedParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventbuttonclicked-correction-parametercorrection");
		/// <summary>
		/// The combocloseup correction literal. Its value/type pair is "selchange"/"selchangetype".
		/// The comboselchange correction below has its own literals and reuses none of these texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventComboCloseupCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventcombocloseup-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelChange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selchange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelChangeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("selchangetype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventComboCloseupParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventcombocloseup-correction-parametercorrection");
		/// <summary>
		/// "log-different-behavior-ewi" is hyphenated throughout. LogAndGetEwi's
		/// "log-&amp;-get-ewi" is a separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		/// <summary>
		/// IdAmp holds "&amp;id", the ampersand member of the three "id" atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdAmp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		/// <summary>
		/// The editmode correction literal. StringP ("string"), ComName ("com-name"), EventName
		/// ("eventname"), CompId ("compid"), the changemade pair and the mode pair come between it
		/// and its "-parametercorrection" partner.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventEditModeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventeditmode-correction");
		/// <summary>
		/// The field is named StringP, but its literal is the bare "string" with no question mark
		/// and no colon.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("com-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeMade = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changemade");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeMadeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changemadetype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModeType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modetype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventEditModeParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventeditmode-correction-parametercorrection");
		/// <summary>
		/// The comboselchange correction and its "-parametercorrection" partner are declared back
		/// to back, with no value/type pairs between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventComboSelChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventcomboselchange-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventComboSelChangeParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventcomboselchange-correction-parametercorrection");
		/// <summary>
		/// The star-wrapped "*selective-rules-manager*" and the unwrapped "use-rule" on the next
		/// line are independent lookups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
		/// <summary>
		/// The leavecell correction literal. Its partner comes last in a long run of fields. That
		/// run holds T7 down to T1 ("t7".."t1") and F7 down to F1 ("f7".."f1") in descending order,
		/// interleaved with value atoms such as "newrowislast", "allcellshavedata", "rowchanged",
		/// "rowwaslast", "cancel", "newrow" and "newcol". F2 and F1 are declared later still.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventLeaveCellCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventleavecell-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f7");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRowIsLast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newrowislast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f6");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t5");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllCellsHaveData = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("allcellshavedata");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowChanged = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowchanged");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowWasLast = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowwaslast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t1");
		/// <summary>
		/// ":boolean" is colon-prefixed; the P in the field name BooleanP does not appear in the
		/// text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
		/// <summary>
		/// "cancel" pairs with "canceltype" under the value/type rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cancel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CancelType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("canceltype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f5");
		/// <summary>
		/// "newrow" and "newcol" each pair with a "…type" atom. "newrow" is also a prefix of
		/// "newrowislast", so a prefix search finds both.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newrow");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRowType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newrowtype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f4");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewCol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newcol");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewColType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newcoltype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventLeaveCellParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventleavecell-correction-parametercorrection");
		/// <summary>
		/// The change correction literal. Its partner on the next line appends
		/// "-parametercorrection".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventchange-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventChangeParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventchange-correction-parametercorrection");
		/// <summary>
		/// "sub-decl" has no colon, while VbSubDecl holds ":vb-sub-decl"; they are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sub-decl");
		/// <summary>
		/// "componentname-from-eventname" is one literal. CompNameKey holds "compname", ComName
		/// holds "com-name" and EventName holds "eventname"; none of these is built from the
		/// others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ComponentNameFromEventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("componentname-from-eventname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompNameKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compname");
		/// <summary>
		/// The click correction literal. It is followed by EventParamName ("eventparamname"), the
		/// colon atoms ":+", ":integer" and ":def", and the row and col value/type pairs. F2 and F1
		/// are declared among those pairs, and the "-parametercorrection" partner comes last.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventclick-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventparamname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		/// <summary>
		/// ":def" is the short form; DefList's ":def-list" is a separate atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Def = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Row = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RowType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowtype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Col = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coltype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f1");
		/// <summary>
		/// This is the last of the fourteen "-parametercorrection" literals; it appends that suffix
		/// to the click correction text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SpreadEventClickParamCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("spreadeventclick-correction-parametercorrection");
		/// <summary>
		/// "callxoperator" is one run of letters and is unrelated to CallMarker's "%call".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		/// <summary>
		/// "handles-name" is hyphenated and distinct from Handles's "handles".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Imps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		/// <summary>
		/// TypeKey holds the bare "type", without the "&amp;" of TypeMarker or the "the-" of
		/// TheType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		/// <summary>
		/// ":vb-sub-decl" and ":vb-arg" share the colon-and-"vb" opening.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEventArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*new-event-args*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewEventSenderArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*new-event-sender-arg*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArg = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
		/// <summary>
		/// Segment holds the bare "segment", the plain form of the stem used by the other "segment"
		/// literals.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeRubyEventParamsToWfcEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changerubyeventparamstowfcevents");
		/// <summary>
		/// "body" and "new-body" are separate lookups, as are "args" and the colon-prefixed
		/// ":vb-arg".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		/// <summary>
		/// "parametercorrector" is its own literal. It is not the "-parametercorrection" suffix
		/// that the spreadevent partners end with.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParameterCorrector = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parametercorrector");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Seq = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewBody = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-body");
		/// <summary>
		/// "generalevent-correction" also ends in "-correction", but no "-parametercorrection"
		/// partner for it is defined in this list.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneralEventCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generalevent-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddNamespaceToCut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-namespace-to-cut");
		/// <summary>
		/// "*helpers*" is the last of the star-wrapped literals here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		/// <summary>
		/// The plus in "sc+constructor" is ordinary text. ConstructorKey's ":constructor" and
		/// SheetViewConstructor's "sheetviewconstructor" are separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+constructor");
		/// <summary>
		/// "getspreadcellrangeconst" and GetCellTypeConst's "getcelltypeconst" both end in "const",
		/// like "sortbyconst" and "sortkeyorderconst".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSpreadCellRangeConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getspreadcellrangeconst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("typename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// ConstructorKey, IdKey, DotKey and FunCallKey all hold colon-prefixed texts. "Key" in a
		/// field name here marks no consistent prefix, since ControlNameKey and CompNameKey hold
		/// unprefixed words.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCellTypeConst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getcelltypeconst");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunCallKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// "add-import" is hyphenated, like "add-namespace-to-cut", unlike the unhyphenated
		/// "addnotupgradedewis".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Obj = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("obj");
		/// <summary>
		/// "-&gt;res" puts the arrow before the word, the reverse of ResArrow's "res-&gt;".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResFromArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Migx = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migx");
		/// <summary>
		/// This is the last initializer, so its getSymbol call is the final lookup performed when
		/// the type is initialized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCurrentSpreadCell = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getcurrentspreadcell");
	}
}
