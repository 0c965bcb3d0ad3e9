/*
 * Holds, as public static fields, the symbol and literal atoms that other code reads directly
 * rather than looking up names or building atoms at each use. SymbolCatalog gets every SymbolAtom
 * from SymbolTable.getSymbol with a fixed name. LiteralCatalog builds its StringAtom and
 * IntegerAtom values with new, and adds five Compound fields that start as null. All fields are
 * set by C# static field initializers, which run once per application domain, in textual order,
 * before a class's statics are first used, so no setup call is needed. None of the fields is
 * readonly, so any code can replace a value, and every later reader will see the change.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_NtDpnDumMjcVujmt_mtq
{    
#region SYMBOL CLASS
	/// <summary>
	/// SymbolTable.getSymbol runs for every field during type initialization, so SymbolTable must
	/// be usable by the time SymbolCatalog is first touched. If any of these calls throws, the type
	/// initializer fails, and every later access to any SymbolCatalog member raises
	/// TypeInitializationException.
	/// </summary>
	[System.Serializable()]
	public class SymbolCatalog
	{
		/*Forward declaring symbols*/
		public static SymbolAtom DefMarker=SymbolTable.getSymbol(":def");
		/// <summary>
		/// Each name is passed exactly as written, prefix characters included, so ":def" and
		/// "&amp;integer" are requested with their leading ':' and '&amp;'. Changing even one
		/// character changes which name SymbolTable is asked for.
		/// </summary>
		public static SymbolAtom IntegerTypeMarker=SymbolTable.getSymbol("&integer");
		/// <summary>
		/// MinusOperator asks for ":-", while DashOperator further down asks for "-". These are two
		/// separate lookups under two different names, so code should use whichever field matches
		/// the spelling it needs.
		/// </summary>
		public static SymbolAtom MinusOperator=SymbolTable.getSymbol(":-");
		public static SymbolAtom SimplifyArithmeticExpression=SymbolTable.getSymbol("simplify-arithmetic-expression");
		public static SymbolAtom FuncallMarker=SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// The asterisks are part of the requested name. "*statements-control*" and
		/// "statements-control" are different strings passed to getSymbol.
		/// </summary>
		public static SymbolAtom StatementsControl=SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom AddPreStats=SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom GetNewVarName=SymbolTable.getSymbol("get-new-var-name");
		public static SymbolAtom TempVarName=SymbolTable.getSymbol("tempvarname");
		/// <summary>
		/// Short names such as "sch", "s1", "s2" and "expr3" are requested under exactly these
		/// spellings. The field names only echo them, so a rename of a field leaves the requested
		/// symbol unchanged.
		/// </summary>
		public static SymbolAtom SchSymbol=SymbolTable.getSymbol("sch");
		public static SymbolAtom Functor=SymbolTable.getSymbol("functor");
		public static SymbolAtom SymbolS1=SymbolTable.getSymbol("s1");
		public static SymbolAtom SymbolS2=SymbolTable.getSymbol("s2");
		public static SymbolAtom Expr3Symbol=SymbolTable.getSymbol("expr3");
		public static SymbolAtom Sch2Symbol=SymbolTable.getSymbol("sch2");
		public static SymbolAtom Expr4Symbol=SymbolTable.getSymbol("expr4");
		public static SymbolAtom Expr5Symbol=SymbolTable.getSymbol("expr5");
		public static SymbolAtom SetMarker=SymbolTable.getSymbol("&set");
		public static SymbolAtom Left=SymbolTable.getSymbol("left");
		public static SymbolAtom Expr2Symbol=SymbolTable.getSymbol("expr2");
		/// <summary>
		/// Like "*statements-control*", this name keeps its surrounding asterisks when it is passed
		/// to getSymbol.
		/// </summary>
		public static SymbolAtom CurrentStatement=SymbolTable.getSymbol("*current-statement*");
		public static SymbolAtom NameSymbol=SymbolTable.getSymbol("name");
		public static SymbolAtom NullPredicate=SymbolTable.getSymbol("null?");
		public static SymbolAtom FuncSymbol=SymbolTable.getSymbol("func");
		public static SymbolAtom SegmentRef=SymbolTable.getSymbol("segment-ref");
		public static SymbolAtom PlusOperator=SymbolTable.getSymbol("+");
		public static SymbolAtom MapSegment=SymbolTable.getSymbol("map-segment");
		public static SymbolAtom SegmentFlatten=SymbolTable.getSymbol("segment-flatten");
		public static SymbolAtom CurrentIndex=SymbolTable.getSymbol("current-index");
		public static SymbolAtom ParamFunctions=SymbolTable.getSymbol("param-functions");
		public static SymbolAtom Initializers=SymbolTable.getSymbol("initializers");
		public static SymbolAtom SegmentLength=SymbolTable.getSymbol("segment-length");
		public static SymbolAtom GreaterOperator=SymbolTable.getSymbol(">");
		public static SymbolAtom SegmentFirst=SymbolTable.getSymbol("segment-first");
		public static SymbolAtom HasIndexPredicate=SymbolTable.getSymbol("has-index?");
		public static SymbolAtom TargetCtrlNameFunction=SymbolTable.getSymbol("target-ctrl-name-function");
		/// <summary>
		/// ConstructorSymbol asks for "constructor", while ConstructorMarker further down asks for
		/// ":constructor". Only the leading colon separates the two lookups.
		/// </summary>
		public static SymbolAtom ConstructorSymbol=SymbolTable.getSymbol("constructor");
		/// <summary>
		/// The string is the exact name requested, and the field name does not follow it word for
		/// word. Editing the string changes which symbol is fetched.
		/// </summary>
		public static SymbolAtom LogErrorBehaviorDifferent=SymbolTable.getSymbol("logm-error-behavior-different");
		public static SymbolAtom ObjectType=SymbolTable.getSymbol("object-type");
		public static SymbolAtom RsSetObjectType=SymbolTable.getSymbol("rs-setobjecttype");
		public static SymbolAtom SymbolS=SymbolTable.getSymbol("s");
		/// <summary>
		/// The '&amp;'-prefixed names here, "&amp;call" and later "&amp;param-list" and
		/// "&amp;default-value", are requested with their ampersand. Each is a separate name from
		/// the same word without it.
		/// </summary>
		public static SymbolAtom CallMarker=SymbolTable.getSymbol("&call");
		public static SymbolAtom ParamListMarker=SymbolTable.getSymbol("&param-list");
		public static SymbolAtom CallParams=SymbolTable.getSymbol("call-params");
		public static SymbolAtom ExpressionSymbol=SymbolTable.getSymbol("expression");
		public static SymbolAtom AddInsertMap=SymbolTable.getSymbol("add-insert-map");
		public static SymbolAtom GetToolbarButtonTypeGivenStyle=SymbolTable.getSymbol("get-toolbar-button-type-given-style");
		public static SymbolAtom P1Symbol=SymbolTable.getSymbol("p1");
		public static SymbolAtom P2Symbol=SymbolTable.getSymbol("p2");
		public static SymbolAtom P3Symbol=SymbolTable.getSymbol("p3");
		public static SymbolAtom P4Symbol=SymbolTable.getSymbol("p4");
		public static SymbolAtom Rest=SymbolTable.getSymbol("rest");
		public static SymbolAtom AddInsertIbuttonsControl=SymbolTable.getSymbol("add-insert-ibuttons-control");
		public static SymbolAtom ParamsSymbol=SymbolTable.getSymbol("params");
		public static SymbolAtom Owner=SymbolTable.getSymbol("owner");
		public static SymbolAtom ParamMarker=SymbolTable.getSymbol(":param");
		public static SymbolAtom CtrlName=SymbolTable.getSymbol("ctrl-name");
		public static SymbolAtom ConstructorMarker=SymbolTable.getSymbol(":constructor");
		public static SymbolAtom NewMarker=SymbolTable.getSymbol(":new");
		public static SymbolAtom AddInsertDefaultCtrl=SymbolTable.getSymbol("add-insert-default-ctrl");
		public static SymbolAtom IsVbNumericType=SymbolTable.getSymbol("is-vb-numeric-type?");
		public static SymbolAtom AddInsertImageArg=SymbolTable.getSymbol("add-insert-image-arg");
		public static SymbolAtom DefaultValueMarker=SymbolTable.getSymbol("&default-value");
		public static SymbolAtom CurrentParam=SymbolTable.getSymbol("current-param");
		public static SymbolAtom CurrentType=SymbolTable.getSymbol("current-type");
		public static SymbolAtom ForceType=SymbolTable.getSymbol("force-type");
		public static SymbolAtom PropName=SymbolTable.getSymbol("prop-name");
		public static SymbolAtom AddInsertDefaultArg=SymbolTable.getSymbol("add-insert-default-arg");
		public static SymbolAtom CallXOperator=SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom NumberPredicate=SymbolTable.getSymbol("number?");
		public static SymbolAtom LessOperator=SymbolTable.getSymbol("<");
		public static SymbolAtom NSymbol=SymbolTable.getSymbol("n");
		public static SymbolAtom DashOperator=SymbolTable.getSymbol("-");
		public static SymbolAtom ValSymbol=SymbolTable.getSymbol("val");
		public static SymbolAtom SegSymbol=SymbolTable.getSymbol("seg");
		public static SymbolAtom FillSegment=SymbolTable.getSymbol("fill-segment");
		/// <summary>
		/// The '+' inside "sw-feature+mscomctllib" is part of the single name passed to getSymbol,
		/// not an operator applied at this point.
		/// </summary>
		public static SymbolAtom SwFeatureMscomctllib=SymbolTable.getSymbol("sw-feature+mscomctllib");
		public static SymbolAtom SwitchableFeatureManager=SymbolTable.getSymbol("*switchable-feature-manager*");
		public static SymbolAtom IsFeatureOn=SymbolTable.getSymbol("is-feature-on?");
		public static SymbolAtom SegmentSymbol=SymbolTable.getSymbol("segment");
		public static SymbolAtom NotSupportedClasses=SymbolTable.getSymbol("*not-supported-classes*");
		public static SymbolAtom IsDesignMode=SymbolTable.getSymbol("*is-design-mode*");
		/// <summary>
		/// The requested name is taken character for character from this string, not from the field
		/// name. Any edit to the spelling requests a different symbol.
		/// </summary>
		public static SymbolAtom LogWasNotUpgraded=SymbolTable.getSymbol("logm-was-notupgrated");
		public static SymbolAtom LogEwi=SymbolTable.getSymbol("log-ewi");
		/// <summary>
		/// AssignMarker asks for ":=" and CompoundAssignMarker asks for "&amp;=". The two lookups
		/// differ in their first character only.
		/// </summary>
		public static SymbolAtom AssignMarker=SymbolTable.getSymbol(":=");
		public static SymbolAtom CompoundAssignMarker=SymbolTable.getSymbol("&=");
		public static SymbolAtom StringPredicate=SymbolTable.getSymbol("string?");
		public static SymbolAtom IsVbUserType=SymbolTable.getSymbol("is-vb-user-type?");
		public static SymbolAtom GetCompleteName=SymbolTable.getSymbol("get-complete-name");
		public static SymbolAtom EqualPredicate=SymbolTable.getSymbol("equal?");
		/// <summary>
		/// IdMarker asks for "&amp;id", while IdKeyword below asks for ":id". In the same way,
		/// DotMarker asks for ":dot" and DotAmpMarker asks for "&amp;dot", so each pair gives two
		/// separate lookups.
		/// </summary>
		public static SymbolAtom IdMarker=SymbolTable.getSymbol("&id");
		public static SymbolAtom SymbolTableSymbol=SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetTypeSymbol=SymbolTable.getSymbol("get-type");
		public static SymbolAtom TheType=SymbolTable.getSymbol("the-type");
		public static SymbolAtom ZSymbol=SymbolTable.getSymbol("z");
		public static SymbolAtom PropertyName=SymbolTable.getSymbol("property-name");
		public static SymbolAtom IdKeyword=SymbolTable.getSymbol(":id");
		/// <summary>
		/// "-&gt;res" is one name, arrow included, passed whole to getSymbol.
		/// </summary>
		public static SymbolAtom ResArrow=SymbolTable.getSymbol("->res");
		public static SymbolAtom DotMarker=SymbolTable.getSymbol(":dot");
		public static SymbolAtom DotAmpMarker=SymbolTable.getSymbol("&dot");
		public static SymbolAtom XSymbol=SymbolTable.getSymbol("x");
		public static SymbolAtom ExprSymbol=SymbolTable.getSymbol("expr");
		public static SymbolAtom MapListViewImage=SymbolTable.getSymbol("map-list-view-image");
		//--- end of forward declaration block
	}
#endregion

#region STRINGS CLASS
	/// <summary>
	/// Unlike SymbolCatalog, these atoms are built with new rather than fetched from a table. Each
	/// field is therefore its own object, created once at type initialization. All code reading a
	/// field shares that one instance until some code assigns a new one.
	/// </summary>
	[System.Serializable()]
	public class LiteralCatalog
	{
		/// <summary>
		/// "Insert" and later "Add" are held as StringAtom text values, not as symbols from
		/// SymbolTable.
		/// </summary>
		public static StringAtom InsertText=new StringAtom("Insert");
		public static StringAtom TempCtrlVarText=new StringAtom("tempCtrlVar");
		/// <summary>
		/// The ToolStrip type names are full names, namespace plus type, stored as plain string
		/// atoms.
		/// </summary>
		public static StringAtom ToolStripSeparatorType=new StringAtom("System.Windows.Forms.ToolStripSeparator");
		public static StringAtom EmptyText=new StringAtom("");
		public static StringAtom AddText=new StringAtom("Add");
		public static StringAtom ToolStripButtonType=new StringAtom("System.Windows.Forms.ToolStripButton");
		public static StringAtom ImageIndexProperty=new StringAtom("ImageIndex");
		public static StringAtom ImageKeyProperty=new StringAtom("ImageKey");
		/// <summary>
		/// OneValue and ZeroValue each hold a single IntegerAtom built here. Readers get the same
		/// object every time, not a fresh atom per use.
		/// </summary>
		public static IntegerAtom OneValue=new IntegerAtom(1);
		public static IntegerAtom ZeroValue=new IntegerAtom(0);
		/// <summary>
		/// Each of the MSComctlLib type names from here through PanelAutoSizeConstantsType is a
		/// full name, "MSComctlLib." followed by the type, stored as its own StringAtom.
		/// </summary>
		public static StringAtom ImageDrawConstantsType=new StringAtom("MSComctlLib.ImageDrawConstants");
		public static StringAtom DataObjectType=new StringAtom("MSComctlLib.DataObject");
		public static StringAtom ValueConstantsType=new StringAtom("MSComctlLib.ValueConstants");
		public static StringAtom TreeStyleConstantsType=new StringAtom("MSComctlLib.TreeStyleConstants");
		public static StringAtom TreeRelationshipConstantsType=new StringAtom("MSComctlLib.TreeRelationshipConstants");
		public static StringAtom TreeLineStyleConstantsType=new StringAtom("MSComctlLib.TreeLineStyleConstants");
		public static StringAtom TextPositionConstantsType=new StringAtom("MSComctlLib.TextPositionConstants");
		public static StringAtom TabSelStyleConstantsType=new StringAtom("MSComctlLib.TabSelStyleConstants");
		public static StringAtom ScrollingConstantsType=new StringAtom("MSComctlLib.ScrollingConstants");
		public static StringAtom SbarStyleConstantsType=new StringAtom("MSComctlLib.SbarStyleConstants");
		public static StringAtom OLEDropEffectConstantsType=new StringAtom("MSComctlLib.OLEDropEffectConstants");
		public static StringAtom OLEDropConstantsType=new StringAtom("MSComctlLib.OLEDropConstants");
		public static StringAtom OLEDragConstantsType=new StringAtom("MSComctlLib.OLEDragConstants");
		public static StringAtom ListTextBackgroundConstantsType=new StringAtom("MSComctlLib.ListTextBackgroundConstants");
		public static StringAtom ListLabelEditConstantsType=new StringAtom("MSComctlLib.ListLabelEditConstants");
		public static StringAtom ListFindItemWhereConstantsType=new StringAtom("MSComctlLib.ListFindItemWhereConstants");
		public static StringAtom ListFindItemHowConstantsType=new StringAtom("MSComctlLib.ListFindItemHowConstants");
		public static StringAtom ErrorConstantsType=new StringAtom("MSComctlLib.ErrorConstants");
		public static StringAtom DragOverConstantsType=new StringAtom("MSComctlLib.DragOverConstants");
		public static StringAtom ClipBoardConstantsType=new StringAtom("MSComctlLib.ClipBoardConstants");
		public static StringAtom PanelAutoSizeConstantsType=new StringAtom("MSComctlLib.PanelAutoSizeConstants");
		/// <summary>
		/// "match-case!" is stored as a StringAtom, so it is a text value here, not a name looked
		/// up in SymbolTable.
		/// </summary>
		public static StringAtom MatchCaseText=new StringAtom("match-case!");
		/// <summary>
		/// The two ImageList names differ only in their prefix, "MSComctlLib." against
		/// "ComctlLib.", and each has its own atom, so code that handles ImageList may need to
		/// check both.
		/// </summary>
		public static StringAtom MSComctlImageListType=new StringAtom("MSComctlLib.ImageList");
		public static StringAtom ComctlImageListType=new StringAtom("ComctlLib.ImageList");
		/// <summary>
		/// These five Compound fields start as null and get no value in this class. Any reader must
		/// handle null until some other code assigns them.
		/// </summary>
		public static Compound PendingCompoundA=null;
		public static Compound PendingCompoundB=null;
		public static Compound PendingCompoundC=null;
		public static Compound PendingCompoundD=null;
		public static Compound PendingCompoundE=null;
	}
#endregion
}
