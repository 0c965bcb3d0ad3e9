/*
 * Holds shared, pre-built values for the Kablok runtime in two classes. One class holds symbol
 * atoms looked up by name; the other holds compound slots plus string and integer atoms used as
 * literals. All members are public static fields set by their initializers when each class is
 * first touched, so callers read them instead of building new atoms each time. Neither class has
 * methods or instance state. The compound slots start null and nothing here fills them.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTDpmvno_drarovel
{
	/// <summary>
	/// Caches symbol atoms by name. Each initializer calls SymbolTable.getSymbol once, in
	/// declaration order, during type initialization, so the first access to any member pays for
	/// every lookup below. Because all fields are static, the Serializable attribute carries none
	/// of them with a serialized instance.
	/// </summary>
	[Serializable]
	public class InterpreterSymbols
	{
		/// <summary>
		/// The asterisks are part of the string passed to getSymbol, not C# syntax, so the name is
		/// looked up exactly as written.
		/// </summary>
		public static SymbolAtom IsDesignModeSymbol = SymbolTable.getSymbol("*is-design-mode*");
		public static SymbolAtom LogWasNotUpgradedFuncSymbol = SymbolTable.getSymbol("log-was-not-upgraded-func");
		/// <summary>
		/// The leading colon is part of the looked-up string, so this is a different lookup from a
		/// plain "nop".
		/// </summary>
		public static SymbolAtom NopSymbol = SymbolTable.getSymbol(":nop");
		public static SymbolAtom RemoveCurrentStatementSymbol = SymbolTable.getSymbol("remove-current-statement");
		public static SymbolAtom AddPostStatsSymbol = SymbolTable.getSymbol("add-post-stats");
		/// <summary>
		/// This is looked up under a one-character string, as are LabelSymbol, ElementSymbol,
		/// YSymbol, WSymbol, ZSymbol and XSymbol; nothing checks the field name against that
		/// string.
		/// </summary>
		public static SymbolAtom FormSymbol = SymbolTable.getSymbol("f");
		/// <summary>
		/// The ampersand prefix is part of the name, so "&amp;string" and a plain "string" would be
		/// separate lookups.
		/// </summary>
		public static SymbolAtom StringTypeSymbol = SymbolTable.getSymbol("&string");
		public static SymbolAtom StandardFieldOptionsSymbol = SymbolTable.getSymbol("standard-field-options");
		public static SymbolAtom ElementSymbol = SymbolTable.getSymbol("e");
		public static SymbolAtom LogWasNotUpgradedSymbol = SymbolTable.getSymbol("log-was-not-upgraded");
		/// <summary>
		/// Trailing question marks, here and in the enum and const checks below, are passed to
		/// getSymbol unchanged.
		/// </summary>
		public static SymbolAtom IsIntegerSymbol = SymbolTable.getSymbol("integer?");
		public static SymbolAtom GetConstValueSymbol = SymbolTable.getSymbol("get-const-value");
		public static SymbolAtom GetValueFromEnumMemberSymbol = SymbolTable.getSymbol("get-value-from-enum-member");
		public static SymbolAtom ConstValueSymbol = SymbolTable.getSymbol("const-value");
		public static SymbolAtom IntegerTypeSymbol = SymbolTable.getSymbol("&integer");
		public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
		public static SymbolAtom SymbolTableSymbol = SymbolTable.getSymbol("*symbol-table*");
		public static SymbolAtom GetTypeSymbol = SymbolTable.getSymbol("get-type");
		public static SymbolAtom IsEnumElementSymbol = SymbolTable.getSymbol("is-enum-element?");
		public static SymbolAtom IsEnumSymbol = SymbolTable.getSymbol("enum?");
		public static SymbolAtom IsConstSymbol = SymbolTable.getSymbol("is-const?");
		/// <summary>
		/// IsConstSymbol and IsConstantSymbol come from different strings, "is-const?" and
		/// "const?", so the two are not interchangeable even though their field names are close.
		/// </summary>
		public static SymbolAtom IsConstantSymbol = SymbolTable.getSymbol("const?");
		public static SymbolAtom IdSymbol = SymbolTable.getSymbol(":id");
		public static SymbolAtom ValInArraySymbol = SymbolTable.getSymbol(":valinarray");
		public static SymbolAtom DotSymbol = SymbolTable.getSymbol(":dot");
		/// <summary>
		/// Operator-like names such as ":=" and "&amp;=" are plain strings to getSymbol; C# does
		/// not interpret them.
		/// </summary>
		public static SymbolAtom AssignSymbol = SymbolTable.getSymbol(":=");
		public static SymbolAtom StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom AddPreStatsSymbol = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom LabelSymbol = SymbolTable.getSymbol("l");
		public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
		public static SymbolAtom WithJokerSymbol = SymbolTable.getSymbol("&with-joker");
		public static SymbolAtom ResultArrowSymbol = SymbolTable.getSymbol("->res");
		public static SymbolAtom ColumnSymbol = SymbolTable.getSymbol("column");
		public static SymbolAtom WithExpressionStackSymbol = SymbolTable.getSymbol("*with-expression-stack*");
		public static SymbolAtom SegmentFirstSymbol = SymbolTable.getSymbol("segment-first");
		public static SymbolAtom AndAssignSymbol = SymbolTable.getSymbol("&=");
		public static SymbolAtom WSymbol = SymbolTable.getSymbol("w");
		public static SymbolAtom DotRefSymbol = SymbolTable.getSymbol("&dot");
		public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
		public static SymbolAtom CallSymbol = SymbolTable.getSymbol("&call");
		public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom IndexSymbol = SymbolTable.getSymbol("index");
		public static SymbolAtom DotWithSymbol = SymbolTable.getSymbol("&dot-with");
		/// <summary>
		/// IdRefSymbol ("&amp;id") and IdSymbol (":id") come from different strings, just as
		/// DotRefSymbol, DotWithSymbol and DotSymbol each come from their own string.
		/// </summary>
		public static SymbolAtom IdRefSymbol = SymbolTable.getSymbol("&id");
		public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
		public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TypeRefSymbol = SymbolTable.getSymbol("&type");
		public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		/// <summary>
		/// EvalSymbol and EvalDepthFirstSymbol are separate lookups under "eval" and
		/// "eval-depth-first".
		/// </summary>
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The string spelled "identation" is what gets looked up. Renaming the field is harmless,
		/// but changing the string changes which symbol is fetched.
		/// </summary>
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");

	}
	/// <summary>
	/// Static literal pool. Here too, Serializable has no effect, because the class holds no
	/// instance state.
	/// </summary>
	[Serializable]
	public class GridMapLiterals
	{
		/// <summary>
		/// These seventeen compound slots begin null, so a reader must check for null or make sure
		/// something has assigned them first. They are public and not readonly, so any code can
		/// replace them, and every later reader sees the new value.
		/// </summary>
		public static Compound CellCompoundA = null;
		public static Compound CellCompoundB = null;
		public static Compound CellCompoundC = null;
		public static Compound CellCompoundD = null;
		public static Compound CellCompoundE = null;
		public static Compound CellCompoundF = null;
		public static Compound CellCompoundG = null;
		public static Compound CellCompoundH = null;
		public static Compound CellCompoundI = null;
		public static Compound CellCompoundJ = null;
		public static Compound CellCompoundK = null;
		public static Compound CellCompoundL = null;
		public static Compound CellCompoundM = null;
		public static Compound CellCompoundN = null;
		public static Compound CellCompoundO = null;
		public static Compound CellCompoundP = null;
		public static Compound CellCompoundQ = null;

		/// <summary>
		/// Each atom is constructed once here and shared by all readers. The fields are not
		/// readonly, so reassigning one changes it for everyone who reads it afterwards.
		/// </summary>
		public static StringAtom CellTextAtom = new StringAtom("CellText");
		public static StringAtom WidthAtom = new StringAtom("Width");
		public static StringAtom ValueAtom = new StringAtom("Value");
		public static StringAtom TextAtom = new StringAtom("Text");
		public static StringAtom StyleAtom = new StringAtom("Style");
		public static StringAtom LockedAtom = new StringAtom("Locked");
		public static StringAtom CaptionAlignmentAtom = new StringAtom("CaptionAlignment");
		/// <summary>
		/// These ssColCapAlign names are declared beside an integer atom (3, next to the center
		/// name). This class pairs nothing itself, so any mapping between names and numbers is made
		/// where they are read.
		/// </summary>
		public static StringAtom UseColumnAlignmentAtom = new StringAtom("ssColCapAlignUseColumnAlignment");
		public static IntegerAtom CaptionAlignCenterCodeAtom = new IntegerAtom(3);
		public static StringAtom CaptionAlignCenterAtom = new StringAtom("ssColCapAlignCenter");
		public static StringAtom CaptionAlignRightJustifyAtom = new StringAtom("ssColCapAlignRightJustify");
		public static StringAtom CaptionAlignLeftJustifyAtom = new StringAtom("ssColCapAlignLeftJustify");
		public static StringAtom CaptionAtom = new StringAtom("Caption");
		public static StringAtom AlignmentAtom = new StringAtom("Alignment");
		/// <summary>
		/// Fully qualified names of the C1TrueDBGrid AlignHorzEnum members Center, Far and Near are
		/// held as plain strings. This file has no compile-time reference to that enum, so the
		/// compiler would not catch a misspelling.
		/// </summary>
		public static StringAtom HorzAlignCenterAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Center");
		public static StringAtom CaptionAlignmentCenterAtom = new StringAtom("ssCaptionAlignmentCenter");
		/// <summary>
		/// The caption alignment integers appear as 2 beside the Center name, 1 beside Right, and 0
		/// beside Left further down; nothing here ties a value to a name.
		/// </summary>
		public static IntegerAtom CaptionAlignmentValueTwoAtom = new IntegerAtom(2);
		public static StringAtom HorzAlignFarAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Far");
		public static StringAtom CaptionAlignmentRightAtom = new StringAtom("ssCaptionAlignmentRight");
		public static IntegerAtom CaptionAlignmentValueOneAtom = new IntegerAtom(1);
		/// <summary>
		/// Dotted paths such as "Style.HorizontalAlignment" and "HeadingStyle.HorizontalAlignment"
		/// are single atoms; nothing here splits them at the dot.
		/// </summary>
		public static StringAtom StyleHorizontalAlignmentAtom = new StringAtom("Style.HorizontalAlignment");
		public static StringAtom HorzAlignNearAtom = new StringAtom("C1.Win.C1TrueDBGrid.AlignHorzEnum.Near");
		public static StringAtom HeadingStyleHorizontalAlignmentAtom = new StringAtom("HeadingStyle.HorizontalAlignment");
		/// <summary>
		/// DisplayColumns, Splits and Columns are three separate atoms, one for each name.
		/// </summary>
		public static StringAtom DisplayColumnsAtom = new StringAtom("DisplayColumns");
		public static StringAtom SplitsAtom = new StringAtom("Splits");
		public static StringAtom CaptionAlignmentLeftAtom = new StringAtom("ssCaptionAlignmentLeft");
		public static IntegerAtom CaptionAlignmentValueZeroAtom = new IntegerAtom(0);
		public static StringAtom ColumnsAtom = new StringAtom("Columns");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are stored in upper case exactly as
		/// written.
		/// </summary>
		public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
		/// <summary>
		/// The full C1DataColumn type name is held as text, so the compiler does not check it
		/// against the grid library.
		/// </summary>
		public static StringAtom C1DataColumnTypeAtom = new StringAtom("C1.Win.C1TrueDBGrid.C1DataColumn");
		public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyAtom = new StringAtom("");

	}
}
