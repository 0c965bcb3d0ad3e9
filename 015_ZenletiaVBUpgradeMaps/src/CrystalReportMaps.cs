/*
 * Holds a shared set of s-expression atoms and empty compound slots as public static fields that
 * any code can read or compare against. The class declares no methods and no constructor body, so
 * every value comes from a field initializer, and these run in declaration order when the type is
 * first initialized. The 153 Compound slots all start null and nothing in the class assigns them.
 * Each StringAtom and IntegerAtom field holds one fixed text or number from type initialization
 * on. None of the fields is readonly, so any caller can replace a value, and every later read sees
 * the replacement instead of the initializer's atom.
 */
namespace Zenletia.VBUpgrade.Maps {
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

	/// <summary>
	/// The attribute marks instances as serializable, but every field here is static, and static
	/// fields are not part of an instance's serialized state, so none of these atoms or slots
	/// travels with a serialized object.
	/// </summary>
	[Serializable()]
	public class CrystalReportMaps {
		/// <summary>
		/// First of 153 Compound slots, numbered 1 to 153. The number exists only in the field
		/// name: no array, list or count ties the slots together, so code that needs slot n must
		/// name that field directly. Each slot starts null, so reading a member through one before
		/// something assigns it throws a NullReferenceException.
		/// </summary>
		public static Compound CompoundSlot1 = null;
		public static Compound CompoundSlot2 = null;
		public static Compound CompoundSlot3 = null;
		public static Compound CompoundSlot4 = null;
		public static Compound CompoundSlot5 = null;
		public static Compound CompoundSlot6 = null;
		public static Compound CompoundSlot7 = null;
		public static Compound CompoundSlot8 = null;
		public static Compound CompoundSlot9 = null;
		public static Compound CompoundSlot10 = null;
		public static Compound CompoundSlot11 = null;
		public static Compound CompoundSlot12 = null;
		public static Compound CompoundSlot13 = null;
		public static Compound CompoundSlot14 = null;
		public static Compound CompoundSlot15 = null;
		public static Compound CompoundSlot16 = null;
		public static Compound CompoundSlot17 = null;
		public static Compound CompoundSlot18 = null;
		public static Compound CompoundSlot19 = null;
		public static Compound CompoundSlot20 = null;
		public static Compound CompoundSlot21 = null;
		public static Compound CompoundSlot22 = null;
		public static Compound CompoundSlot23 = null;
		public static Compound CompoundSlot24 = null;
		public static Compound CompoundSlot25 = null;
		public static Compound CompoundSlot26 = null;
		public static Compound CompoundSlot27 = null;
		public static Compound CompoundSlot28 = null;
		public static Compound CompoundSlot29 = null;
		public static Compound CompoundSlot30 = null;
		public static Compound CompoundSlot31 = null;
		public static Compound CompoundSlot32 = null;
		public static Compound CompoundSlot33 = null;
		public static Compound CompoundSlot34 = null;
		public static Compound CompoundSlot35 = null;
		public static Compound CompoundSlot36 = null;
		public static Compound CompoundSlot37 = null;
		public static Compound CompoundSlot38 = null;
		public static Compound CompoundSlot39 = null;
		public static Compound CompoundSlot40 = null;
		public static Compound CompoundSlot41 = null;
		public static Compound CompoundSlot42 = null;
		public static Compound CompoundSlot43 = null;
		public static Compound CompoundSlot44 = null;
		public static Compound CompoundSlot45 = null;
		public static Compound CompoundSlot46 = null;
		public static Compound CompoundSlot47 = null;
		public static Compound CompoundSlot48 = null;
		public static Compound CompoundSlot49 = null;
		public static Compound CompoundSlot50 = null;
		public static Compound CompoundSlot51 = null;
		public static Compound CompoundSlot52 = null;
		public static Compound CompoundSlot53 = null;
		public static Compound CompoundSlot54 = null;
		public static Compound CompoundSlot55 = null;
		public static Compound CompoundSlot56 = null;
		public static Compound CompoundSlot57 = null;
		public static Compound CompoundSlot58 = null;
		public static Compound CompoundSlot59 = null;
		public static Compound CompoundSlot60 = null;
		public static Compound CompoundSlot61 = null;
		public static Compound CompoundSlot62 = null;
		public static Compound CompoundSlot63 = null;
		public static Compound CompoundSlot64 = null;
		public static Compound CompoundSlot65 = null;
		public static Compound CompoundSlot66 = null;
		public static Compound CompoundSlot67 = null;
		public static Compound CompoundSlot68 = null;
		public static Compound CompoundSlot69 = null;
		public static Compound CompoundSlot70 = null;
		public static Compound CompoundSlot71 = null;
		public static Compound CompoundSlot72 = null;
		public static Compound CompoundSlot73 = null;
		public static Compound CompoundSlot74 = null;
		public static Compound CompoundSlot75 = null;
		public static Compound CompoundSlot76 = null;
		public static Compound CompoundSlot77 = null;
		public static Compound CompoundSlot78 = null;
		public static Compound CompoundSlot79 = null;
		public static Compound CompoundSlot80 = null;
		public static Compound CompoundSlot81 = null;
		public static Compound CompoundSlot82 = null;
		public static Compound CompoundSlot83 = null;
		public static Compound CompoundSlot84 = null;
		public static Compound CompoundSlot85 = null;
		public static Compound CompoundSlot86 = null;
		public static Compound CompoundSlot87 = null;
		public static Compound CompoundSlot88 = null;
		public static Compound CompoundSlot89 = null;
		public static Compound CompoundSlot90 = null;
		public static Compound CompoundSlot91 = null;
		public static Compound CompoundSlot92 = null;
		public static Compound CompoundSlot93 = null;
		public static Compound CompoundSlot94 = null;
		public static Compound CompoundSlot95 = null;
		public static Compound CompoundSlot96 = null;
		public static Compound CompoundSlot97 = null;
		public static Compound CompoundSlot98 = null;
		public static Compound CompoundSlot99 = null;
		public static Compound CompoundSlot100 = null;
		public static Compound CompoundSlot101 = null;
		public static Compound CompoundSlot102 = null;
		public static Compound CompoundSlot103 = null;
		public static Compound CompoundSlot104 = null;
		public static Compound CompoundSlot105 = null;
		public static Compound CompoundSlot106 = null;
		public static Compound CompoundSlot107 = null;
		public static Compound CompoundSlot108 = null;
		public static Compound CompoundSlot109 = null;
		public static Compound CompoundSlot110 = null;
		public static Compound CompoundSlot111 = null;
		public static Compound CompoundSlot112 = null;
		public static Compound CompoundSlot113 = null;
		public static Compound CompoundSlot114 = null;
		public static Compound CompoundSlot115 = null;
		public static Compound CompoundSlot116 = null;
		public static Compound CompoundSlot117 = null;
		public static Compound CompoundSlot118 = null;
		public static Compound CompoundSlot119 = null;
		public static Compound CompoundSlot120 = null;
		public static Compound CompoundSlot121 = null;
		public static Compound CompoundSlot122 = null;
		public static Compound CompoundSlot123 = null;
		public static Compound CompoundSlot124 = null;
		public static Compound CompoundSlot125 = null;
		public static Compound CompoundSlot126 = null;
		public static Compound CompoundSlot127 = null;
		public static Compound CompoundSlot128 = null;
		public static Compound CompoundSlot129 = null;
		public static Compound CompoundSlot130 = null;
		public static Compound CompoundSlot131 = null;
		public static Compound CompoundSlot132 = null;
		public static Compound CompoundSlot133 = null;
		public static Compound CompoundSlot134 = null;
		public static Compound CompoundSlot135 = null;
		public static Compound CompoundSlot136 = null;
		public static Compound CompoundSlot137 = null;
		public static Compound CompoundSlot138 = null;
		public static Compound CompoundSlot139 = null;
		public static Compound CompoundSlot140 = null;
		public static Compound CompoundSlot141 = null;
		public static Compound CompoundSlot142 = null;
		public static Compound CompoundSlot143 = null;
		public static Compound CompoundSlot144 = null;
		public static Compound CompoundSlot145 = null;
		public static Compound CompoundSlot146 = null;
		public static Compound CompoundSlot147 = null;
		public static Compound CompoundSlot148 = null;
		public static Compound CompoundSlot149 = null;
		public static Compound CompoundSlot150 = null;
		public static Compound CompoundSlot151 = null;
		public static Compound CompoundSlot152 = null;
		/// <summary>
		/// Highest numbered slot. Adding a slot after it touches nothing else in this class, since
		/// no collection or count here enumerates the slots.
		/// </summary>
		public static Compound CompoundSlot153 = null;
		/// <summary>
		/// From here to the end of the class, every field is an atom with a fixed value, created
		/// once by its initializer in the order written. Many names ending in Key hold a bare
		/// member name such as RefreshReport. Many ending in TypeName or Name hold a dotted type,
		/// namespace or enum member path. The field name is only a label, so the atom's text is
		/// what any comparison sees.
		/// </summary>
		public static StringAtom RefreshReportKey = new StringAtom("RefreshReport");
		public static StringAtom ZoomKey = new StringAtom("Zoom");
		public static StringAtom SelectionFormulaKey = new StringAtom("SelectionFormula");
		public static StringAtom ReportSourceKey = new StringAtom("ReportSource");
		public static StringAtom DisplayBackgroundEdgeKey = new StringAtom("DisplayBackgroundEdge");
		public static StringAtom DisplayToolbarKey = new StringAtom("DisplayToolbar");
		public static StringAtom ShowTextSearchButtonKey = new StringAtom("ShowTextSearchButton");
		public static StringAtom ShowRefreshButtonKey = new StringAtom("ShowRefreshButton");
		public static StringAtom ShowPageNavigateButtonsKey = new StringAtom("ShowPageNavigateButtons");
		public static StringAtom ShowGroupTreeButtonKey = new StringAtom("ShowGroupTreeButton");
		/// <summary>
		/// Holds the bare text GroupTree. Unlike ShowGroupTreeButton above it, this atom has no
		/// Show prefix.
		/// </summary>
		public static StringAtom GroupTreeKey = new StringAtom("GroupTree");
		/// <summary>
		/// Holds the bare word None with no type prefix. Code that needs the qualified enum member
		/// has to combine it with a type name such as ToolPanelViewTypeName itself.
		/// </summary>
		public static StringAtom NoneKey = new StringAtom("None");
		/// <summary>
		/// Fully qualified type name. ToolPanelViewKey on the next line holds only the short member
		/// name, so the same word appears in two atoms with different texts.
		/// </summary>
		public static StringAtom ToolPanelViewTypeName = new StringAtom("CrystalDecisions.Windows.Forms.ToolPanelViewType");
		public static StringAtom ToolPanelViewKey = new StringAtom("ToolPanelView");
		public static StringAtom ShowCloseButtonKey = new StringAtom("ShowCloseButton");
		public static StringAtom ShowZoomButtonKey = new StringAtom("ShowZoomButton");
		public static StringAtom ShowPrintButtonKey = new StringAtom("ShowPrintButton");
		public static StringAtom ShowExportButtonKey = new StringAtom("ShowExportButton");
		public static StringAtom EnableDrillDownKey = new StringAtom("EnableDrillDown");
		public static StringAtom DisplayBorderKey = new StringAtom("DisplayBorder");
		/// <summary>
		/// Fully qualified viewer type name, stored whole in one atom rather than built from
		/// WindowsFormsNamespaceName further down.
		/// </summary>
		public static StringAtom CrystalReportViewerName = new StringAtom("CrystalDecisions.Windows.Forms.CrystalReportViewer");
		/// <summary>
		/// Location, Size, TabIndex and Name follow as four separate bare member names, each its
		/// own atom.
		/// </summary>
		public static StringAtom LocationKey = new StringAtom("Location");
		public static StringAtom SizeKey = new StringAtom("Size");
		public static StringAtom TabIndexKey = new StringAtom("TabIndex");
		public static StringAtom NameKey = new StringAtom("Name");
		public static StringAtom C1SizerLightName = new StringAtom("C1.Win.C1Sizer.C1SizerLight");
		public static StringAtom C1SizerVersionName = new StringAtom("C1.Win.C1Sizer.4");
		/// <summary>
		/// Export formats come in two spellings side by side. Some atoms hold full
		/// CrystalDecisions.Shared.ExportFormatType member paths, others short crEFT-prefixed
		/// names. A lookup that matches one family does not match the other, because the texts
		/// share no common form.
		/// </summary>
		public static StringAtom XmlExportFormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.Xml");
		public static StringAtom WordForWindowsExportFormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.WordForWindows");
		public static StringAtom TextExportFormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.Text");
		/// <summary>
		/// crEFT-prefixed short name. The fully qualified tab-separated entry on the next line has
		/// different wording, not just a different prefix.
		/// </summary>
		public static StringAtom TabSeparatedValuesFormatName = new StringAtom("crEFTTabSeparatedValues");
		/// <summary>
		/// The text reads TabSeperatedText exactly as written. Any comparison against this atom has
		/// to use that same spelling.
		/// </summary>
		public static StringAtom TabSeparatedTextExportFormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.TabSeperatedText");
		public static StringAtom ReportDefinitionFormatName = new StringAtom("crEFTReportDefinition");
		public static StringAtom RecordStyleFormatName = new StringAtom("crEFTRecordStyle");
		public static StringAtom PortableDocFormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.PortableDocFormat");
		public static StringAtom PaginatedTextFormatName = new StringAtom("crEFTPaginatedText");
		public static StringAtom OdbcFormatName = new StringAtom("crEFTODBC");
		public static StringAtom NoFormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.NoFormat");
		public static StringAtom Html40FormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.HTML40");
		public static StringAtom Html32FormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.HTML32");
		/// <summary>
		/// Three Excel tabular names, for 80, 70 and 50, each a separate crEFT atom. The one fully
		/// qualified Excel entry further down carries no such number.
		/// </summary>
		public static StringAtom Excel80TabularFormatName = new StringAtom("crEFTExcel80Tabular");
		public static StringAtom Excel70TabularFormatName = new StringAtom("crEFTExcel70Tabular");
		public static StringAtom Excel50TabularFormatName = new StringAtom("crEFTExcel50Tabular");
		public static StringAtom ExcelFormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.Excel");
		public static StringAtom ExactRichTextFormatName = new StringAtom("crEFTExactRichText");
		public static StringAtom DataInterchangeFormatName = new StringAtom("crEFTDataInterchange");
		public static StringAtom CrystalReportFormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.CrystalReport");
		public static StringAtom CommaSeparatedValuesFormatName = new StringAtom("crEFTCommaSeparatedValues");
		public static StringAtom CharacterSeparatedValuesFormatName = new StringAtom("CrystalDecisions.Shared.ExportFormatType.CharacterSeparatedValues");
		/// <summary>
		/// Enum type name on its own. The member atoms above repeat this prefix inside their own
		/// text rather than being built from it, so changing this value leaves them unchanged.
		/// </summary>
		public static StringAtom ExportFormatTypeName = new StringAtom("CrystalDecisions.Shared.ExportFormatType");
		/// <summary>
		/// Export destination values, followed by their enum type name on its own, in the same
		/// layout as the format atoms.
		/// </summary>
		public static StringAtom NoDestinationName = new StringAtom("CrystalDecisions.Shared.ExportDestinationType.NoDestination");
		public static StringAtom DiskFileDestinationName = new StringAtom("CrystalDecisions.Shared.ExportDestinationType.DiskFile");
		public static StringAtom ExportDestinationTypeName = new StringAtom("CrystalDecisions.Shared.ExportDestinationType");
		/// <summary>
		/// Four PrinterDuplex member paths, each stored whole in its own atom.
		/// </summary>
		public static StringAtom VerticalDuplexName = new StringAtom("CrystalDecisions.Shared.PrinterDuplex.Vertical");
		public static StringAtom SimplexDuplexName = new StringAtom("CrystalDecisions.Shared.PrinterDuplex.Simplex");
		public static StringAtom HorizontalDuplexName = new StringAtom("CrystalDecisions.Shared.PrinterDuplex.Horizontal");
		public static StringAtom DefaultDuplexName = new StringAtom("CrystalDecisions.Shared.PrinterDuplex.Default");
		/// <summary>
		/// Three PaperOrientation member paths, followed by the PaperOrientation type name alone.
		/// </summary>
		public static StringAtom PortraitOrientationName = new StringAtom("CrystalDecisions.Shared.PaperOrientation.Portrait");
		public static StringAtom LandscapeOrientationName = new StringAtom("CrystalDecisions.Shared.PaperOrientation.Landscape");
		public static StringAtom DefaultPaperOrientationName = new StringAtom("CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation");
		public static StringAtom PaperOrientationTypeName = new StringAtom("CrystalDecisions.Shared.PaperOrientation");
		/// <summary>
		/// Parameter related atoms start here. ParameterFields and ParameterField type names differ
		/// only by the trailing s, so the two atoms hold distinct texts.
		/// </summary>
		public static StringAtom ParameterFieldsTypeName = new StringAtom("CrystalDecisions.Shared.ParameterFields");
		public static StringAtom CurrentValuesKey = new StringAtom("CurrentValues");
		/// <summary>
		/// Holds a dotted member then method text, CurrentValues.Clear, as a single atom. The same
		/// holds for CurrentValues.Add on the next line. Neither is split into two atoms.
		/// </summary>
		public static StringAtom CurrentValuesClearName = new StringAtom("CurrentValues.Clear");
		public static StringAtom CurrentValuesAddName = new StringAtom("CurrentValues.Add");
		public static StringAtom ParameterFieldNameKey = new StringAtom("ParameterFieldName");
		public static StringAtom ParameterFieldTypeName = new StringAtom("CrystalDecisions.Shared.ParameterField");
		public static StringAtom CountKey = new StringAtom("Count");
		/// <summary>
		/// Log-on related atoms follow, mixing engine type names, the TableLogOnInfo type name and
		/// the bare property names Password, UserID, DatabaseName and ServerName.
		/// </summary>
		public static StringAtom EngineTablesTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.Tables");
		public static StringAtom ApplyLogOnInfoKey = new StringAtom("ApplyLogOnInfo");
		public static StringAtom PasswordKey = new StringAtom("Password");
		/// <summary>
		/// The text is UserID, with both final letters upper case, which differs from the casing of
		/// the field name.
		/// </summary>
		public static StringAtom UserIdKey = new StringAtom("UserID");
		public static StringAtom DatabaseNameKey = new StringAtom("DatabaseName");
		public static StringAtom ServerNameKey = new StringAtom("ServerName");
		public static StringAtom ConnectionInfoKey = new StringAtom("ConnectionInfo");
		public static StringAtom LogOnInfoKey = new StringAtom("LogOnInfo");
		public static StringAtom TableLogOnInfoTypeName = new StringAtom("CrystalDecisions.Shared.TableLogOnInfo");
		/// <summary>
		/// Holds tempLogInfo, starting with a lower-case letter, unlike the PascalCase member names
		/// around it.
		/// </summary>
		public static StringAtom TempLogInfoName = new StringAtom("tempLogInfo");
		public static StringAtom TableTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.Table");
		/// <summary>
		/// CRAXDRT-prefixed COM style name, in contrast to the CrystalDecisions type names near it.
		/// More CRAXDRT names follow below.
		/// </summary>
		public static StringAtom ReportComObjectName = new StringAtom("CRAXDRT.Report");
		public static StringAtom SetDataSourceKey = new StringAtom("SetDataSource");
		public static StringAtom TablesKey = new StringAtom("Tables");
		public static StringAtom DatabaseTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.Database");
		public static StringAtom TextKey = new StringAtom("Text");
		public static StringAtom ConnectionPropertiesComName = new StringAtom("CRAXDRT.ConnectionProperties");
		public static StringAtom CrObjectKindName = new StringAtom("CRAXDRT.CRObjectKind");
		public static StringAtom PrintingProgressComName = new StringAtom("CRAXDRT.CRPrintingProgress");
		public static StringAtom ProgressKey = new StringAtom("Progress");
		/// <summary>
		/// The stored text is NumberOfRecordSelected, with Record singular, although the field name
		/// says Records. NumberOfRecordsReadKey below likewise holds NumberOfRecordRead.
		/// </summary>
		public static StringAtom NumberOfRecordsSelectedKey = new StringAtom("NumberOfRecordSelected");
		public static StringAtom NumberOfPagesKey = new StringAtom("NumberOfPages");
		public static StringAtom NumberOfRecordsReadKey = new StringAtom("NumberOfRecordRead");
		/// <summary>
		/// Engine type names for request status, subreports, report objects, sections and formula
		/// fields follow, each fully qualified in one atom.
		/// </summary>
		public static StringAtom ReportRequestStatusTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportRequestStatus");
		public static StringAtom SubreportObjectTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.SubreportObject");
		public static StringAtom ReportObjectsTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportObjects");
		public static StringAtom SectionsTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.Sections");
		public static StringAtom ReportObjectsKey = new StringAtom("ReportObjects");
		public static StringAtom SectionTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.Section");
		public static StringAtom ItemKey = new StringAtom("Item");
		public static StringAtom FormulaFieldDefinitionsTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinitions");
		public static StringAtom FormulaNameKey = new StringAtom("FormulaName");
		public static StringAtom FormulaFieldDefinitionTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition");
		public static StringAtom LoadKey = new StringAtom("Load");
		/// <summary>
		/// Holds tempReport, lower case first, like tempLogInfo above.
		/// </summary>
		public static StringAtom TempReportName = new StringAtom("tempReport");
		public static StringAtom ApplicationComObjectName = new StringAtom("CRAXDRT.Application");
		/// <summary>
		/// Holds the single upper-case word CLASSNOTSUPPORTED, with no dots or prefix.
		/// </summary>
		public static StringAtom ClassNotSupportedName = new StringAtom("CLASSNOTSUPPORTED");
		/// <summary>
		/// CRExportFormatType and the ExportFormatType key on the next line are two separate texts
		/// that differ by the CR prefix. The destination pair after them follows the same pattern.
		/// </summary>
		public static StringAtom CrExportFormatTypeName = new StringAtom("CRExportFormatType");
		public static StringAtom ExportFormatKey = new StringAtom("ExportFormatType");
		public static StringAtom CrExportDestinationTypeName = new StringAtom("CRExportDestinationType");
		public static StringAtom ExportDestinationKey = new StringAtom("ExportDestinationType");
		public static StringAtom ExportOptionsTypeName = new StringAtom("CrystalDecisions.Shared.ExportOptions");
		public static StringAtom ExportOptionsKey = new StringAtom("ExportOptions");
		public static StringAtom ExportKey = new StringAtom("Export");
		/// <summary>
		/// The margin keys topMargin and bottomMargin start lower case, while ApplyPageMargins and
		/// PageMargins start upper case. The atom text keeps each casing as written.
		/// </summary>
		public static StringAtom TopMarginKey = new StringAtom("topMargin");
		public static StringAtom ApplyPageMarginsKey = new StringAtom("ApplyPageMargins");
		public static StringAtom BottomMarginKey = new StringAtom("bottomMargin");
		public static StringAtom PageMarginsTypeName = new StringAtom("CrystalDecisions.Shared.PageMargins");
		/// <summary>
		/// Holds pagMargins, a shortened form that is neither PageMargins nor the margin keys
		/// above.
		/// </summary>
		public static StringAtom PageMarginsTempName = new StringAtom("pagMargins");
		public static StringAtom PageMarginsKey = new StringAtom("PageMargins");
		public static StringAtom PrintOptionsKey = new StringAtom("PrintOptions");
		/// <summary>
		/// Integer atoms for 0 and 1, built from long literals, so each holds a 64-bit value.
		/// </summary>
		public static IntegerAtom ZeroIntegerAtom = new IntegerAtom(0L);
		public static IntegerAtom OneIntegerAtom = new IntegerAtom(1L);
		public static StringAtom PrintToPrinterKey = new StringAtom("PrintToPrinter");
		public static StringAtom ReportRequestStatusKey = new StringAtom("ReportRequestStatus");
		/// <summary>
		/// Holds a two-segment dotted path, ReportDefinition.Sections, in one atom. The SummaryInfo
		/// paths after it have the same shape.
		/// </summary>
		public static StringAtom ReportDefinitionSectionsPath = new StringAtom("ReportDefinition.Sections");
		public static StringAtom SummaryInfoReportTitlePath = new StringAtom("SummaryInfo.ReportTitle");
		public static StringAtom SummaryInfoReportCommentsPath = new StringAtom("SummaryInfo.ReportComments");
		public static StringAtom RecordSelectionFormulaKey = new StringAtom("RecordSelectionFormula");
		public static StringAtom OpenSubreportKey = new StringAtom("OpenSubreport");
		public static StringAtom ReadRecordsKey = new StringAtom("ReadRecords");
		/// <summary>
		/// PaperOrientation and PrinterDuplex paths under PrintOptions, each a two-segment text.
		/// The bare PrintOptions key above holds only the first segment.
		/// </summary>
		public static StringAtom PrintOptionsPaperOrientationPath = new StringAtom("PrintOptions.PaperOrientation");
		public static StringAtom PrintOptionsPrinterDuplexPath = new StringAtom("PrintOptions.PrinterDuplex");
		public static StringAtom RefreshKey = new StringAtom("Refresh");
		/// <summary>
		/// Holds the two-segment path DataDefinition.FormulaFields, stored whole.
		/// </summary>
		public static StringAtom DataDefinitionFormulaFieldsPath = new StringAtom("DataDefinition.FormulaFields");
		public static StringAtom ParameterFieldDefinitionsKey = new StringAtom("ParameterFieldDefinitions");
		public static StringAtom ParameterFieldsKey = new StringAtom("ParameterFields");
		/// <summary>
		/// The bare word CRAXDRT, the same prefix that the COM style names above carry inside their
		/// own texts.
		/// </summary>
		public static StringAtom CraxdrtNamespaceName = new StringAtom("CRAXDRT");
		public static StringAtom DatabaseKey = new StringAtom("Database");
		/// <summary>
		/// Holds the single upper-case word TYPEMAPS. INHERITANCE and ACTIVEXTOINTRINSIC below have
		/// the same all-capitals form.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		/// <summary>
		/// Holds _VbControlExtender_Intrinsic, with a leading underscore, exactly as written.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		/// <summary>
		/// Fully qualified ReportDocument type name, followed by four CrystalDecisions namespace
		/// names stored without any type part.
		/// </summary>
		public static StringAtom ReportDocumentTypeName = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportDocument");
		public static StringAtom WindowsFormsNamespaceName = new StringAtom("CrystalDecisions.Windows.Forms");
		public static StringAtom SharedNamespaceName = new StringAtom("CrystalDecisions.Shared");
		public static StringAtom ReportSourceNamespaceName = new StringAtom("CrystalDecisions.ReportSource");
		public static StringAtom EngineNamespaceName = new StringAtom("CrystalDecisions.CrystalReports.Engine");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// Atom whose text is the empty string. Like every field here, it is one shared instance
		/// unless a caller reassigns the field.
		/// </summary>
		public static StringAtom EmptyStringAtom = new StringAtom("");
	}
}
