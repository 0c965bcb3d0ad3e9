/*
 * Gathers, as public static fields, symbol atoms with report-related names, each fetched once from
 * the Kablok parser's SymbolTable by its name string, so callers use ReportSymbols.Name instead of
 * repeating literal names. Every member is static, and no initializer reads another field, so each
 * value depends only on its own literal and on getSymbol. C# runs the initializers in textual
 * order before the first static field is read, so callers need no setup call. The names fall into
 * plain "r-" names, colon keywords with "->" companions, ":i4gl+rpt+" keywords, output-target
 * keywords, and plain argument and evaluation names.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq {
    /// <summary>
    /// The class declares no instance fields, so serializing an instance writes no data, and the
    /// static atoms never reach a serialized object graph through this type. The attribute is
    /// System.SerializableAttribute, resolved through the using directive above.
    /// </summary>
    [Serializable]
    public class ReportSymbols {
        /// <summary>
        /// Nothing is set here. Every field is static and read as ReportSymbols.Name, so code never
        /// needs an instance to get an atom, and creating one does not run the field lookups again.
        /// </summary>
        public ReportSymbols(){
        }
/// <summary>
/// The fields are public and not readonly, so an assignment anywhere replaces the atom for every
/// later reader of that field. If getSymbol throws for any name, the whole static initialization
/// fails. Every later access to any field of this class then throws TypeInitializationException,
/// not only access to the failing field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RReportDirection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-report-direction");
/// <summary>
/// The first eight fields use names with an "r-" prefix and no leading colon. ROrderGroup's
/// "r-order-group" and RptOrderGroup's ":rpt+order-group" are different strings, so code must use
/// the field whose spelling it expects. The same holds for RIntegerExpression against
/// IntegerKeyword.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ROrderGroup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-order-group");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RReportProperty = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-report-property");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom REventDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-event-declaration");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RIntegerExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-integer-expression");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-statement");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RLogicExpression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-logic-expression");
/// <summary>
/// From here most entries come in pairs: a keyword starting with a colon, and a field with the
/// suffix Out whose string is the same keyword with "-&gt;" appended. For example,
/// RptIsCurrentGroup holds ":rpt+is-current-group" and RptIsCurrentGroupOut holds
/// ":rpt+is-current-group-&gt;". The strings differ, so the two fields are separate lookups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptIsCurrentGroup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+is-current-group");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptIsCurrentGroupOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+is-current-group->");
/// <summary>
/// BooleanKeyword is ":boolean" with a leading colon, while BooleanName further down is "boolean"
/// without it. They come from different strings, and at a call site only the C# field name tells
/// them apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptFetchParameterValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+fetch-parameter-value");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptFetchParameterValueOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+fetch-parameter-value->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-name");
/// <summary>
/// ParamName and VarKeyword are plain names placed after the fetch-parameter-value pair. VarKeyword
/// holds "var" with no colon, unlike the other fields whose names end in Keyword, which all hold
/// colon-prefixed strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptCurrentPageNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+current-page-number");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptCurrentPageNumberOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+current-page-number->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptCurrentLineNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+current-line-number");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptCurrentLineNumberOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+current-line-number->");
/// <summary>
/// IntegerKeyword (":integer") mirrors BooleanKeyword. ExpressionType holds the plain
/// "expression-type" and has no "-&gt;" companion.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-type");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptSendRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+send-row");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptSendRowOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+send-row->");
/// <summary>
/// Values holds "values" and is a different string from Value ("value") further down. The two field
/// names differ only by a trailing s, as do Group and Groups.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptTerminate = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+terminate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptTerminateOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+terminate->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptPrintFile = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+print-file");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptPrintFileOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+print-file->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptPause = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+pause");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptPauseOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+pause->");
/// <summary>
/// Message, placed after the pause pair, is a plain "message" name with no colon and no companion.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Message = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("message");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptFormFeed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+form-feed");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptFormFeedOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+form-feed->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptExecute = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+execute");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptExecuteOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+execute->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptSetOutput = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+set-output");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptSetOutputOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+set-output->");
/// <summary>
/// Each event-style keyword from on-page-trailer to on-every-row has a "-&gt;" companion. In the
/// on-every-row pair, the Object field sits between the keyword and its companion, which changes
/// neither value because no initializer reads another field.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnPageTrailer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-page-trailer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnPageTrailerOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-page-trailer->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnPageHeader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-page-header");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnPageHeaderOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-page-header->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnLastRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-last-row");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnLastRowOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-last-row->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnBeforeGroupChange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-before-group-change");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnBeforeGroupChangeOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-before-group-change->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnAfterGroupChange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-after-group-change");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnAfterGroupChangeOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-after-group-change->");
/// <summary>
/// Group holds "group". Groups, GroupName and GroupsNames below hold "groups", "group-name" and
/// "groups-names", so these are four separate strings that differ only by plurals and suffixes.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Group = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnFirstHeader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-first-header");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnFirstHeaderOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-first-header->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnEveryRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-every-row");
/// <summary>
/// Inside this class, the simple name Object now resolves to this field rather than to
/// System.Object, so code added here must write object or System.Object when it means the type.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Object = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOnEveryRowOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+on-every-row->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
/// <summary>
/// RptMark holds "rpt-mark". It is joined with a hyphen, lacks the leading colon and plus sign of
/// the ":rpt+" keywords, and has no "-&gt;" companion. Mark further down holds plain "mark".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptMark = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rpt-mark");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOrderGroupsUsed = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+order-groups-used");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOrderGroupsUsedOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+order-groups-used->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupsNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("groups-names");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOrderGroup = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+order-group");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOrderGroupOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+order-group->");
/// <summary>
/// The question mark is part of the string passed to getSymbol, so "descending" without it would be
/// a different name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DescendingFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("descending?");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group-name");
/// <summary>
/// RptOrderGroup, RptOrderGroups and RptOrderGroupsUsed hold three separate keywords, each with its
/// own "-&gt;" companion. Picking the wrong one of these similar fields passes a different name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOrderGroups = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+order-groups");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOrderGroupsOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+order-groups->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Groups = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("groups");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptReportFieldSizes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+report-field-sizes");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptReportFieldSizesOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+report-fields-sizes->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sizes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sizes");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptReportFieldsTypes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+report-fields-types");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptReportFieldsTypesOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+report-fields-types->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Types = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("types");
/// <summary>
/// As with the sizes and types pairs above, the report-fields pair is followed by a plain name:
/// FieldNames holds "field-names", with no colon and no "-&gt;" companion.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptReportFields = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+report-fields");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptReportFieldsOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+report-fields->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("field-names");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptNeedSort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+need-sort");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptNeedSortOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+need-sort->");
/// <summary>
/// The next eight fields use the prefix ":i4gl+rpt+" rather than ":rpt+". For example,
/// GlobalAggregatesUse holds ":i4gl+rpt+global-aggregates-use", and any name built with the shorter
/// prefix is a different string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalAggregatesUse = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+rpt+global-aggregates-use");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalAggregatesUseOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+rpt+global-aggregates-use->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrailerLines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+rpt+trailer-lines");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrailerLinesOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+rpt+trailer-lines->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeaderLines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+rpt+header-lines");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeaderLinesOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+rpt+header-lines->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstHeaderLines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+rpt+first-header-lines");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstHeaderLinesOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":i4gl+rpt+first-header-lines->");
/// <summary>
/// CountNeededLines holds the plain "count-needed-lines" and does not carry the ":i4gl+rpt+" prefix
/// of the fields just above it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CountNeededLines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("count-needed-lines");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptPrintDefault = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+print-default");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptPrintDefaultOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+print-default->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean");
/// <summary>
/// The page-length keyword and the four margin keywords each have a "-&gt;" companion. LengthName
/// sits between the page-length pair and the margins as an unpaired plain name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptPageLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+page-length");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptPageLengthOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+page-length->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LengthName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lengt");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptRightMargin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+right-margin");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptRightMarginOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+right-margin->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptBottomMargin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+bottom-margin");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptBottomMarginOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+bottom-margin->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptTopMargin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+top-margin");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptTopMarginOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+top-margin->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptLeftMargin = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+left-margin");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptLeftMarginOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+left-margin->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
/// <summary>
/// RptOutput's pair is followed by Direction ("direction"), which is a different string from
/// RReportDirection's "r-report-direction" at the top of the class.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOutput = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+output");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptOutputOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+output->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Direction = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("direction");
/// <summary>
/// Report ("report"), ReportKeyword (":report") and ReportName ("report-name") are three separate
/// strings. Report sits between RptReportUniqueId and its companion, with no effect on either
/// value.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptReportUniqueId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+report-unique-id");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Report = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptReportUniqueIdOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+report-unique-id->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mark = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark");
/// <summary>
/// The output-target keywords :pipe, :printer, :file and :screen each come with a "-&gt;" companion
/// and are interleaved with the plain names Command and FileName. These keywords carry a bare colon
/// with no "rpt+" part.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PipeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":pipe");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PipeKeywordOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":pipe->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Command = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("command");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrinterKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":printer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrinterKeywordOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":printer->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":file");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileKeywordOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":file->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FileName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("file-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScreenKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":screen");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScreenKeywordOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":screen->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptInitialize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+initialize");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RptInitializeOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":rpt+initialize->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":report");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportKeywordOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":report->");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Events = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("events");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Properties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("properties");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-name");
/// <summary>
/// ":report-object" begins with ":report" but is a separate string, so ReportObjectKeyword and
/// ReportKeyword are not interchangeable, nor are their "-&gt;" companions.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":report-object");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportObjectKeywordOut = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":report-object->");
/// <summary>
/// The remaining fields, from ResTo to DeffIdentation, are plain names with no colon and no "-&gt;"
/// companion.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
/// <summary>
/// The capitals in a field name do not carry into its string: CallXOperator holds "callxoperator"
/// in lower case, and OriginalStructure holds "original-structure".
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
/// <summary>
/// XSymbol and ResultSymbol add the suffix Symbol only to the C# name; their strings are the bare
/// "x" and "result". Eval and EvalDepthFirst likewise hold "eval" and "eval-depth-first", two
/// separate strings.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
/// <summary>
/// The asterisks are part of the string passed to getSymbol, so the name without them is a
/// different string. This is the last field initialized.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
