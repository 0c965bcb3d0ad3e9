/*
 * Holds a process-wide set of s-expression values under fixed names: 84 Compound fields that start
 * as null, and 80 atom fields built from literal text or numbers. Most of the atom texts are
 * CrystalDecisions type or namespace names, CRAXDRT-prefixed names, or bare member and variable
 * names. Every field is static, so all code that reads CrystalReportMap.X shares one value per
 * name, and an assignment to any field is seen by every later reader. The atoms are created by
 * field initializers when the type is first used; the Compounds stay null until some code assigns
 * them. The empty constructor and the Serializable attribute add no state, since the class
 * declares no instance fields.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DSBYESU_DSWJFXFSMjcDum_EbubcbtfUbcmft_drarovel
{
    /// <summary>
    /// Serialization covers instance fields only, and this class declares none, so a serialized
    /// CrystalReportMap carries none of the static Compounds or atoms. Deserializing one restores
    /// nothing; the statics keep whatever values the current process has given them.
    /// </summary>
    [Serializable]
    public class CrystalReportMap
    {
        /// <summary>
        /// Instances hold no data, so every value is reached through the type name rather than
        /// through an object created here.
        /// </summary>
        public CrystalReportMap()
        {
        }

        /// <summary>
        /// None of these Compound slots is readonly, so any code can set or replace one at any
        /// time. A read before the first assignment returns null, and member access on that null
        /// throws NullReferenceException. Whatever fills a slot therefore has to run before
        /// anything reads it.
        /// </summary>
        public static Compound TableLogOnCompound = null;
        public static Compound TableConnectionCompound = null;
        public static Compound TableCollectionCompound = null;
        public static Compound DatabaseLogOnCompound = null;
        public static Compound ReportTablesCompound = null;
        public static Compound ApplyLogOnCompound = null;
        public static Compound ConnectionInfoCompound = null;
        public static Compound LogOnInfoCompound = null;
        public static Compound ServerNameCompound = null;
        public static Compound DatabaseNameCompound = null;
        public static Compound UserIdCompound = null;
        public static Compound PasswordCompound = null;
        public static Compound TempLogInfoCompound = null;
        public static Compound TableTypeCompound = null;
        public static Compound TableDefinitionCompound = null;
        public static Compound TableBindingCompound = null;
        public static Compound SetDataSourceCompound = null;
        public static Compound ReportDocumentCompound = null;
        public static Compound DatabaseTableCompound = null;
        public static Compound DatabaseObjectCompound = null;
        public static Compound DatabaseFieldCompound = null;
        public static Compound ReportSectionCompound = null;
        public static Compound ReportTextCompound = null;
        public static Compound ConnectionPropertiesCompound = null;
        public static Compound ObjectKindCompound = null;
        public static Compound PrintingProgressCompound = null;
        /// <summary>
        /// PrintingProgressCompound and PrintProgressCompound are separate slots, so assigning one
        /// leaves the other as it was.
        /// </summary>
        public static Compound PrintProgressCompound = null;
        public static Compound RecordSelectedCompound = null;
        public static Compound PageCountCompound = null;
        public static Compound RecordReadCompound = null;
        public static Compound RequestStatusCompound = null;
        public static Compound SubreportObjectCompound = null;
        public static Compound ReportObjectsCompound = null;
        public static Compound SectionsCompound = null;
        public static Compound SectionItemsCompound = null;
        public static Compound ReportObjectListCompound = null;
        public static Compound SectionListCompound = null;
        public static Compound ReportObjectItemsCompound = null;
        public static Compound SectionNameCompound = null;
        public static Compound SectionObjectCompound = null;
        public static Compound FormulaFieldsCompound = null;
        public static Compound FormulaFieldCompound = null;
        public static Compound FormulaNameCompound = null;
        public static Compound FormulaDefinitionCompound = null;
        public static Compound LoadReportCompound = null;
        public static Compound TempReportCompound = null;
        public static Compound ApplicationCompound = null;
        public static Compound UnsupportedClassCompound = null;
        public static Compound ExportFormatCompound = null;
        /// <summary>
        /// ExportFormatCompound and CrExportFormatCompound are distinct fields, and so are the two
        /// destination slots that follow; each pair must be set independently.
        /// </summary>
        public static Compound CrExportFormatCompound = null;
        public static Compound ExportDestinationCompound = null;
        public static Compound CrExportDestinationCompound = null;
        public static Compound ExportOptionsTypeCompound = null;
        public static Compound ExportOptionsCompound = null;
        public static Compound ExportMethodCompound = null;
        public static Compound PageMarginsTypeCompound = null;
        public static Compound PrintOptionsCompound = null;
        public static Compound PageMarginsCompound = null;
        public static Compound PageMarginsSettingCompound = null;
        public static Compound PageMarginsApplyCompound = null;
        public static Compound PageMarginsInfoCompound = null;
        public static Compound PrintOptionsInfoCompound = null;
        public static Compound PrintOptionsSettingCompound = null;
        public static Compound PrintToPrinterCompound = null;
        public static Compound ReportRequestCompound = null;
        public static Compound ReportDefinitionSectionsCompound = null;
        public static Compound SummaryTitleCompound = null;
        public static Compound SummaryCommentsCompound = null;
        public static Compound RecordSelectionCompound = null;
        public static Compound OpenSubreportCompound = null;
        public static Compound ReadRecordsCompound = null;
        public static Compound PaperOrientationCompound = null;
        public static Compound PrinterDuplexCompound = null;
        public static Compound RefreshCompound = null;
        public static Compound DataDefinitionCompound = null;
        public static Compound FormulaFieldsListCompound = null;
        public static Compound ParameterFieldsCompound = null;
        public static Compound ParameterFieldDefinitionsCompound = null;
        public static Compound DatabaseRootCompound = null;
        public static Compound CrystalTypeMapCompound = null;
        public static Compound TypeMapsCompound = null;
        public static Compound VbControlExtenderCompound = null;
        public static Compound InheritanceCompound = null;
        public static Compound ActiveXIntrinsicCompound = null;

        /// <summary>
        /// Static field initializers build each atom once, in textual order, by the time any static
        /// field of the class is first read. Every reader of a field gets the same atom object.
        /// That holds only until the field is reassigned, which the missing readonly modifier
        /// allows.
        /// </summary>
        public static StringAtom CountKey = new StringAtom("Count");
        /// <summary>
        /// Full type and namespace names are stored as one string with the dots included, not as a
        /// parsed path. TablesNamespaceKey, for example, holds the whole text ending in
        /// Engine.Tables.
        /// </summary>
        public static StringAtom TablesNamespaceKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Tables");
        public static StringAtom ApplyLogOnInfoKey = new StringAtom("ApplyLogOnInfo");
        public static StringAtom PasswordKey = new StringAtom("Password");
        public static StringAtom UserIdKey = new StringAtom("UserID");
        public static StringAtom DatabaseNameKey = new StringAtom("DatabaseName");
        public static StringAtom ServerNameKey = new StringAtom("ServerName");
        public static StringAtom ConnectionInfoKey = new StringAtom("ConnectionInfo");
        public static StringAtom LogOnInfoKey = new StringAtom("LogOnInfo");
        public static StringAtom TableLogOnInfoTypeKey = new StringAtom("CrystalDecisions.Shared.TableLogOnInfo");
        /// <summary>
        /// Lower-camel texts such as tempLogInfo and tempReport keep their case exactly. An atom
        /// built from TempLogInfo would hold different text.
        /// </summary>
        public static StringAtom TempLogInfoKey = new StringAtom("tempLogInfo");
        public static StringAtom TableTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Table");
        /// <summary>
        /// CRAXDRT-prefixed texts form a separate set from the CrystalDecisions ones.
        /// ReportProgIdKey holds CRAXDRT.Report, while ReportDocumentTypeKey holds
        /// CrystalDecisions.CrystalReports.Engine.ReportDocument.
        /// </summary>
        public static StringAtom ReportProgIdKey = new StringAtom("CRAXDRT.Report");
        public static StringAtom SetDataSourceKey = new StringAtom("SetDataSource");
        public static StringAtom TablesKey = new StringAtom("Tables");
        public static StringAtom DatabaseTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Database");
        public static StringAtom TextKey = new StringAtom("Text");
        public static StringAtom ConnectionPropertiesKey = new StringAtom("CRAXDRT.ConnectionProperties");
        public static StringAtom ObjectKindKey = new StringAtom("CRAXDRT.CRObjectKind");
        public static StringAtom PrintingProgressKey = new StringAtom("CRAXDRT.CRPrintingProgress");
        public static StringAtom ProgressKey = new StringAtom("Progress");
        /// <summary>
        /// The text is NumberOfRecordSelected with a singular Record, matching NumberOfRecordRead
        /// below. Both are kept exactly as written.
        /// </summary>
        public static StringAtom RecordSelectedKey = new StringAtom("NumberOfRecordSelected");
        public static StringAtom PageCountKey = new StringAtom("NumberOfPages");
        public static StringAtom RecordReadKey = new StringAtom("NumberOfRecordRead");
        public static StringAtom RequestStatusTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportRequestStatus");
        public static StringAtom SubreportObjectTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.SubreportObject");
        public static StringAtom ReportObjectsTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportObjects");
        public static StringAtom SectionsTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Sections");
        public static StringAtom ReportObjectsKey = new StringAtom("ReportObjects");
        public static StringAtom SectionTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Section");
        public static StringAtom ItemKey = new StringAtom("Item");
        public static StringAtom FormulaFieldDefinitionsTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinitions");
        public static StringAtom FormulaNameKey = new StringAtom("FormulaName");
        public static StringAtom FormulaFieldDefinitionTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition");
        public static StringAtom LoadKey = new StringAtom("Load");
        public static StringAtom TempReportKey = new StringAtom("tempReport");
        public static StringAtom ApplicationProgIdKey = new StringAtom("CRAXDRT.Application");
        public static StringAtom ClassNotSupportedKey = new StringAtom("CLASSNOTSUPPORTED");
        /// <summary>
        /// The two keys differ only by the CR prefix, holding CRExportFormatType and
        /// ExportFormatType. The destination pair that follows differs in the same way.
        /// </summary>
        public static StringAtom CrExportFormatTypeKey = new StringAtom("CRExportFormatType");
        public static StringAtom ExportFormatTypeKey = new StringAtom("ExportFormatType");
        public static StringAtom CrExportDestinationTypeKey = new StringAtom("CRExportDestinationType");
        public static StringAtom ExportDestinationTypeKey = new StringAtom("ExportDestinationType");
        public static StringAtom ExportOptionsTypeKey = new StringAtom("CrystalDecisions.Shared.ExportOptions");
        public static StringAtom ExportOptionsKey = new StringAtom("ExportOptions");
        public static StringAtom ExportKey = new StringAtom("Export");
        /// <summary>
        /// Spellings vary on purpose here and each is its own value. The margin texts are topMargin
        /// and bottomMargin in lower camel case. PagMarginsKey holds pagMargins without an e, and
        /// PageMarginsNameKey holds PageMargins.
        /// </summary>
        public static StringAtom TopMarginKey = new StringAtom("topMargin");
        public static StringAtom ApplyPageMarginsKey = new StringAtom("ApplyPageMargins");
        public static StringAtom BottomMarginKey = new StringAtom("bottomMargin");
        public static StringAtom PageMarginsTypeKey = new StringAtom("CrystalDecisions.Shared.PageMargins");
        public static StringAtom PagMarginsKey = new StringAtom("pagMargins");
        public static StringAtom PageMarginsNameKey = new StringAtom("PageMargins");
        public static StringAtom PrintOptionsKey = new StringAtom("PrintOptions");
        /// <summary>
        /// ZeroValue and OneValue wrap the long values 0 and 1 as IntegerAtom objects. They are
        /// shared the same way as the string atoms but hold numbers rather than text.
        /// </summary>
        public static IntegerAtom ZeroValue = new IntegerAtom(0L);
        public static IntegerAtom OneValue = new IntegerAtom(1L);
        public static StringAtom PrintToPrinterKey = new StringAtom("PrintToPrinter");
        public static StringAtom ReportRequestStatusKey = new StringAtom("ReportRequestStatus");
        /// <summary>
        /// Several keys hold a two-part dotted member path in one string, such as
        /// ReportDefinition.Sections, SummaryInfo.ReportTitle, PrintOptions.PaperOrientation and
        /// DataDefinition.FormulaFields. Each is a single atom, not two joined atoms.
        /// </summary>
        public static StringAtom ReportDefinitionSectionsKey = new StringAtom("ReportDefinition.Sections");
        public static StringAtom SummaryTitleKey = new StringAtom("SummaryInfo.ReportTitle");
        public static StringAtom SummaryCommentsKey = new StringAtom("SummaryInfo.ReportComments");
        public static StringAtom RecordSelectionFormulaKey = new StringAtom("RecordSelectionFormula");
        public static StringAtom OpenSubreportKey = new StringAtom("OpenSubreport");
        public static StringAtom ReadRecordsKey = new StringAtom("ReadRecords");
        public static StringAtom PaperOrientationKey = new StringAtom("PrintOptions.PaperOrientation");
        public static StringAtom PrinterDuplexKey = new StringAtom("PrintOptions.PrinterDuplex");
        public static StringAtom RefreshKey = new StringAtom("Refresh");
        public static StringAtom FormulaFieldsKey = new StringAtom("DataDefinition.FormulaFields");
        /// <summary>
        /// These two keys hold different texts, ParameterFieldDefinitions and ParameterFields, so
        /// one cannot stand in for the other.
        /// </summary>
        public static StringAtom ParameterFieldDefinitionsKey = new StringAtom("ParameterFieldDefinitions");
        public static StringAtom ParameterFieldsKey = new StringAtom("ParameterFields");
        public static StringAtom CrystalAppKey = new StringAtom("CRAXDRT");
        public static StringAtom DatabaseKey = new StringAtom("Database");
        /// <summary>
        /// TYPEMAPS, INHERITANCE, CLASSNOTSUPPORTED and ACTIVEXTOINTRINSIC are all-upper-case
        /// texts, unlike the type and member names. Their case is part of the value.
        /// </summary>
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        /// <summary>
        /// The leading underscore and the mixed case in _VbControlExtender_Intrinsic are part of
        /// the stored text.
        /// </summary>
        public static StringAtom VbControlExtenderKey = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        public static StringAtom ReportDocumentTypeKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportDocument");
        public static StringAtom WindowsFormsNamespaceKey = new StringAtom("CrystalDecisions.Windows.Forms");
        public static StringAtom SharedNamespaceKey = new StringAtom("CrystalDecisions.Shared");
        public static StringAtom ReportSourceNamespaceKey = new StringAtom("CrystalDecisions.ReportSource");
        /// <summary>
        /// The EngineNamespaceKey text is a prefix of many type keys above, such as TableTypeKey
        /// and SectionTypeKey. Each atom is still a separate object, so reassigning one field
        /// leaves the others unchanged.
        /// </summary>
        public static StringAtom EngineNamespaceKey = new StringAtom("CrystalDecisions.CrystalReports.Engine");
        public static StringAtom ActiveXIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom EmptyKey = new StringAtom("");
    }
}
