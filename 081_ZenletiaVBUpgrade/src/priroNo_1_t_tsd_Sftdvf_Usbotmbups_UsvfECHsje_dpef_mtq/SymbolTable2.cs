/*
 * Holds, as public static fields of SymbolTable2, SymbolAtom values, each got by passing a fixed
 * string to SymbolTable.getSymbol, so other code can name these symbols through fields instead of
 * repeating the strings. No initializer reads another field or any input, so each value depends
 * only on its string and on getSymbol. With no static constructor, the runtime may run all
 * initializers, in the order written, at any point before the first static field is read. A
 * failure in any one makes every later access to the type throw TypeInitializationException.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UsvfECHsje_dpef_mtq
{
	/// <summary>
	/// Serialization covers only instance fields, and this class declares none, so a serialized
	/// SymbolTable2 instance carries no data. After deserialization, the static atoms are whatever
	/// the current process's type initialization produced. The compiler-supplied public
	/// parameterless constructor still allows instances, but they hold nothing.
	/// </summary>
	[Serializable]
	public class SymbolTable2 {

		/// <summary>
		/// None of these fields is readonly. An assignment from any code replaces the atom for
		/// every later reader, with no locking. Keep them unassigned if callers compare against the
		/// values taken at initialization. This string and the ":&lt;" and ":&gt;" strings below
		/// are three separate lookups, even though they share characters.
		/// </summary>
		public static SymbolAtom DiamondKeyword = SymbolTable.getSymbol(":<>");

		/// <summary>
		/// The string here and the asterisk-wrapped one on the next field are passed to getSymbol
		/// exactly as written. Any text that names these symbols elsewhere must use the same
		/// spelling, including the plus sign and the asterisks.
		/// </summary>
		public static SymbolAtom SwitchableTrueDbGridFeature = SymbolTable.getSymbol("sw-feature+truedbgridlib");

		public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");

		/// <summary>
		/// The trailing question mark is part of the string. A lookup without it goes to getSymbol
		/// with a different name.
		/// </summary>
		public static SymbolAtom IsFeatureOn = SymbolTable.getSymbol("is-feature-on?");

		public static SymbolAtom ConsSegment = SymbolTable.getSymbol("cons-segment");

		public static SymbolAtom SegmentFlatten = SymbolTable.getSymbol("segment-flatten");

		public static SymbolAtom NotSupportedClasses = SymbolTable.getSymbol("*not-supported-classes*");

		/// <summary>
		/// The RubyCall and RubyEvent fields come in pairs that share an event name. In this pair
		/// both strings use the long "tdbgtoextendeddatagrid" spelling after "rubycall" or
		/// "rubyevent". Later pairs do not always do so, so check the exact string before reusing
		/// one.
		/// </summary>
		public static SymbolAtom RubyCallDeletedRowCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagriddeletedrow-correction");

		public static SymbolAtom RubyEventDeletedRowCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagriddeletedrow-correction");

		public static SymbolAtom LessThanKeyword = SymbolTable.getSymbol(":<");

		/// <summary>
		/// Each ParameterCorrection field in this class holds the string of its RubyEvent partner
		/// with "-parametercorrection" appended. For example,
		/// "rubyeventtdbgtoextendeddatagriddeletedrow-correction" plus that suffix gives this
		/// string. There are thirteen such fields, and each follows this rule, so a new one should
		/// be built the same way.
		/// </summary>
		public static SymbolAtom RubyEventDeletedRowParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagriddeletedrow-correction-parametercorrection");

		public static SymbolAtom RubyCallDataErrorCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagriddataerror-correction");

		public static SymbolAtom RubyEventDataErrorCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagriddataerror-correction");

		/// <summary>
		/// Param1 and Param2 are separate lookups from the plain "param" string held by Param
		/// further down.
		/// </summary>
		public static SymbolAtom Param2 = SymbolTable.getSymbol("param2");

		public static SymbolAtom Param1 = SymbolTable.getSymbol("param1");

		public static SymbolAtom RubyEventDataErrorParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagriddataerror-correction-parametercorrection");

		public static SymbolAtom RubyCallCellValuePushedCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagridcellvaluepushed-correction");

		public static SymbolAtom RubyEventCellValuePushedCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcellvaluepushed-correction");

		public static SymbolAtom WriteLocation = SymbolTable.getSymbol("writelocation");

		/// <summary>
		/// This is the suffix rule applied to RubyEventCellValuePushedCorrection. Changing either
		/// string without the other breaks the match between them.
		/// </summary>
		public static SymbolAtom RubyEventCellValuePushedParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcellvaluepushed-correction-parametercorrection");

		/// <summary>
		/// Unlike the other call strings, this one begins "rubycallevent" rather than
		/// "rubycalltdbg". A search by the "rubycalltdbg" prefix does not find it.
		/// </summary>
		public static SymbolAtom RubyCallEventValidatingCorrection = SymbolTable.getSymbol("rubycalleventtdbgtoextendeddatagridvalidating-correction");

		public static SymbolAtom RubyEventValidatingCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridvalidating-correction");

		/// <summary>
		/// FinallyKeyword, CatchesKeyword and TryKeyword sit together here but have no dependency
		/// between their initializers. Reordering them changes no value.
		/// </summary>
		public static SymbolAtom FinallyKeyword = SymbolTable.getSymbol(":finally");

		public static SymbolAtom CatchesKeyword = SymbolTable.getSymbol(":catches");

		public static SymbolAtom TryKeyword = SymbolTable.getSymbol(":try");

		public static SymbolAtom RubyEventValidatingParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridvalidating-correction-parametercorrection");

		/// <summary>
		/// The call string uses "cellvalueneeded2" while its event partner below uses
		/// "cellvalueneededex". The two fields of this pair therefore do not share one event name
		/// spelling, unlike the plain CellValueNeeded pair.
		/// </summary>
		public static SymbolAtom RubyCallCellValueNeeded2Correction = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagridcellvalueneeded2-correction");

		public static SymbolAtom RubyEventCellValueNeededExCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcellvalueneededex-correction");

		/// <summary>
		/// ApproximatePosition, with the full word, is a different string from ApproxPosition
		/// further down. ApproximatePositionParam is built on this longer spelling, not on
		/// "approxposition".
		/// </summary>
		public static SymbolAtom ApproximatePosition = SymbolTable.getSymbol("approximateposition");

		/// <summary>
		/// Type1 to Type4 and F1 to F4 are scattered through the class rather than grouped. Each is
		/// an independent lookup, so the numbering implies no shared storage or ordering.
		/// </summary>
		public static SymbolAtom Type4 = SymbolTable.getSymbol("type4");

		public static SymbolAtom F4 = SymbolTable.getSymbol("f4");

		public static SymbolAtom RubyEventCellValueNeededExParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcellvalueneededex-correction-parametercorrection");

		public static SymbolAtom RubyCallCellValueNeededCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagridcellvalueneeded-correction");

		public static SymbolAtom RubyEventCellValueNeededCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcellvalueneeded-correction");

		public static SymbolAtom ReadPriorRows = SymbolTable.getSymbol("readpriorrows");

		/// <summary>
		/// This is the suffix rule applied to RubyEventCellValueNeededCorrection. It is separate
		/// from the "cellvalueneededex" parameter string above, because the two event strings
		/// differ before the suffix.
		/// </summary>
		public static SymbolAtom RubyEventCellValueNeededParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcellvalueneeded-correction-parametercorrection");

		public static SymbolAtom RubyCallRowCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagridrow-correction");

		public static SymbolAtom RubyEventRowCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridrow-correction");

		public static SymbolAtom RubyEventRowParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridrow-correction-parametercorrection");

		public static SymbolAtom RubyCallRowValidatingCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagridrowvalidating-correction");

		public static SymbolAtom RubyEventRowValidatingCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridrowvalidating-correction");

		/// <summary>
		/// Most Keyword fields hold a string that starts with a colon. EqualsKeyword and
		/// CaretKeyword below are the exceptions, holding "=" and "^" with no colon.
		/// </summary>
		public static SymbolAtom AndAlsoKeyword = SymbolTable.getSymbol(":and-also");

		public static SymbolAtom NewRowBookmark = SymbolTable.getSymbol("newrowbookmark");

		/// <summary>
		/// The field name is longer than its string. The string is "rowbuf", so code that looks the
		/// symbol up by text must use "rowbuf", not "rowbuffer".
		/// </summary>
		public static SymbolAtom RowBuffer = SymbolTable.getSymbol("rowbuf");

		public static SymbolAtom RubyEventRowValidatingParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridrowvalidating-correction-parametercorrection");

		public static SymbolAtom RubyCallSelChangeCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagridselchange-correction");

		public static SymbolAtom RubyEventSelChangeCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridselchange-correction");

		public static SymbolAtom RubyEventSelChangeParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridselchange-correction-parametercorrection");

		public static SymbolAtom RubyCallRowColChangeCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagridrowcolchange-correction");

		public static SymbolAtom RubyEventRowColChangeCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridrowcolchange-correction");

		/// <summary>
		/// VbIsNothingKeyword and NothingKeyword are distinct strings. The first carries a "vb+"
		/// prefix and a hyphenated "is-", so one cannot stand in for the other.
		/// </summary>
		public static SymbolAtom VbIsNothingKeyword = SymbolTable.getSymbol(":vb+is-nothing");

		public static SymbolAtom NotKeyword = SymbolTable.getSymbol(":not");

		public static SymbolAtom LastCol = SymbolTable.getSymbol("lastcol");

		public static SymbolAtom LastRow = SymbolTable.getSymbol("lastrow");

		public static SymbolAtom RubyEventRowColChangeParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridrowcolchange-correction-parametercorrection");

		public static SymbolAtom RubyCallFormatErrorCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagridformaterror-correction");

		public static SymbolAtom RubyEventFormatErrorCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridformaterror-correction");

		/// <summary>
		/// The asterisk-wrapped strings in this class stay apart from the unwrapped ones. For
		/// example, "*new-event-args*" and "event-args" are separate lookups, as are "*helpers*"
		/// and any plain "helpers".
		/// </summary>
		public static SymbolAtom NewEventObjectName = SymbolTable.getSymbol("*new-event-object-name*");

		public static SymbolAtom GreaterThanKeyword = SymbolTable.getSymbol(":>");

		/// <summary>
		/// The hyphenated "-ewi" ending is part of the string. LogAmpersandGetEwi holds the related
		/// but different "log-&amp;-get-ewi".
		/// </summary>
		public static SymbolAtom LogDifferentBehaviorEwi = SymbolTable.getSymbol("log-different-behavior-ewi");

		public static SymbolAtom Type2 = SymbolTable.getSymbol("type2");

		public static SymbolAtom RubyEventFormatErrorParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridformaterror-correction-parametercorrection");

		public static SymbolAtom RubyCallCancelCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagridcancel-correction");

		public static SymbolAtom ObjectKeyword = SymbolTable.getSymbol(":object");

		public static SymbolAtom RubyEventCancelCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcancel-correction");

		public static SymbolAtom ExceptionInstanceKeyword = SymbolTable.getSymbol(":exception-instance");

		public static SymbolAtom ThrowKeyword = SymbolTable.getSymbol(":throw");

		public static SymbolAtom IfKeyword = SymbolTable.getSymbol(":if");

		/// <summary>
		/// BooleanKeyword, with a colon, and AmpersandBoolean, with an ampersand, pass different
		/// strings to getSymbol.
		/// </summary>
		public static SymbolAtom BooleanKeyword = SymbolTable.getSymbol(":boolean");

		public static SymbolAtom RubyEventCancelParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcancel-correction-parametercorrection");

		/// <summary>
		/// Several base names below come with a sibling field whose string adds "exp". For example,
		/// "offset" and "offsetexp", "buffer" and "bufferexp", "bookmark" and "bookmarkexp". Adding
		/// a new base usually means adding its "exp" partner the same way if that pattern is
		/// wanted.
		/// </summary>
		public static SymbolAtom Location = SymbolTable.getSymbol("location");

		public static SymbolAtom WriteLocationExp = SymbolTable.getSymbol("writelocationexp");

		/// <summary>
		/// From here, several call strings use the short "rubycalltdbg-" form with a hyphen. Their
		/// event partners keep the long "rubyeventtdbgtoextendeddatagrid" form, so the call and
		/// event strings of one pair no longer share a middle part.
		/// </summary>
		public static SymbolAtom RubyCallWriteDataToCellValueCorrection = SymbolTable.getSymbol("rubycalltdbg-writedatatocellvalue-correction");

		public static SymbolAtom ApproxPosition = SymbolTable.getSymbol("approxposition");

		public static SymbolAtom Offset = SymbolTable.getSymbol("offset");

		public static SymbolAtom ApproxPositionExp = SymbolTable.getSymbol("approxpositionexp");

		public static SymbolAtom OffsetExp = SymbolTable.getSymbol("offsetexp");

		/// <summary>
		/// "readdataex" and the "readdata" string in RubyCallReadDataToCellValueCorrection are
		/// different names. Each field must be used for its own variant.
		/// </summary>
		public static SymbolAtom RubyCallReadDataExToCellValueCorrection = SymbolTable.getSymbol("rubycalltdbg-readdataextocellvalue-correction");

		public static SymbolAtom ReadPrior = SymbolTable.getSymbol("readprior");

		public static SymbolAtom StartLocation = SymbolTable.getSymbol("startlocation");

		public static SymbolAtom ReadPriorExp = SymbolTable.getSymbol("readpriorexp");

		public static SymbolAtom StartLocationExp = SymbolTable.getSymbol("startlocationexp");

		public static SymbolAtom RubyCallReadDataToCellValueCorrection = SymbolTable.getSymbol("rubycalltdbg-readdatatocellvalue-correction");

		public static SymbolAtom RubyCallBookToRowCorrection = SymbolTable.getSymbol("rubycalltdbg-booktorow-correction");

		public static SymbolAtom Buffer = SymbolTable.getSymbol("buffer");

		public static SymbolAtom BufferExp = SymbolTable.getSymbol("bufferexp");

		public static SymbolAtom RubyCallAddDataToCellCorrection = SymbolTable.getSymbol("rubycalltdbg-adddatatocell-correction");

		public static SymbolAtom RubyCallToCellFormattingCorrection = SymbolTable.getSymbol("rubycalltdbg-tocellformatting-correction");

		public static SymbolAtom NothingKeyword = SymbolTable.getSymbol(":nothing");

		public static SymbolAtom ColIndex = SymbolTable.getSymbol("colindex");

		public static SymbolAtom CellStyle = SymbolTable.getSymbol("cellstyle");

		public static SymbolAtom Col = SymbolTable.getSymbol("col");

		public static SymbolAtom Bookmark = SymbolTable.getSymbol("bookmark");

		/// <summary>
		/// Split shares its name with string.Split, but it is a SymbolAtom field. Inside this
		/// class, the simple name Split in an expression binds to this field.
		/// </summary>
		public static SymbolAtom Split = SymbolTable.getSymbol("split");

		public static SymbolAtom Condition = SymbolTable.getSymbol("condition");

		public static SymbolAtom BookmarkExp = SymbolTable.getSymbol("bookmarkexp");

		public static SymbolAtom RubyCallToCellFormattingFromFetchCellStyleCorrection = SymbolTable.getSymbol("rubycalltdbg-tocellformattingfromfetchcellstyle-correction");

		public static SymbolAtom Response = SymbolTable.getSymbol("response");

		/// <summary>
		/// ErrorExp holds "errorexp", not "errorcodeexp", so it is not the base-plus-"exp" sibling
		/// of ErrorCode in the way ValueExp is for Value.
		/// </summary>
		public static SymbolAtom ErrorCode = SymbolTable.getSymbol("errorcode");

		public static SymbolAtom ResponseExp = SymbolTable.getSymbol("responseexp");

		public static SymbolAtom ErrorExp = SymbolTable.getSymbol("errorexp");

		public static SymbolAtom RubyCallToDataErrorCorrection = SymbolTable.getSymbol("rubycalltdbg-todataerror-correction");

		/// <summary>
		/// ScConstructor, with "sc+", and ConstructorKeyword, with a leading colon, are separate
		/// strings.
		/// </summary>
		public static SymbolAtom ScConstructor = SymbolTable.getSymbol("sc+constructor");

		public static SymbolAtom GetNewVarName = SymbolTable.getSymbol("get-new-var-name");

		public static SymbolAtom Value = SymbolTable.getSymbol("value");

		public static SymbolAtom ColumnExp = SymbolTable.getSymbol("columnexp");

		public static SymbolAtom ValueExp = SymbolTable.getSymbol("valueexp");

		public static SymbolAtom RubyCallColUpdatingToCellValueCorrection = SymbolTable.getSymbol("rubycalltdbg-colupdatingtocellvalue-correction");

		public static SymbolAtom AmpersandBoolean = SymbolTable.getSymbol("&boolean");

		public static SymbolAtom ForceType = SymbolTable.getSymbol("force-type");

		/// <summary>
		/// The field name omits the ampersand, but the string keeps it. A text lookup must include
		/// the leading "&amp;".
		/// </summary>
		public static SymbolAtom PretranslatedExp = SymbolTable.getSymbol("&pretranslated-exp");

		public static SymbolAtom Ascii = SymbolTable.getSymbol("ascii");

		public static SymbolAtom AsciiExp = SymbolTable.getSymbol("asciiexp");

		public static SymbolAtom RubyCallColEditingToCellCancelCorrection = SymbolTable.getSymbol("rubycalltdbg-coleditingtocellcancel-correction");

		public static SymbolAtom Row = SymbolTable.getSymbol("row");

		public static SymbolAtom RubyCallRowColToCellMouseCorrection = SymbolTable.getSymbol("rubycalltdbg-rowcoltocellmouse-correction");

		/// <summary>
		/// Column and ColumnExp follow the base-plus-"exp" pattern. Col and ColIndex are separate,
		/// shorter strings and do not take part in it.
		/// </summary>
		public static SymbolAtom Column = SymbolTable.getSymbol("column");

		public static SymbolAtom RubyCallColumnToCellMouseCorrection = SymbolTable.getSymbol("rubycalltdbg-columntocellmouse-correction");

		public static SymbolAtom RubyCallCancelToCellCorrection = SymbolTable.getSymbol("rubycalltdbg-canceltocell-correction");

		public static SymbolAtom RemKeyword = SymbolTable.getSymbol(":rem");

		public static SymbolAtom LogmFunctionParameterRemoved = SymbolTable.getSymbol("logm-function-parameter-removed");

		public static SymbolAtom LogAmpersandGetEwi = SymbolTable.getSymbol("log-&-get-ewi");

		public static SymbolAtom RubyCallCancelToRowCorrection = SymbolTable.getSymbol("rubycalltdbg-canceltorow-correction");

		/// <summary>
		/// Cancel has an "exp" sibling, CancelExp, a "-param" sibling, CancelParam, and a "value-"
		/// sibling, ValueCancel. All four are independent lookups.
		/// </summary>
		public static SymbolAtom Cancel = SymbolTable.getSymbol("cancel");

		public static SymbolAtom GetNewVarDeclCached = SymbolTable.getSymbol("get-new-var-decl-cached");

		public static SymbolAtom NewVarName = SymbolTable.getSymbol("new-var-name");

		public static SymbolAtom NopKeyword = SymbolTable.getSymbol(":nop");

		public static SymbolAtom CancelExp = SymbolTable.getSymbol("cancelexp");

		public static SymbolAtom RubyCallCancelToRowCancelCorrection = SymbolTable.getSymbol("rubycalltdbg-canceltorowcancel-correction");

		public static SymbolAtom CastKeyword = SymbolTable.getSymbol(":cast");

		public static SymbolAtom GridReference = SymbolTable.getSymbol("grid-reference");

		public static SymbolAtom RubyCallToRowCorrection = SymbolTable.getSymbol("rubycalltdbg-torow-correction");

		public static SymbolAtom RubyCallColumnToCellValueCorrection = SymbolTable.getSymbol("rubycalltdbg-columntocellvalue-correction");

		public static SymbolAtom Param = SymbolTable.getSymbol("param");

		public static SymbolAtom RubyCallColumnToCellCorrection = SymbolTable.getSymbol("rubycalltdbg-columntocell-correction");

		/// <summary>
		/// Inside this class, the simple name String in an expression binds to this SymbolAtom
		/// field, not to System.String. Static string members here need the string keyword or the
		/// qualified System.String.
		/// </summary>
		public static SymbolAtom String = SymbolTable.getSymbol("string");

		public static SymbolAtom CtrlName = SymbolTable.getSymbol("ctrlname");

		public static SymbolAtom EventName = SymbolTable.getSymbol("eventname");

		public static SymbolAtom ObjectName = SymbolTable.getSymbol("objectname");

		/// <summary>
		/// This is the only rubycall string in the class without a "-correction" ending. Code that
		/// matches call symbols by that suffix does not see it.
		/// </summary>
		public static SymbolAtom RubyCallGetObjectName = SymbolTable.getSymbol("rubycalltdbg-getobjectname");

		public static SymbolAtom StartLocationParam = SymbolTable.getSymbol("startlocation-param");

		public static SymbolAtom OffsetParam = SymbolTable.getSymbol("offset-param");

		/// <summary>
		/// The "-param" strings mostly extend a base string held by another field, such as
		/// "startlocation" and "startlocation-param". This one has no "newlocation" base field in
		/// this class.
		/// </summary>
		public static SymbolAtom NewLocationParam = SymbolTable.getSymbol("newlocation-param");

		public static SymbolAtom ApproximatePositionParam = SymbolTable.getSymbol("approximateposition-param");

		/// <summary>
		/// The event partner of this call uses the long "rubyeventtdbgtoextendeddatagrid" form. The
		/// call uses the short "rubycalltdbg-" form. The OnAddNew, Classic, BeforeUpdate and
		/// AfterUpdate pairs below follow the same split.
		/// </summary>
		public static SymbolAtom RubyCallUnboundGetRelativeBookmarkCorrection = SymbolTable.getSymbol("rubycalltdbg-unboundgetrelativebookmark-correction");

		public static SymbolAtom RubyEventUnboundGetRelativeBookmarkCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridunboundgetrelativebookmark-correction");

		public static SymbolAtom RubyCallOnAddNewCorrection = SymbolTable.getSymbol("rubycalltdbg-onaddnew-correction");

		public static SymbolAtom RubyEventOnAddNewCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridonaddnew-correction");

		public static SymbolAtom RubyCallClassicWriteCorrection = SymbolTable.getSymbol("rubycalltdbg-classicwrite-correction");

		public static SymbolAtom RubyEventClassicWriteCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridclassicwrite-correction");

		public static SymbolAtom RubyCallClassicReadCorrection = SymbolTable.getSymbol("rubycalltdbg-classicread-correction");

		public static SymbolAtom RubyEventClassicReadCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridclassicread-correction");

		public static SymbolAtom BookmarkParam = SymbolTable.getSymbol("bookmark-param");

		public static SymbolAtom RubyCallClassicDeleteCorrection = SymbolTable.getSymbol("rubycalltdbg-classicdelete-correction");

		public static SymbolAtom RubyEventClassicDeleteCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridclassicdelete-correction");

		/// <summary>
		/// Both "newrowbookmark-param" and "bookmark-param" exist, matching the base strings held
		/// by NewRowBookmark and Bookmark.
		/// </summary>
		public static SymbolAtom NewRowBookmarkParam = SymbolTable.getSymbol("newrowbookmark-param");

		public static SymbolAtom ColParam = SymbolTable.getSymbol("col-param");

		public static SymbolAtom ValueParam = SymbolTable.getSymbol("value-param");

		public static SymbolAtom RubyCallClassicAddCorrection = SymbolTable.getSymbol("rubycalltdbg-classicadd-correction");

		public static SymbolAtom RubyEventClassicAddCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridclassicadd-correction");

		public static SymbolAtom CancelParam = SymbolTable.getSymbol("cancel-param");

		public static SymbolAtom RubyCallBeforeUpdateCorrection = SymbolTable.getSymbol("rubycalltdbg-beforeupdate-correction");

		public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");

		/// <summary>
		/// EventArgsName holds "eventargsname" with no hyphens. EventArgsNameKey holds
		/// "event-args-name", and EventArgs holds "event-args". These are three different strings
		/// and three separate lookups.
		/// </summary>
		public static SymbolAtom EventArgsName = SymbolTable.getSymbol("eventargsname");

		public static SymbolAtom RubyEventBeforeUpdateCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridbeforeupdate-correction");

		public static SymbolAtom FunctionRef = SymbolTable.getSymbol("function-ref");

		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");

		public static SymbolAtom NewParams = SymbolTable.getSymbol("new-params");

		public static SymbolAtom RubyCallAfterUpdateCorrection = SymbolTable.getSymbol("rubycalltdbg-afterupdate-correction");

		public static SymbolAtom RubyEventAfterUpdateCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridafterupdate-correction");

		public static SymbolAtom SegmentLength = SymbolTable.getSymbol("segment-length");

		/// <summary>
		/// Despite the Keyword suffix, this string is a bare "=" with no leading colon.
		/// AssignKeyword holds ":=".
		/// </summary>
		public static SymbolAtom EqualsKeyword = SymbolTable.getSymbol("=");

		public static SymbolAtom SymbolA = SymbolTable.getSymbol("a");

		public static SymbolAtom Name = SymbolTable.getSymbol("name");

		public static SymbolAtom ParamNum = SymbolTable.getSymbol("param-num");

		public static SymbolAtom DefaultName = SymbolTable.getSymbol("default-name");

		public static SymbolAtom Wc = SymbolTable.getSymbol("wc");

		public static SymbolAtom GetEventNameAt = SymbolTable.getSymbol("get-event-name-at");

		public static SymbolAtom IsRefParam = SymbolTable.getSymbol("is-ref-param?");

		public static SymbolAtom Id = SymbolTable.getSymbol("id");

		public static SymbolAtom S2 = SymbolTable.getSymbol("s2");

		public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");

		public static SymbolAtom Sch2 = SymbolTable.getSymbol("sch2");

		public static SymbolAtom S1 = SymbolTable.getSymbol("s1");

		public static SymbolAtom ParamType = SymbolTable.getSymbol("param-type");

		public static SymbolAtom ChangeEventParam = SymbolTable.getSymbol("change-event-param");

		public static SymbolAtom SetIsRefParam = SymbolTable.getSymbol("set-is-ref-param");

		public static SymbolAtom ResultId = SymbolTable.getSymbol("result-id");

		public static SymbolAtom EventArgsNameKey = SymbolTable.getSymbol("event-args-name");

		public static SymbolAtom ParamName = SymbolTable.getSymbol("param-name");

		/// <summary>
		/// ChangeEventParam2 extends the "change-event-param" string held by ChangeEventParam with
		/// a "2". ChangeCallEventParams is spelled "calleventparams" with no hyphen inside.
		/// </summary>
		public static SymbolAtom ChangeEventParam2 = SymbolTable.getSymbol("change-event-param2");

		public static SymbolAtom Exp = SymbolTable.getSymbol("exp");

		public static SymbolAtom ChangeCallEventParams = SymbolTable.getSymbol("change-calleventparams");

		public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");

		public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");

		public static SymbolAtom ColArgs = SymbolTable.getSymbol("col-args");

		/// <summary>
		/// This call string keeps the long "tdbgtoextendeddatagrid" form, unlike most of its
		/// short-form neighbours above. Its event partner and that partner's ParameterCorrection
		/// field appear further down.
		/// </summary>
		public static SymbolAtom RubyCallColIndexCorrection = SymbolTable.getSymbol("rubycalltdbgtoextendeddatagridcolindex-correction");

		public static SymbolAtom HandlesName = SymbolTable.getSymbol("handles-name");

		public static SymbolAtom Imps = SymbolTable.getSymbol("imps");

		/// <summary>
		/// Inside this class, the simple name Type in an expression binds to this field, not to
		/// System.Type. Type-returning calls here need System.Type written out.
		/// </summary>
		public static SymbolAtom Type = SymbolTable.getSymbol("type");

		public static SymbolAtom Modifiers = SymbolTable.getSymbol("modifiers");

		public static SymbolAtom VbSubDeclKeyword = SymbolTable.getSymbol(":vb-sub-decl");

		public static SymbolAtom NewEventArgs = SymbolTable.getSymbol("*new-event-args*");

		public static SymbolAtom NewEventSenderArg = SymbolTable.getSymbol("*new-event-sender-arg*");

		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");

		public static SymbolAtom ChangeRubyEventParamsToWfcEvents = SymbolTable.getSymbol("changerubyeventparamstowfcevents");

		public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");

		public static SymbolAtom RubyEventColIndexCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcolindex-correction");

		/// <summary>
		/// The "value-" prefixed strings are each separate lookups from the plain "value" string
		/// held by Value and from "value-param" held by ValueParam.
		/// </summary>
		public static SymbolAtom ValueKeyAscii = SymbolTable.getSymbol("value-keyascii");

		public static SymbolAtom Helpers = SymbolTable.getSymbol("*helpers*");

		public static SymbolAtom ScClassRefStr = SymbolTable.getSymbol("sc+class-ref-str");

		public static SymbolAtom GetComponentId = SymbolTable.getSymbol("get-component-id");

		public static SymbolAtom ComponentName = SymbolTable.getSymbol("component-name");

		public static SymbolAtom Type3 = SymbolTable.getSymbol("type3");

		public static SymbolAtom F3 = SymbolTable.getSymbol("f3");

		public static SymbolAtom F2 = SymbolTable.getSymbol("f2");

		/// <summary>
		/// "value-oldvalue" joins two words with a hyphen, while ValueKeyAscii above joins "value"
		/// and "keyascii". Match the exact spelling when referring to either.
		/// </summary>
		public static SymbolAtom ValueOldValue = SymbolTable.getSymbol("value-oldvalue");

		public static SymbolAtom VariantKeyword = SymbolTable.getSymbol(":variant");

		public static SymbolAtom EventParamName = SymbolTable.getSymbol("eventparamname");

		public static SymbolAtom IntegerKeyword = SymbolTable.getSymbol(":integer");

		public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");

		public static SymbolAtom ValueVariable = SymbolTable.getSymbol("value-variable");

		public static SymbolAtom CallCancelEditIfCancelParam = SymbolTable.getSymbol("call-canceledit-if-cancel-param");

		public static SymbolAtom DeclareCancelParam = SymbolTable.getSymbol("declare-cancel-param");

		public static SymbolAtom VbArgKeyword = SymbolTable.getSymbol(":vb-arg");

		public static SymbolAtom ValueCancel = SymbolTable.getSymbol("value-cancel");

		public static SymbolAtom Type1 = SymbolTable.getSymbol("type1");

		public static SymbolAtom F1 = SymbolTable.getSymbol("f1");

		public static SymbolAtom Rest1 = SymbolTable.getSymbol("rest1");

		public static SymbolAtom Rest2 = SymbolTable.getSymbol("rest2");

		public static SymbolAtom Args = SymbolTable.getSymbol("args");

		public static SymbolAtom MethodName = SymbolTable.getSymbol("method-name");

		public static SymbolAtom Epair = SymbolTable.getSymbol("epair");

		/// <summary>
		/// This is the suffix rule applied to RubyEventColIndexCorrection. That field is defined
		/// well above, since fields need not sit next to their partners.
		/// </summary>
		public static SymbolAtom RubyEventColIndexParameterCorrection = SymbolTable.getSymbol("rubyeventtdbgtoextendeddatagridcolindex-correction-parametercorrection");

		public static SymbolAtom ValInArrayKeyword = SymbolTable.getSymbol(":valinarray");

		public static SymbolAtom CallKeyword = SymbolTable.getSymbol(":call");

		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");

		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");

		public static SymbolAtom Sch = SymbolTable.getSymbol("sch");

		public static SymbolAtom CaretKeyword = SymbolTable.getSymbol("^");

		/// <summary>
		/// Inside this class, EventArgs in an expression binds to this field rather than
		/// System.EventArgs. Its string "event-args" also differs from "*new-event-args*" in
		/// NewEventArgs.
		/// </summary>
		public static SymbolAtom EventArgs = SymbolTable.getSymbol("event-args");

		public static SymbolAtom ValueColIndex = SymbolTable.getSymbol("value-colindex");

		public static SymbolAtom Body = SymbolTable.getSymbol("body");

		public static SymbolAtom FixCurrentValue = SymbolTable.getSymbol("fix-currentvalue");

		/// <summary>
		/// Segment, MapSegment, ConsSegment, SegmentFlatten and SegmentLength all contain "segment"
		/// but are five separate strings spread through the class.
		/// </summary>
		public static SymbolAtom Segment = SymbolTable.getSymbol("segment");

		public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");

		public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");

		public static SymbolAtom Functor = SymbolTable.getSymbol("functor");

		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");

		public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");

		/// <summary>
		/// NewRest and Rest are separate strings. Rest1 and Rest2 above are separate lookups again,
		/// each with its own digit.
		/// </summary>
		public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");

		public static SymbolAtom X = SymbolTable.getSymbol("x");

		public static SymbolAtom Eval = SymbolTable.getSymbol("eval");

		public static SymbolAtom Result = SymbolTable.getSymbol("result");

		/// <summary>
		/// Eval and EvalDepthFirst are separate strings. The initializers do not depend on each
		/// other's order, so their placement in the file changes no value.
		/// </summary>
		public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");

		/// <summary>
		/// This is the last initializer in textual order. No field here reads another, so its value
		/// does not depend on the initializers that run before it.
		/// </summary>
		public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
	}
}
