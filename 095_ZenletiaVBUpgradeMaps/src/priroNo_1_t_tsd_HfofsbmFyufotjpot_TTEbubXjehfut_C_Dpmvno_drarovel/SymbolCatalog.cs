/*
 * Holds a fixed set of symbol atoms as public static fields, each fetched from SymbolTable by its
 * string name when the class's static fields are initialized. The fields are set by the runtime
 * before any of them is first read, so callers get a ready atom without repeating a lookup. The
 * names mix several spellings: some start with a colon, some with an ampersand, some are wrapped
 * in asterisks, and the rest are plain words or hyphenated phrases. The class has no instance
 * state, so every use goes through the static fields.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel
{

	#region SSDataWidgets_B

	/// <summary>
	/// The attribute marks the type as serializable, but static fields are not part of an
	/// instance's serialized form. This class declares no instance fields, so a serialized instance
	/// carries no data and none of the symbol atoms.
	/// </summary>
	[System.Serializable]
	public class SymbolCatalog
	{

		/// <summary>
		/// The constructor is empty because the class keeps no per-instance state. Creating an
		/// instance neither sets nor changes the static atoms; they are initialized by the runtime
		/// before the first read of a static field, independent of any construction. Callers can
		/// read the fields through the type name without ever constructing it.
		/// </summary>
		public SymbolCatalog() {}

		/// <summary>
		/// The static fields share one declaration, so their initializers run in the order written,
		/// each calling SymbolTable.getSymbol once with a fixed string. Field names do not always
		/// match their strings: IdSymbol is read from ":id" while IdentifierSymbol is read from
		/// "&amp;id", and DotSymbol uses ":dot" while DotAtomSymbol uses "&amp;dot".
		/// HeadForeColorSymbol and HeadForeColorHyphenSymbol are built from two different strings,
		/// "headforecolor" and "head-fore-color". Before matching a field against input, check the
		/// string passed to getSymbol, not the field name, and keep each string's exact prefix and
		/// hyphens when editing.
		/// </summary>
		public static SymbolAtom
			CastSymbol = SymbolTable.getSymbol(":cast")
			, RemoveParenSymbol = SymbolTable.getSymbol("remove-paren")
			, StmPredicateSymbol = SymbolTable.getSymbol("stm?")
			, ItemValueSymbol = SymbolTable.getSymbol("item-value")
			, ItemIndexSymbol = SymbolTable.getSymbol("item-index")
			, ColIndexSymbol = SymbolTable.getSymbol("col-index")
			, ColumnsRefSymbol = SymbolTable.getSymbol("columns-ref")
			, DotWithSymbol = SymbolTable.getSymbol("&dot-with")
			, GetTwipsToPixelsSymbol = SymbolTable.getSymbol("get-twips-to-pixels")
			, GenerateColumnDesignCodeSymbol = SymbolTable.getSymbol("generate-ssdatawidgets_b-column-design-code")
			, AdditionalDesignStatementsSymbol = SymbolTable.getSymbol("additional-design-statements")
			, UltraGridColumnNameSymbol = SymbolTable.getSymbol("ultra-grid-column-name")
			, WidthSymbol = SymbolTable.getSymbol("width")
			, GetLiteralValueSymbol = SymbolTable.getSymbol("get-literal-value")
			, StyleValueSymbol = SymbolTable.getSymbol("style-value")
			, StyleSymbol = SymbolTable.getSymbol("style")
			, StandardFieldOptionsSymbol = SymbolTable.getSymbol("standard-field-options")
			, ForceToIntegerOrStringSymbol = SymbolTable.getSymbol("force-to-integer-or-string")
			, StyleSetValueSymbol = SymbolTable.getSymbol("style-set-value")
			, GetGridFromColumnSymbol = SymbolTable.getSymbol("ssdbgrid-get-grid-from-column")
			, GridRefSymbol = SymbolTable.getSymbol("grid-ref")
			, TrueSymbol = SymbolTable.getSymbol("t")
			, StyleTestSymbol = SymbolTable.getSymbol("style-test")
			, BookmarkSymbol = SymbolTable.getSymbol("bookmark")
			, ColKeySymbol = SymbolTable.getSymbol("col-key")
			, GridSymbol = SymbolTable.getSymbol("grid")
			, ValInArraySymbol = SymbolTable.getSymbol(":valinarray")
			, ColumnsAccessActiveRowCellsSymbol = SymbolTable.getSymbol("ssdbgird-columns-access-to-active-row-cells")
			, AccessSymbol = SymbolTable.getSymbol("access")
			, FSymbol = SymbolTable.getSymbol("f")
			, BookmarkExprSymbol = SymbolTable.getSymbol("bookmark-expr")
			, JSymbol = SymbolTable.getSymbol("j")
			, ColumnNameSymbol = SymbolTable.getSymbol("column-name")
			, NotSymbol = SymbolTable.getSymbol(":not")
			, OppositiveValueSymbol = SymbolTable.getSymbol("oppositive-value")
			, VisibleSymbol = SymbolTable.getSymbol("visible")
			, LogWasNotUpgradedFuncSymbol = SymbolTable.getSymbol("log-was-not-upgraded-func")
			, ESymbol = SymbolTable.getSymbol("e")
			, MaskInputSymbol = SymbolTable.getSymbol("mask-input")
			, GetGridDataTypeSymbol = SymbolTable.getSymbol("get-grid-data-type")
			, FuncallSymbol = SymbolTable.getSymbol(":funcall")
			, SeqSymbol = SymbolTable.getSymbol(":seq")
			, GenerateCsharpSymbol = SymbolTable.getSymbol("*generate-csharp*")
			, DataTypeValueSymbol = SymbolTable.getSymbol("data-type-value")
			, GetDesignPropertyValueSymbol = SymbolTable.getSymbol("get-design-property-value")
			, DataModeValueSymbol = SymbolTable.getSymbol("data-mode-value")
			, DataColumnNameSymbol = SymbolTable.getSymbol("data-column-name")
			, DataTypeSymbol = SymbolTable.getSymbol("data-type")
			, BooleanSymbol = SymbolTable.getSymbol("&boolean")
			, VertScrollBarSymbol = SymbolTable.getSymbol("vert-scroll-bar")
			, LockedValueSymbol = SymbolTable.getSymbol("locked-value")
			, LockedSymbol = SymbolTable.getSymbol("locked")
			, CharacterCasingSymbol = SymbolTable.getSymbol("character-casing")
			, CaseSymbol = SymbolTable.getSymbol("case")
			, IntegerSymbol = SymbolTable.getSymbol("&integer")
			, FieldLenSymbol = SymbolTable.getSymbol("field-len")
			, StringSymbol = SymbolTable.getSymbol("&string")
			, ForceTypeSymbol = SymbolTable.getSymbol("force-type")
			, CaptionSymbol = SymbolTable.getSymbol("caption")
			, HeadForeColorSymbol = SymbolTable.getSymbol("headforecolor")
			, HeadForeColorHyphenSymbol = SymbolTable.getSymbol("head-fore-color")
			, HeadBackColorSymbol = SymbolTable.getSymbol("head-back-color")
			, ForeColorSymbol = SymbolTable.getSymbol("fore-color")
			, FromOleColorSymbol = SymbolTable.getSymbol("from-ole-color")
			, BackColorSymbol = SymbolTable.getSymbol("back-color")
			, NopSymbol = SymbolTable.getSymbol(":nop")
			, LogConstNotUpgradedFuncSymbol = SymbolTable.getSymbol("log-const-not-upgraded-func")
			, ZSymbol = SymbolTable.getSymbol("z")
			, YSymbol = SymbolTable.getSymbol("y")
			, CaptionAlignmentValueSymbol = SymbolTable.getSymbol("caption-alignment-value")
			, CaptionAlignmentSymbol = SymbolTable.getSymbol("caption-alignment")
			, AssignSymbol = SymbolTable.getSymbol(":=")
			, OtherSymbol = SymbolTable.getSymbol("other")
			, AlignmentValueSymbol = SymbolTable.getSymbol("alignment-value")
			, CompoundAssignSymbol = SymbolTable.getSymbol("&=")
			, ValueSymbol = SymbolTable.getSymbol("value")
			, IsDesignModeSymbol = SymbolTable.getSymbol("*is-design-mode*")
			, IdSymbol = SymbolTable.getSymbol(":id")
			, DotSymbol = SymbolTable.getSymbol(":dot")
			, LogWasNotUpgradedSymbol = SymbolTable.getSymbol("log-was-not-upgraded")
			, NumberToStringSymbol = SymbolTable.getSymbol("number->string")
			, StringAppendSymbol = SymbolTable.getSymbol("string-append")
			, GridColumnNameSymbol = SymbolTable.getSymbol("grid-column-name")
			, ResArrowSymbol = SymbolTable.getSymbol("->res")
			, AstToStringSymbol = SymbolTable.getSymbol("ast->string")
			, FinalComponentNameSymbol = SymbolTable.getSymbol("final-component-name")
			, ComponentRefSymbol = SymbolTable.getSymbol("component-ref")
			, AlignmentSymbol = SymbolTable.getSymbol("alignment")
			, CallSymbol = SymbolTable.getSymbol("&call")
			, ParamListSymbol = SymbolTable.getSymbol("&param-list")
			, IndexSymbol = SymbolTable.getSymbol("index")
			, IdentifierSymbol = SymbolTable.getSymbol("&id")
			, DotAtomSymbol = SymbolTable.getSymbol("&dot")
			, ComponentSymbol = SymbolTable.getSymbol("component")
			, ThisSymbol = SymbolTable.getSymbol("this")
			, ExpressionSymbol = SymbolTable.getSymbol("expression")
			, ConstructorSymbol = SymbolTable.getSymbol(":constructor")
			, TypeSymbol = SymbolTable.getSymbol("&type")
			, EPairSymbol = SymbolTable.getSymbol("epair")
			, ExtendSymbol = SymbolTable.getSymbol("extend")
			, SegmentSymbol = SymbolTable.getSymbol("segment")
			, CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator")
			, OriginalStructureSymbol = SymbolTable.getSymbol("original-structure")
			, FunctorSymbol = SymbolTable.getSymbol("functor")
			, RestSymbol = SymbolTable.getSymbol("rest")
			, MapSegmentSymbol = SymbolTable.getSymbol("map-segment")
			, NewRestSymbol = SymbolTable.getSymbol("new-rest")
			, XSymbol = SymbolTable.getSymbol("x")
			, EvalSymbol = SymbolTable.getSymbol("eval")
			, ResultSymbol = SymbolTable.getSymbol("result")
			, EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first")
			, DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");

	}

	#endregion

}
