/*
 * Holds a fixed vocabulary of s-expression atoms for Crystal Reports code. The string atoms carry
 * Crystal Reports .NET type and namespace names, CRAXDRT-prefixed class names, bare member and
 * property names, and a few all-capital keywords; two integer atoms hold 0 and 1. Every member is
 * a public static field, so all readers share one set of objects for the life of the process, and
 * no instance is needed to reach them. The atoms are built by field initializers, which run once
 * before any of these fields is first used. The CallChain fields start as null and nothing in this
 * class gives them a value, so they stay null until some caller stores into them.
 */
namespace Zenletia.VBUpgrade.Maps.CrystalReports2 {
    /// <summary>
    /// The attribute only marks instances as serializable. Instances carry no fields of their own,
    /// and static fields are never part of a serialized object, so serializing an instance stores
    /// none of the atoms or call chains below.
    /// </summary>
    [System.Serializable()]	
	public class CrystalReportMappings
	{
		
/// <summary>
/// Empty constructor: creating an instance sets nothing up, because every field is static and is
/// initialized along with the type, not per object.
/// </summary>
public CrystalReportMappings()
{
}
/// <summary>
/// First of a run of static Compound fields that all start out null; writing null explicitly gives
/// the same value the runtime would give by default. Because the fields are public and not
/// readonly, a value stored in one is seen by every reader in the process. Any code that reads one
/// must cope with null when nothing has stored into it yet. The numeric suffixes are part of the
/// names as written and are not listed in ascending order, so look for the exact name rather than
/// by position.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain844 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1843 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain830 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1819 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain792 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1787 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1781 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain774 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain772 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain770 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1731 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1725 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1719 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain718 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1713 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain710 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain708 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain706 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain702 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain700 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1697 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain694 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain686 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain640 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain638 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain636 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain570 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1567 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1521 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1519 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1517 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain478 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1461 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain456 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1451 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain446 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain440 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1435 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain430 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1425 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain424 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1419 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain418 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1413 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain412 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1407 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain406 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1401 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain396 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1395 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1357 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain356 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1351 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain342 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1341 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain336 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1331 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1311 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain302 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1295 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain286 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1279 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain270 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1269 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain264 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1255 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1241 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain226 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain224 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1221 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain216 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain204 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain202 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1189 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain132 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1127 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain122 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1117 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain112 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain1107 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain102 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain197 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain92 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain187 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain181 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain76 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain70 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain169 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain159 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain56 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain151 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain149 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain147 = null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CallChain145 = null;
/// <summary>
/// Atoms from here through ParameterFieldTypeName carry parameter names. They hold the full
/// CrystalDecisions.Shared collection and item type names, plus the member names CurrentValues and
/// ParameterFieldName and the two dotted CurrentValues calls.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldsNamespace = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Shared.ParameterFields")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentValuesName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentValues")
;
/// <summary>
/// The dotted text is held whole in one atom, and nothing here splits CurrentValues.Clear into a
/// property and a method. A reader gets the full string back, dot included. The same holds for
/// CurrentValuesAddName and for the other dotted names further down, such as
/// ReportDefinition.Sections, SummaryInfo.ReportTitle and PrintOptions.PaperOrientation.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentValuesClearName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentValues.Clear")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentValuesAddName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentValues.Add")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldNameProperty = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterFieldName")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Shared.ParameterField")
;
/// <summary>
/// A plain member name with no type qualifier, so nothing in this class ties this one atom to
/// parameters, tables or any other particular collection.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count")
;
/// <summary>
/// Atoms from here to TableTypeName cover table log-on. They hold the Tables collection and Table
/// type names, the ApplyLogOnInfo method, the TableLogOnInfo type, the LogOnInfo and ConnectionInfo
/// property names, and the ServerName, DatabaseName, UserID and Password member names.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TablesNamespace = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.Tables")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ApplyLogOnInfoName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ApplyLogOnInfo")
;
/// <summary>
/// Holds only the property name Password and no credential value; UserIdName below is likewise just
/// a member name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Password")
;
/// <summary>
/// The text is UserID with a capital D, which is not the casing of the field name. A consumer sees
/// the atom's text, not the field name, so the field name is no guide to the exact string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserIdName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserID")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseNameProperty = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DatabaseName")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ServerNameProperty = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ServerName")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionInfoProperty = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConnectionInfo")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogOnInfoProperty = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LogOnInfo")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TableLogOnInfoTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Shared.TableLogOnInfo")
;
/// <summary>
/// Lower-camel text, unlike the Pascal-case type and member names around it. TempReportName,
/// TopMarginName, BottomMarginName and PagMarginsName use the same lower-camel casing.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempLogInfoName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempLogInfo")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TableTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.Table")
;
/// <summary>
/// CRAXDRT-prefixed text in the Library.Class form of a COM ProgID. CrpeApplicationProgId,
/// ConnectionPropertiesProgId, CrObjectKindName and CrPrintingProgressProgId share this prefix, and
/// CrpeName holds the bare CRAXDRT library name on its own.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrpeReportProgId = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT.Report")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetDataSourceName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDataSource")
;
/// <summary>
/// Holds the bare word Tables, which is also the last segment of the TablesNamespace text. It is
/// still a separate atom with its own identity, so the two are not one shared object.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TablesProperty = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Tables")
;
/// <summary>
/// Full type name for the engine's Database class. DatabaseName further down holds only the bare
/// word Database, in a separate atom.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.Database")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionPropertiesProgId = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT.ConnectionProperties")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrObjectKindName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT.CRObjectKind")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrPrintingProgressProgId = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT.CRPrintingProgress")
;
/// <summary>
/// Atoms from ProgressName through NumberOfRecordsReadName are progress and count names. Their
/// exact text matters more than their field names, as the next field shows.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProgressName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Progress")
;
/// <summary>
/// The text is NumberOfRecordSelected, singular, while the field name says Records.
/// NumberOfRecordsReadName likewise holds NumberOfRecordRead. Consumers only get the atom's text,
/// so read the string rather than the field name when checking what is produced.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfRecordsSelectedName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberOfRecordSelected")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfPagesName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberOfPages")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfRecordsReadName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumberOfRecordRead")
;
/// <summary>
/// Full engine type name; ReportRequestStatusName further down carries the same last segment,
/// ReportRequestStatus, without its namespace.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportRequestStatusTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.ReportRequestStatus")
;
/// <summary>
/// Atoms from here through ItemName are engine type names for subreport objects, the report object
/// and section collections and a single section. They also hold the bare member names ReportObjects
/// and Item.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubreportObjectTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.SubreportObject")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportObjectsTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.ReportObjects")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SectionsTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.Sections")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportObjectsProperty = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReportObjects")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SectionTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.Section")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item")
;
/// <summary>
/// Formula names: the collection and single-definition type names from the engine namespace, with
/// FormulaNameProperty between them holding the bare property name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormulaFieldDefinitionsTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinitions")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormulaNameProperty = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormulaName")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormulaFieldDefinitionTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition")
;
/// <summary>
/// Load is a bare method name; TempReportName right after it holds the lower-camel text tempReport.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Load")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempReportName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempReport")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrpeApplicationProgId = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT.Application")
;
/// <summary>
/// All-capital keyword text, in the same style as TypeMapsName, InheritanceName and
/// ActiveXToIntrinsicName. The capitals set these four apart from the Crystal Reports names, so
/// their case is part of the text and must stay as it is.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED")
;
/// <summary>
/// The export enumeration names come in pairs: the CR-prefixed name comes just before the
/// unprefixed one. The format type pair is CRExportFormatType and ExportFormatType, and the
/// destination pair is CRExportDestinationType and ExportDestinationType.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrExportFormatTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRExportFormatType")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportFormatTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportFormatType")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrExportDestinationTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRExportDestinationType")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportDestinationTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportDestinationType")
;
/// <summary>
/// ExportOptionsTypeName holds the full CrystalDecisions.Shared type, and the next two atoms hold
/// the bare ExportOptions and Export names. The full name and the bare name of the same type live
/// in separate atoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportOptionsTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Shared.ExportOptions")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportOptionsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExportOptions")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Export")
;
/// <summary>
/// topMargin and bottomMargin are lower-camel names, while ApplyPageMargins, PageMargins and
/// PrintOptions are Pascal-case member names. Keep each case exactly as given, since the text is
/// all a reader receives.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopMarginName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("topMargin")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ApplyPageMarginsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ApplyPageMargins")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomMarginName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("bottomMargin")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageMarginsTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Shared.PageMargins")
;
/// <summary>
/// PagMarginsName holds pagMargins and PageMarginsName holds PageMargins. The two texts differ in
/// both spelling and case, so the atoms are not interchangeable.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PagMarginsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("pagMargins")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageMarginsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PageMargins")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintOptionsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintOptions")
;
/// <summary>
/// The integer atoms are built from 64-bit long literals. IntegerZero and IntegerOne are single
/// shared instances like the string atoms; assigning a new atom to either field changes what every
/// reader gets.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerZero = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L)
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom IntegerOne = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L)
;
/// <summary>
/// PrintToPrinter is a bare method name with no type qualifier, like ApplyLogOnInfo, SetDataSource
/// and Export above.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintToPrinterName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintToPrinter")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportRequestStatusName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReportRequestStatus")
;
/// <summary>
/// Dotted member paths held whole: ReportDefinition.Sections here, and the two SummaryInfo names
/// that follow.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportDefinitionSectionsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReportDefinition.Sections")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SummaryInfoTitleName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SummaryInfo.ReportTitle")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SummaryInfoCommentsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SummaryInfo.ReportComments")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSelectionFormulaName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecordSelectionFormula")
;
/// <summary>
/// Bare method names OpenSubreport and ReadRecords, followed by the dotted PrintOptions paths and
/// the bare Refresh name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSubreportName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenSubreport")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadRecordsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadRecords")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintOptionsPaperOrientationName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintOptions.PaperOrientation")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintOptionsPrinterDuplexName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrintOptions.PrinterDuplex")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh")
;
/// <summary>
/// DataDefinition.FormulaFields is held whole like the other dotted names.
/// ParameterFieldDefinitions and ParameterFields, which follow, are bare names. They are separate
/// from ParameterFieldsNamespace, which carries the full CrystalDecisions.Shared.ParameterFields
/// text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataDefinitionFormulaFieldsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataDefinition.FormulaFields")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldDefinitionsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterFieldDefinitions")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ParameterFields")
;
/// <summary>
/// The bare library name, matching the prefix before the dot in every CRAXDRT ProgID atom above.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrpeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CRAXDRT")
;
/// <summary>
/// The bare word Database, separate from DatabaseTypeName, which holds the full engine type name.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Database")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS")
;
/// <summary>
/// The text begins with an underscore and mixes case. Keep both as they are, since the atom's text
/// is all a consumer receives.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE")
;
/// <summary>
/// Full name of the engine's ReportDocument type. It sits in the
/// CrystalDecisions.CrystalReports.Engine namespace, which CrystalReportsEngineNamespace below
/// carries on its own.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportDocumentTypeName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine.ReportDocument")
;
/// <summary>
/// Atoms from here to CrystalReportsEngineNamespace hold four namespace names. Each is the
/// namespace part of several full type names above. For example, CrystalDecisions.Shared prefixes
/// ParameterField, TableLogOnInfo, ExportOptions and PageMargins, and
/// CrystalDecisions.CrystalReports.Engine prefixes Table, Database and Section.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WindowsFormsNamespace = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Windows.Forms")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedNamespace = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.Shared")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportSourceNamespace = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.ReportSource")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrystalReportsEngineNamespace = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CrystalDecisions.CrystalReports.Engine")
;
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC")
;
/// <summary>
/// Shared atom whose text has no characters. Like every other atom here, it is one instance handed
/// to every reader.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyStringAtom = 
new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("")
;
}
}
