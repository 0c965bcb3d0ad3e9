/*
 * Holds one table of shared, pre-built s-expression atoms that other code can reference by field
 * instead of constructing each time. There are two integer atoms (0 and 1) and a long run of
 * string atoms. The strings are fully qualified CrystalDecisions type and enum-member names,
 * CRAXDRT names, bare member names, dotted member paths and a few upper-case marker words. Below
 * them sit Compound fields with no initializer, so each one reads as null until some code assigns
 * it. Every member is public static and not readonly, so a single copy is shared process-wide, and
 * any assignment is seen by all readers.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DSBYESU_DSWJFXFSMjcDum_DSBYESU_dpotubout_drarovel {
	/// <summary>
	/// The attribute marks instances as serializable, but serialization covers instance fields
	/// only. This class declares none, so a serialized instance carries none of the atoms or
	/// compounds below, and deserializing one restores nothing into the static table.
	/// </summary>
	[System.Serializable]
	public class CrystalReportLookupTable {
		/// <summary>
		/// The constructor does nothing, and an instance has no state of its own. The static
		/// initializers below run once per application domain, at some point before the first
		/// access to a static field, because the class has no explicit static constructor. They run
		/// in the textual order of the declarations, whether or not an instance is ever created.
		/// </summary>
		public CrystalReportLookupTable() {
		}
		/// <summary>
		/// Integer atoms for 0 and 1 are built once and shared. Because the fields are not
		/// readonly, assigning a different atom here changes the value every later reader sees. A
		/// caller that needs its own mutable atom should construct a new one rather than alter
		/// these.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 0);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneInteger  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 1);
		/// <summary>
		/// Four enum-member names under CrystalDecisions.Shared.PrinterDuplex (Vertical, Simplex,
		/// Horizontal, Default) are kept as plain text in StringAtoms. Nothing here loads or binds
		/// the Crystal assemblies, so these names stay valid data even where those assemblies are
		/// absent. Changing a spelling changes the exact text that any consumer of these atoms
		/// receives.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterDuplexVerticalName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.PrinterDuplex.Vertical");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterDuplexSimplexName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.PrinterDuplex.Simplex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterDuplexHorizontalName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.PrinterDuplex.Horizontal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrinterDuplexDefaultName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.PrinterDuplex.Default");
		/// <summary>
		/// Three PaperOrientation member names follow: Portrait, Landscape and
		/// DefaultPaperOrientation. The third member is spelled out in full as
		/// DefaultPaperOrientation, not shortened to Default as the PrinterDuplex entry above is.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperOrientationPortraitName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.PaperOrientation.Portrait");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperOrientationLandscapeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.PaperOrientation.Landscape");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultPaperOrientationName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation");
		/// <summary>
		/// This entry holds the enum type name CrystalDecisions.Shared.PaperOrientation on its own,
		/// with no member suffix. It therefore differs from the three member-name atoms just above,
		/// which each add one more dotted segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PaperOrientationTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.PaperOrientation");
		/// <summary>
		/// The ParameterFields type name comes next, followed by bare member text.
		/// "CurrentValues.Clear" and "CurrentValues.Add" are single atoms that contain a dot, not
		/// two atoms joined together. Code that splits or compares them works on the whole dotted
		/// string as stored here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldsTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.ParameterFields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentValuesName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CurrentValues");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentValuesClearName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CurrentValues.Clear");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentValuesAddName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CurrentValues.Add");
		/// <summary>
		/// Despite the Key suffix in its field name, this atom is an ordinary StringAtom holding
		/// the text "ParameterFieldName". The Key, Name, TypeName and Path suffixes used across
		/// this class only distinguish the C# field names; the atom type and behaviour are the same
		/// for all of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldNameKey  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ParameterFieldName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.ParameterField");
		/// <summary>
		/// This atom holds the bare text "Count", with no namespace or owner type attached.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Count");
		/// <summary>
		/// The next group holds logon and connection names: the Engine Tables type, ApplyLogOnInfo,
		/// Password, UserID, DatabaseName, ServerName, ConnectionInfo, LogOnInfo and the Shared
		/// TableLogOnInfo type. The stored text keeps its exact casing, for example "UserID" with a
		/// capital ID, and that casing is what consumers of these atoms will see.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TablesTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.Tables");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ApplyLogOnInfoName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ApplyLogOnInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PasswordName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Password");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserIdName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "UserID");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseNameKey  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DatabaseName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ServerNameKey  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ServerName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionInfoKey  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ConnectionInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LogOnInfoKey  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "LogOnInfo");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TableLogOnInfoTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.TableLogOnInfo");
		/// <summary>
		/// The text "tempLogInfo" starts with a lower-case letter, unlike the type and member names
		/// around it, and it is stored exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempLogInfoName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "tempLogInfo");
		/// <summary>
		/// This holds the Engine Table type name, the singular form. It sits apart from the Tables
		/// collection type name held a few entries above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TableTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.Table");
		/// <summary>
		/// "CRAXDRT.Report" is kept in the dotted Library.Class form, next to the bare member names
		/// SetDataSource and Tables and the Engine Database type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportDocumentProgId  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CRAXDRT.Report");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetDataSourceName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SetDataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TablesName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Tables");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.Database");
		/// <summary>
		/// The bare text "Text" is stored with no owner type. The two CRAXDRT names that follow
		/// keep the same Library.Class form as the Report entry above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConnectionPropertiesTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CRAXDRT.ConnectionProperties");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CRObjectKindTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CRAXDRT.CRObjectKind");
		/// <summary>
		/// These are the CRAXDRT.CRPrintingProgress type name and four bare member names: Progress,
		/// NumberOfRecordSelected, NumberOfPages and NumberOfRecordRead. The singular "Record" in
		/// two of them is stored as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintingProgressTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CRAXDRT.CRPrintingProgress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ProgressName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Progress");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfRecordSelectedName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "NumberOfRecordSelected");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfPagesName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "NumberOfPages");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberOfRecordReadName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "NumberOfRecordRead");
		/// <summary>
		/// Engine type names for ReportRequestStatus, SubreportObject, ReportObjects, Sections and
		/// Section are interleaved with the bare member names ReportObjects and Item.
		/// "ReportObjects" therefore appears twice: once fully qualified and once bare, as two
		/// separate atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportRequestStatusTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.ReportRequestStatus");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubreportObjectTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.SubreportObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportObjectsTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.ReportObjects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SectionsTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.Sections");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportObjectsName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ReportObjects");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SectionTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.Section");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Item");
		/// <summary>
		/// The FormulaFieldDefinitions collection type and the singular FormulaFieldDefinition type
		/// are separate atoms, with the bare member name FormulaName stored between them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormulaFieldDefinitionsTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinitions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormulaNameName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "FormulaName");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormulaFieldDefinitionTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition");
		/// <summary>
		/// "Load" is a bare member name, and "tempReport" is lower-case text like "tempLogInfo"
		/// above. "CRAXDRT.Application" uses the same dotted form as the other CRAXDRT entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Load");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TempReportName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "tempReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ApplicationProgIdName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CRAXDRT.Application");
		/// <summary>
		/// "CLASSNOTSUPPORTED" is an all-upper-case word, like TYPEMAPS, INHERITANCE and
		/// ACTIVEXTOINTRINSIC further down. It is neither a qualified type name nor a member path.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNotSupportedName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CLASSNOTSUPPORTED");
		/// <summary>
		/// These four atoms form two pairs of unqualified names: CRExportFormatType with
		/// ExportFormatType, and CRExportDestinationType with ExportDestinationType. None of the
		/// four carries a namespace, unlike the ExportOptions type name that follows.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CRExportFormatTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CRExportFormatType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportFormatTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ExportFormatType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CRExportDestinationTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CRExportDestinationType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportDestinationTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ExportDestinationType");
		/// <summary>
		/// Here the fully qualified CrystalDecisions.Shared.ExportOptions type name sits beside the
		/// bare "ExportOptions" and "Export". The qualified and bare forms are distinct atoms, even
		/// though one text ends with the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportOptionsTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.ExportOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportOptionsName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ExportOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExportName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Export");
		/// <summary>
		/// The margin-related names use mixed casing, stored exactly as shown: "topMargin" and
		/// "bottomMargin" are lower-case first, while ApplyPageMargins and the PageMargins type are
		/// not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopMarginName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "topMargin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ApplyPageMarginsName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ApplyPageMargins");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomMarginName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "bottomMargin");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageMarginsTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared.PageMargins");
		/// <summary>
		/// The text is "pagMargins", spelled exactly like that. It is a separate atom from
		/// "PageMargins" on the next line, and the two strings are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageMarginsKey  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "pagMargins");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PageMarginsName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PageMargins");
		/// <summary>
		/// The bare member names PrintOptions, PrintToPrinter and ReportRequestStatus appear here.
		/// The last one repeats the tail of the fully qualified Engine type name stored earlier,
		/// but it is a different atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintOptionsName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PrintOptions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintToPrinterName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PrintToPrinter");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportRequestStatusName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ReportRequestStatus");
		/// <summary>
		/// The Path atoms each hold a dotted member chain as a single string:
		/// ReportDefinition.Sections, SummaryInfo.ReportTitle and SummaryInfo.ReportComments. Each
		/// chain is one atom, not a sequence of separate names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportDefinitionSectionsPath  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ReportDefinition.Sections");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportTitlePath  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SummaryInfo.ReportTitle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportCommentsPath  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "SummaryInfo.ReportComments");
		/// <summary>
		/// The bare member names RecordSelectionFormula, OpenSubreport and ReadRecords have no
		/// owner type in the stored text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RecordSelectionFormulaName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "RecordSelectionFormula");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenSubreportName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "OpenSubreport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReadRecordsName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ReadRecords");
		/// <summary>
		/// These two more dotted paths both start at PrintOptions. The values they lead to match
		/// the PaperOrientation and PrinterDuplex member names stored at the top of the class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintOptionsPaperOrientationPath  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PrintOptions.PaperOrientation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintOptionsPrinterDuplexPath  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "PrintOptions.PrinterDuplex");
		/// <summary>
		/// "Refresh" is bare, and "DataDefinition.FormulaFields" is another single-atom dotted
		/// path. The two parameter names, ParameterFieldDefinitions and ParameterFields, are
		/// unqualified.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormulaFieldsPath  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DataDefinition.FormulaFields");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldDefinitionsName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ParameterFieldDefinitions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterFieldsName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ParameterFields");
		/// <summary>
		/// "CRAXDRT" alone and "Database" alone are stored without qualification. They differ from
		/// the "CRAXDRT.*" names and from the Engine Database type name above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CRAXDRTName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CRAXDRT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DatabaseName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Database");
		/// <summary>
		/// "TYPEMAPS", "INHERITANCE" and "ACTIVEXTOINTRINSIC" are upper-case words. They sit
		/// alongside "_VbControlExtender_Intrinsic", which keeps its leading underscore and mixed
		/// case exactly as written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "INHERITANCE");
		/// <summary>
		/// These hold the fully qualified ReportDocument type name, plus four namespace names:
		/// Windows.Forms, Shared, ReportSource and CrystalReports.Engine. Each namespace string has
		/// no trailing dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReportDocumentTypeName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine.ReportDocument");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrystalWindowsFormsNamespace  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Windows.Forms");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrystalSharedNamespace  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.Shared");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrystalReportSourceNamespace  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.ReportSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CrystalEngineNamespace  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CrystalDecisions.CrystalReports.Engine");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString  =  new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "");
		/// <summary>
		/// Compound fields start here. Each one is declared without an initializer, so the runtime
		/// sets it to null. Reading any of them before something assigns it yields null rather than
		/// an empty compound. Because they are static and writable, one assignment is shared by
		/// every reader, and a later assignment replaces it for everyone.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DuplexDefaultCompound;
		/// <summary>
		/// The four Duplex compounds have names that parallel the PrinterDuplex string atoms above.
		/// Nothing in this class connects them, though: the compounds stay null and hold no
		/// reference to those atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DuplexVerticalCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DuplexSimplexCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DuplexHorizontalCompound;
		/// <summary>
		/// The Paper compounds likewise share wording with the PaperOrientation atoms, but their
		/// declarations set nothing and create no link between the two groups.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PaperPortraitCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PaperLandscapeCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PaperDefaultOrientationCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PaperOrientationTypeCompound;
		/// <summary>
		/// ParameterFieldsTypeCompound and ParameterFieldsCompound are two independent fields.
		/// Assigning one does not affect the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParameterFieldsTypeCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParameterFieldsCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CurrentValuesCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CurrentValuesClearCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CurrentValuesAddCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParameterFieldNameCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParameterFieldCompound;
		/// <summary>
		/// CountCompound and the TablesCollection, LogOnInfo and ApplyLogOnInfo compounds are
		/// further unassigned slots. Their names echo string atoms above, but no initializer ties
		/// them together.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CountCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TablesCollectionCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LogOnInfoCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ApplyLogOnInfoCompound;
		/// <summary>
		/// The Password, UserId, DatabaseName, ServerName and ConnectionInfo compounds also start
		/// as null. Their names follow the logon string atoms, but nothing here relates them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound PasswordCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UserIdCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DatabaseNameCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ServerNameCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConnectionInfoCompound;
		/// <summary>
		/// The TableLogOnInfo, TempLogInfo, Table and ReportDocument compounds are four more fields
		/// that begin as null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TableLogOnInfoCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TempLogInfoCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TableCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReportDocumentCompound;
		/// <summary>
		/// ReportDocumentLogOnCompound and the three List compounds that follow are ordinary
		/// Compound fields, null at start. The List suffix is only part of the field name and does
		/// not change the declared type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReportDocumentLogOnCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConnectionInfoListCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LogOnInfoListCompound;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TableLogOnListCompound;
		/// <summary>
		/// A run of 21 numbered fields, CompoundSlot83 through CompoundSlot103, begins here. Each
		/// one is a static Compound that starts as null. Nothing in this class assigns or reads
		/// them, or gives meaning to the numbers in their names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot83;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot84;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot85;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot86;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot87;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot88;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot89;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot90;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot91;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot92;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot93;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot94;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot95;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot96;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot97;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot98;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot99;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot100;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot101;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot102;
		/// <summary>
		/// CompoundSlot103 is the last field of the class. Like every compound above, it stays null
		/// until some code assigns it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot103;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot104;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot105;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot106;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot107;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot108;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot109;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot110;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot111;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot112;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot113;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot114;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot115;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot116;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot117;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot118;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot119;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot120;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot121;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot122;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot123;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot124;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot125;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot126;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot127;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot128;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot129;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot130;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot131;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot132;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot133;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot134;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot135;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot136;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot137;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot138;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot139;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot140;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot141;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot142;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot143;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot144;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot145;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot146;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot147;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot148;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot149;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot150;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot151;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot152;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompoundSlot153;
	}
}
