/*
 * Gives the form-conversion code one shared set of SymbolAtom values, each obtained from
 * SymbolTable.getSymbol with a fixed string, so other code can refer to a symbol through a field
 * instead of repeating its text. Every field is public static and set by a static field
 * initializer. C# runs these initializers in textual order the first time the type is initialized,
 * so touching any single field runs every getSymbol call in the class first. The C# names mostly
 * follow the text: a leading ":form+fld+" or ":i4gl+frm+fld+" becomes FormFld or I4glFrmFld, and a
 * trailing "->" becomes an Arrow suffix.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq 
{ 
	/// <summary>
	/// Serialization covers instance fields only, and this class declares none, so a serialized
	/// instance carries no symbol data; in any process that reads it back, the static fields are
	/// filled again by that process's own type initialization.
	/// </summary>
	[Serializable]
	public class FormSymbols
	{
		/// <summary>
		/// If getSymbol throws in this or any later initializer, the runtime reports a
		/// TypeInitializationException, and every later access to any field of this class fails the
		/// same way for the life of the application domain, not just the field whose lookup failed.
		/// </summary>
		public static SymbolAtom RDatabaseDeclaration  = SymbolTable.getSymbol("r-database-declaration");
		/// <summary>
		/// The fields are not readonly, so assigning one replaces the atom that every later reader
		/// sees, while code that already copied the old value into its own variable keeps the old
		/// atom.
		/// </summary>
		public static SymbolAtom RFormDeclaration  = SymbolTable.getSymbol("r-form-declaration");
		public static SymbolAtom RPropValue  = SymbolTable.getSymbol("r-prop-value");
		public static SymbolAtom RGridColumns  = SymbolTable.getSymbol("r-grid-columns");
		public static SymbolAtom RGridColumn  = SymbolTable.getSymbol("r-grid-column");
		/// <summary>
		/// The ":form+fld+grid-column" and ":form+fld+grid-column-&gt;" texts differ only by the
		/// trailing "-&gt;", and that difference is what adds Arrow to the field name; most later
		/// colon-prefixed entries come in such pairs.
		/// </summary>
		public static SymbolAtom FormFldGridColumn  = SymbolTable.getSymbol(":form+fld+grid-column");
		public static SymbolAtom FormFldGridColumnArrow  = SymbolTable.getSymbol(":form+fld+grid-column->");
		/// <summary>
		/// The Key suffix marks a colon-prefixed text with no "+" segments: ":grid-columns" here,
		/// as opposed to "grid-columns" in GridColumns and "r-grid-columns" in RGridColumns, which
		/// are three separate strings and three separate lookups.
		/// </summary>
		public static SymbolAtom GridColumnsKey  = SymbolTable.getSymbol(":grid-columns");
		/// <summary>
		/// Holds the bare text "grid"; the colon-prefixed grid entries are FormFldGrid and
		/// FormFldGridArrow further down, and the Keyword suffix keeps this name apart from theirs.
		/// </summary>
		public static SymbolAtom GridKeyword  = SymbolTable.getSymbol("grid");
		public static SymbolAtom GridColumnsArrow  = SymbolTable.getSymbol(":grid-columns->");
		public static SymbolAtom FormFldScreenArray  = SymbolTable.getSymbol(":form+fld+screen-array");
		public static SymbolAtom FormFldScreenArrayArrow  = SymbolTable.getSymbol(":form+fld+screen-array->");
		/// <summary>
		/// ScreenArray and ScreenRecord hold the bare words, while the FormFld fields just above
		/// and below carry the same words behind the ":form+fld+" prefix.
		/// </summary>
		public static SymbolAtom ScreenArray  = SymbolTable.getSymbol("screen-array");
		public static SymbolAtom GridColumns  = SymbolTable.getSymbol("grid-columns");
		public static SymbolAtom GridControl  = SymbolTable.getSymbol("grid-control");
		public static SymbolAtom FormFldScreenRecord  = SymbolTable.getSymbol(":form+fld+screen-record");
		public static SymbolAtom FormFldScreenRecordArrow  = SymbolTable.getSymbol(":form+fld+screen-record->");
		public static SymbolAtom ScreenRecord  = SymbolTable.getSymbol("screen-record");
		public static SymbolAtom Refs  = SymbolTable.getSymbol("refs");
		public static SymbolAtom FormFldGrid  = SymbolTable.getSymbol(":form+fld+grid");
		public static SymbolAtom FormFldGridArrow  = SymbolTable.getSymbol(":form+fld+grid->");
		public static SymbolAtom Columns  = SymbolTable.getSymbol("columns");
		public static SymbolAtom FormFldTextBox  = SymbolTable.getSymbol(":form+fld+text-box");
		public static SymbolAtom FormFldTextBoxArrow  = SymbolTable.getSymbol(":form+fld+text-box->");
		public static SymbolAtom FormFldLabel  = SymbolTable.getSymbol(":form+fld+label");
		public static SymbolAtom FormFldLabelArrow  = SymbolTable.getSymbol(":form+fld+label->");
		/// <summary>
		/// Unlike most ":form+" entries, ":form+form-table" has no "-&gt;" counterpart in this
		/// class; the bare "form-table" text is held separately by FormTableKeyword.
		/// </summary>
		public static SymbolAtom FormFormTable  = SymbolTable.getSymbol(":form+form-table");
		public static SymbolAtom InternalName  = SymbolTable.getSymbol("internal-name");
		public static SymbolAtom TableKey  = SymbolTable.getSymbol(":table");
		public static SymbolAtom RExpression  = SymbolTable.getSymbol("r-expression");
		public static SymbolAtom Table  = SymbolTable.getSymbol("table");
		/// <summary>
		/// FormDatabaseArrow is declared before the plain FormDatabase, reversing the usual pair
		/// order; this changes only the order in which the two lookups run, not the strings they
		/// pass.
		/// </summary>
		public static SymbolAtom FormDatabaseArrow  = SymbolTable.getSymbol(":form+database->");
		public static SymbolAtom DbDcls  = SymbolTable.getSymbol("db-dcls");
		public static SymbolAtom RDbDeclaration  = SymbolTable.getSymbol("r-db-declaration");
		public static SymbolAtom FormDatabase  = SymbolTable.getSymbol(":form+database");
		public static SymbolAtom S0  = SymbolTable.getSymbol("s0");
		/// <summary>
		/// The ":i4gl+frm+" prefix is a different string from ":form+", and this pair leaves out
		/// the "fld+" segment that the following I4glFrmFld entries include.
		/// </summary>
		public static SymbolAtom I4glFrmWithoutNullInput  = SymbolTable.getSymbol(":i4gl+frm+without-null-input");
		public static SymbolAtom I4glFrmWithoutNullInputArrow  = SymbolTable.getSymbol(":i4gl+frm+without-null-input->");
		public static SymbolAtom WithoutNullInput  = SymbolTable.getSymbol("without-null-input");
		public static SymbolAtom I4glFrmFldVerify  = SymbolTable.getSymbol(":i4gl+frm+fld+verify");
		public static SymbolAtom I4glFrmFldVerifyArrow  = SymbolTable.getSymbol(":i4gl+frm+fld+verify->");
		public static SymbolAtom Verify  = SymbolTable.getSymbol("verify");
		public static SymbolAtom I4glFrmFldReverseColor  = SymbolTable.getSymbol(":i4gl+frm+fld+reverse-color");
		public static SymbolAtom I4glFrmFldReverseColorArrow  = SymbolTable.getSymbol(":i4gl+frm+fld+reverse-color->");
		public static SymbolAtom Reverse  = SymbolTable.getSymbol("reverse");
		public static SymbolAtom I4glFrmFldRequired  = SymbolTable.getSymbol(":i4gl+frm+fld+required");
		public static SymbolAtom I4glFrmFldRequiredArrow  = SymbolTable.getSymbol(":i4gl+frm+fld+required->");
		public static SymbolAtom Required  = SymbolTable.getSymbol("required");
		public static SymbolAtom I4glFrmFldAutonext  = SymbolTable.getSymbol(":i4gl+frm+fld+autonext");
		public static SymbolAtom I4glFrmFldAutonextArrow  = SymbolTable.getSymbol(":i4gl+frm+fld+autonext->");
		/// <summary>
		/// The texts ":i4gl+frm+fld+noentry" and "no-entry" differ by the hyphen, so a lookup by
		/// either text returns only the atom for that exact spelling.
		/// </summary>
		public static SymbolAtom I4glFrmFldNoentry  = SymbolTable.getSymbol(":i4gl+frm+fld+noentry");
		public static SymbolAtom I4glFrmFldNoentryArrow  = SymbolTable.getSymbol(":i4gl+frm+fld+noentry->");
		public static SymbolAtom NoEntry  = SymbolTable.getSymbol("no-entry");
		public static SymbolAtom I4glFrmFldExternalEditor  = SymbolTable.getSymbol(":i4gl+frm+fld+external-editor");
		public static SymbolAtom I4glFrmFldExternalEditorArrow  = SymbolTable.getSymbol(":i4gl+frm+fld+external-editor->");
		public static SymbolAtom Command  = SymbolTable.getSymbol("command");
		/// <summary>
		/// Each position-related pair here, column number, grid cell position and grid column
		/// positions, is followed by the bare words used with it, such as "col-num", "colname" and
		/// "positions".
		/// </summary>
		public static SymbolAtom FormFldColumnNumber  = SymbolTable.getSymbol(":form+fld+column-number");
		public static SymbolAtom FormFldColumnNumberArrow  = SymbolTable.getSymbol(":form+fld+column-number->");
		public static SymbolAtom ColNum  = SymbolTable.getSymbol("col-num");
		public static SymbolAtom FormGridCellPos  = SymbolTable.getSymbol(":form+grid-cell-pos");
		public static SymbolAtom FormGridCellPosArrow  = SymbolTable.getSymbol(":form+grid-cell-pos->");
		public static SymbolAtom H  = SymbolTable.getSymbol("h");
		public static SymbolAtom W  = SymbolTable.getSymbol("w");
		public static SymbolAtom FormGridColPositions  = SymbolTable.getSymbol(":form+grid-col-positions");
		public static SymbolAtom FormGridColPositionsArrow  = SymbolTable.getSymbol(":form+grid-col-positions->");
		public static SymbolAtom Colname  = SymbolTable.getSymbol("colname");
		public static SymbolAtom Positions  = SymbolTable.getSymbol("positions");
		public static SymbolAtom FormName  = SymbolTable.getSymbol(":form+name");
		public static SymbolAtom FormNameArrow  = SymbolTable.getSymbol(":form+name->");
		public static SymbolAtom Name  = SymbolTable.getSymbol("name");
		/// <summary>
		/// The field name Wordwarp and its text "wordwarp" match each other, while the pair above
		/// uses "wordwrap"; renaming any of these C# fields leaves the string passed to getSymbol
		/// unchanged.
		/// </summary>
		public static SymbolAtom FormFldWordwrap  = SymbolTable.getSymbol(":form+fld+wordwrap");
		public static SymbolAtom FormFldWordwrapArrow  = SymbolTable.getSymbol(":form+fld+wordwrap->");
		public static SymbolAtom Wordwarp  = SymbolTable.getSymbol("wordwarp");
		public static SymbolAtom FormFldVisible  = SymbolTable.getSymbol(":form+fld+visible");
		public static SymbolAtom FormFldVisibleArrow  = SymbolTable.getSymbol(":form+fld+visible->");
		public static SymbolAtom Visible  = SymbolTable.getSymbol("visible");
		public static SymbolAtom FormFldValueType  = SymbolTable.getSymbol(":form+fld+value-type");
		public static SymbolAtom FormFldValueTypeArrow  = SymbolTable.getSymbol(":form+fld+value-type->");
		public static SymbolAtom RType  = SymbolTable.getSymbol("r-type");
		public static SymbolAtom RescueType  = SymbolTable.getSymbol("rescue-type");
		public static SymbolAtom ValueRangeKey  = SymbolTable.getSymbol(":value-range");
		public static SymbolAtom ValueRangeKeyArrow  = SymbolTable.getSymbol(":value-range->");
		public static SymbolAtom FormFldValidData  = SymbolTable.getSymbol(":form+fld+valid-data");
		public static SymbolAtom FormFldValidDataArrow  = SymbolTable.getSymbol(":form+fld+valid-data->");
		/// <summary>
		/// The partner of ":form+fld+upshift" is ":form+upshift-&gt;", without the "fld+" segment,
		/// so unlike the other pairs the two texts are not the same apart from the trailing
		/// "-&gt;".
		/// </summary>
		public static SymbolAtom FormFldUpshift  = SymbolTable.getSymbol(":form+fld+upshift");
		public static SymbolAtom FormUpshiftArrow  = SymbolTable.getSymbol(":form+upshift->");
		/// <summary>
		/// The hyphenated "up-shift" is a different string from the "upshift" inside the two texts
		/// above.
		/// </summary>
		public static SymbolAtom UpShift  = SymbolTable.getSymbol("up-shift");
		public static SymbolAtom FormFldNotNull  = SymbolTable.getSymbol(":form+fld+not-null");
		public static SymbolAtom FormFldNotNullArrow  = SymbolTable.getSymbol(":form+fld+not-null->");
		public static SymbolAtom NotNull  = SymbolTable.getSymbol("not-null");
		public static SymbolAtom FormFldMaxLength  = SymbolTable.getSymbol(":form+fld+max-length");
		public static SymbolAtom FormFldMaxLengthArrow  = SymbolTable.getSymbol(":form+fld+max-length->");
		public static SymbolAtom Length  = SymbolTable.getSymbol("length");
		public static SymbolAtom FormFldMask  = SymbolTable.getSymbol(":form+fld+mask");
		public static SymbolAtom FormFldMaskArrow  = SymbolTable.getSymbol(":form+fld+mask->");
		public static SymbolAtom Mask  = SymbolTable.getSymbol("mask");
		public static SymbolAtom FormFldRightJustify  = SymbolTable.getSymbol(":form+fld+right-justify");
		public static SymbolAtom FormFldRightJustifyArrow  = SymbolTable.getSymbol(":form+fld+right-justify->");
		public static SymbolAtom FormFldLeftJustify  = SymbolTable.getSymbol(":form+fld+left-justify");
		public static SymbolAtom FormFldLeftJustifyArrow  = SymbolTable.getSymbol(":form+fld+left-justify->");
		/// <summary>
		/// BooleanExp sits between the justify pairs and RBool sits between the downshift pair;
		/// where a field is placed in the class affects only when its lookup runs during type
		/// initialization.
		/// </summary>
		public static SymbolAtom BooleanExp  = SymbolTable.getSymbol("boolean-exp");
		public static SymbolAtom FormFldHint  = SymbolTable.getSymbol(":form+fld+hint");
		public static SymbolAtom FormFldHintArrow  = SymbolTable.getSymbol(":form+fld+hint->");
		public static SymbolAtom Comment  = SymbolTable.getSymbol("comment");
		public static SymbolAtom FormFldGridColumns  = SymbolTable.getSymbol(":form+fld+grid-columns");
		public static SymbolAtom FormFldGridColumnsArrow  = SymbolTable.getSymbol(":form+fld+grid-columns->");
		public static SymbolAtom FormFldFormat  = SymbolTable.getSymbol(":form+fld+format");
		public static SymbolAtom FormFldFormatArrow  = SymbolTable.getSymbol(":form+fld+format->");
		public static SymbolAtom Format  = SymbolTable.getSymbol("format");
		public static SymbolAtom FormFldFontStyle  = SymbolTable.getSymbol(":form+fld+font-style");
		public static SymbolAtom FormFldFontStyleArrow  = SymbolTable.getSymbol(":form+fld+font-style->");
		public static SymbolAtom Exp  = SymbolTable.getSymbol("exp");
		public static SymbolAtom FormFldEnabled  = SymbolTable.getSymbol(":form+fld+enabled");
		public static SymbolAtom FormFldEnabledArrow  = SymbolTable.getSymbol(":form+fld+enabled->");
		public static SymbolAtom Enabled  = SymbolTable.getSymbol("enabled");
		public static SymbolAtom FormFldCaption  = SymbolTable.getSymbol(":form+fld+caption");
		public static SymbolAtom FormFldCaptionArrow  = SymbolTable.getSymbol(":form+fld+caption->");
		public static SymbolAtom FormFldDownshift  = SymbolTable.getSymbol(":form+fld+downshift");
		public static SymbolAtom FormFldDownshiftArrow  = SymbolTable.getSymbol(":form+fld+downshift->");
		public static SymbolAtom RBool  = SymbolTable.getSymbol("r-bool");
		public static SymbolAtom Downshift  = SymbolTable.getSymbol("downshift");
		public static SymbolAtom FormFldDisplayRows  = SymbolTable.getSymbol(":form+fld+display-rows");
		public static SymbolAtom FormFldDisplayRowsArrow  = SymbolTable.getSymbol(":form+fld+display-rows->");
		public static SymbolAtom ArrayRows  = SymbolTable.getSymbol("array-rows");
		public static SymbolAtom FormFldDefaultValue  = SymbolTable.getSymbol(":form+fld+default-value");
		public static SymbolAtom FormFldDefaultValueArrow  = SymbolTable.getSymbol(":form+fld+default-value->");
		public static SymbolAtom Value  = SymbolTable.getSymbol("value");
		public static SymbolAtom FormFldDefaultColor  = SymbolTable.getSymbol(":form+fld+default-color");
		public static SymbolAtom FormFldDefaultColorArrow  = SymbolTable.getSymbol(":form+fld+default-color->");
		public static SymbolAtom Color  = SymbolTable.getSymbol("color");
		/// <summary>
		/// RString and Str are two separate lookups for "r-string" and "str"; neither derives from
		/// the text pair above them.
		/// </summary>
		public static SymbolAtom FormFldText  = SymbolTable.getSymbol(":form+fld+text");
		public static SymbolAtom FormFldTextArrow  = SymbolTable.getSymbol(":form+fld+text->");
		public static SymbolAtom RString  = SymbolTable.getSymbol("r-string");
		public static SymbolAtom Str  = SymbolTable.getSymbol("str");
		public static SymbolAtom FormFldDbSource  = SymbolTable.getSymbol(":form+fld+db-source");
		public static SymbolAtom FormFldDbSourceArrow  = SymbolTable.getSymbol(":form+fld+db-source->");
		public static SymbolAtom Column  = SymbolTable.getSymbol("column");
		public static SymbolAtom FormTableKeyword  = SymbolTable.getSymbol("form-table");
		public static SymbolAtom FormAt  = SymbolTable.getSymbol(":form+at");
		public static SymbolAtom FormAtArrow  = SymbolTable.getSymbol(":form+at->");
		public static SymbolAtom Y  = SymbolTable.getSymbol("y");
		/// <summary>
		/// The text "width-&amp;-height?" contains "&amp;" and "?", which a C# identifier cannot
		/// hold, so the field name spells the text out as WidthAndHeight.
		/// </summary>
		public static SymbolAtom WidthAndHeight  = SymbolTable.getSymbol("width-&-height?");
		/// <summary>
		/// The FormProp and FormPropArrow pair is split by Type and Object, which are ordinary
		/// fields initialized between the two pair members.
		/// </summary>
		public static SymbolAtom FormProp  = SymbolTable.getSymbol(":form+prop");
		public static SymbolAtom Type  = SymbolTable.getSymbol("type");
		public static SymbolAtom Object  = SymbolTable.getSymbol("object");
		public static SymbolAtom FormPropArrow  = SymbolTable.getSymbol(":form+prop->");
		public static SymbolAtom Property  = SymbolTable.getSymbol("property");
		public static SymbolAtom Values  = SymbolTable.getSymbol("values");
		public static SymbolAtom FormPropRes  = SymbolTable.getSymbol(":form+prop-res");
		public static SymbolAtom FormPropResArrow  = SymbolTable.getSymbol(":form+prop-res->");
		public static SymbolAtom Desp  = SymbolTable.getSymbol("desp");
		public static SymbolAtom File  = SymbolTable.getSymbol("file");
		/// <summary>
		/// The bare ":form" and ":form-&gt;" texts use the Key and Arrow suffixes, so the plain
		/// name Form is not used.
		/// </summary>
		public static SymbolAtom FormKey  = SymbolTable.getSymbol(":form");
		public static SymbolAtom FormArrow  = SymbolTable.getSymbol(":form->");
		public static SymbolAtom ResTo  = SymbolTable.getSymbol("res-to");
		public static SymbolAtom FormClass  = SymbolTable.getSymbol("form-class");
		public static SymbolAtom RModuleDeclaration  = SymbolTable.getSymbol("r-module-declaration");
		/// <summary>
		/// The Key-suffixed texts ":events", ":components", ":fields" and ":properties" sit next to
		/// bare words such as "events", "fields" and "props", each a separate lookup.
		/// </summary>
		public static SymbolAtom EventsKey  = SymbolTable.getSymbol(":events");
		public static SymbolAtom Events  = SymbolTable.getSymbol("events");
		public static SymbolAtom REventDeclaration  = SymbolTable.getSymbol("r-event-declaration");
		public static SymbolAtom ComponentsKey  = SymbolTable.getSymbol(":components");
		public static SymbolAtom FieldsKey  = SymbolTable.getSymbol(":fields");
		public static SymbolAtom Fields  = SymbolTable.getSymbol("fields");
		public static SymbolAtom RFieldDeclaration  = SymbolTable.getSymbol("r-field-declaration");
		public static SymbolAtom PropertiesKey  = SymbolTable.getSymbol(":properties");
		public static SymbolAtom Props  = SymbolTable.getSymbol("props");
		public static SymbolAtom RPropDeclaration  = SymbolTable.getSymbol("r-prop-declaration");
		/// <summary>
		/// From here to the end, every text has no leading colon and no trailing "-&gt;", so none
		/// of these fields takes a Key or Arrow suffix.
		/// </summary>
		public static SymbolAtom Segment  = SymbolTable.getSymbol("segment");
		public static SymbolAtom CallxOperator  = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure  = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor  = SymbolTable.getSymbol("functor");
		public static SymbolAtom Rest  = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment  = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest  = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom X  = SymbolTable.getSymbol("x");
		public static SymbolAtom Eval  = SymbolTable.getSymbol("eval");
		public static SymbolAtom Result  = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst  = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The text "*deff-identation*" is wrapped in asterisks that the field name drops. As the
		/// last initializer in the class, it runs only after every earlier getSymbol call has
		/// returned.
		/// </summary>
		public static SymbolAtom DeffIdentation  = SymbolTable.getSymbol("*deff-identation*");
	}
}
