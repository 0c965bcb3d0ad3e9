/*
 * Holds a fixed table of parser atoms as public static fields. Most are string atoms for dotted
 * namespace, type and member names, plus a few upper-case tags and two integer atoms, and they sit
 * interleaved with a long run of Compound slots. Field initializers build the atoms once, and
 * every Compound slot starts as null; nothing in this class assigns one. There are no methods and
 * no instance state, so callers read the fields through the type name. Because the fields are not
 * readonly, an assignment by any caller is seen by every other reader in the same application
 * domain.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DSBYESU_DSWJFXFSMjcDum_Fovnt_drarovel
{
    /// <summary>
    /// The attribute marks instances as serializable, but every field is static and belongs to the
    /// type rather than to an instance. A serialized CrystalNameMap therefore carries none of these
    /// atoms or slots.
    /// </summary>
    [Serializable]
    public class CrystalNameMap
    {
        /// <summary>
        /// The constructor does nothing, and no member needs an instance, since everything here is
        /// static.
        /// </summary>
        public CrystalNameMap() { }
        /// <summary>
        /// The class has no static constructor, so these initializers run in the order written at
        /// some point before the first static field is read. EmptyValueKey is the first of them.
        /// </summary>
        public static StringAtom EmptyValueKey = new StringAtom("");
        /// <summary>
        /// This key is one of the all-upper-case tags, along with InheritanceKey, TypeMapsKey and
        /// ClassNotSupportedKey. The atom holds exactly these capitals, and nothing in this class
        /// changes their case.
        /// </summary>
        public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// The four namespace keys (engine, report source, shared, windows forms) are plain dotted
        /// prefixes. Each qualified type-name key further down spells its whole name as a separate
        /// literal instead of being built from these fields, so editing a prefix here does not
        /// change those keys.
        /// </summary>
        public static StringAtom EngineNamespaceKey = new StringAtom("CrystalDecisions.CrystalReports.Engine");
        /// <summary>
        /// This is the first Compound slot. The numeric suffix drops by exactly one from slot to
        /// slot down the file, from 131 here to 001 at the end. A slot's number therefore tracks
        /// its position in the file and is not derived from the nearby strings. Every slot is null
        /// as declared, so any reader has to handle null until some code assigns it.
        /// </summary>
        public static Compound ReportCompound131 = null;
        public static StringAtom ReportSourceNamespaceKey = new StringAtom("CrystalDecisions.ReportSource");
        public static Compound ReportCompound130 = null;
        public static StringAtom SharedNamespaceKey = new StringAtom("CrystalDecisions.Shared");
        public static Compound ReportCompound129 = null;
        public static StringAtom WindowsFormsNamespaceKey = new StringAtom("CrystalDecisions.Windows.Forms");
        public static Compound ReportCompound128 = null;
        /// <summary>
        /// This key holds a full type name made of the engine namespace followed by
        /// ".ReportDocument". It is a single literal atom, and EngineNamespaceKey plays no part in
        /// building it.
        /// </summary>
        public static StringAtom ReportDocumentTypeNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportDocument");
        public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
        /// <summary>
        /// The leading underscore is part of the atom's text.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
        public static Compound ReportCompound127 = null;
        public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
        public static Compound ReportCompound126 = null;
        /// <summary>
        /// DatabaseKey holds only the bare member name "Database". The qualified type name is a
        /// different atom, EngineDatabaseTypeNameKey, so the two do not stand in for each other.
        /// </summary>
        public static StringAtom DatabaseKey = new StringAtom("Database");
        /// <summary>
        /// CrxdrtKey is the bare upper-case prefix. CrxdrtApplicationTypeNameKey,
        /// CrxdrtReportTypeNameKey and the other CRAXDRT.* keys repeat it in full within their own
        /// literals.
        /// </summary>
        public static StringAtom CrxdrtKey = new StringAtom("CRAXDRT");
        public static Compound ReportCompound125 = null;
        public static Compound ReportCompound124 = null;
        /// <summary>
        /// ParameterFieldsKey and ParameterFieldDefinitionsKey are distinct atoms, even though one
        /// name is a prefix of the other.
        /// </summary>
        public static StringAtom ParameterFieldsKey = new StringAtom("ParameterFields");
        public static StringAtom ParameterFieldDefinitionsKey = new StringAtom("ParameterFieldDefinitions");
        public static Compound ReportCompound123 = null;
        /// <summary>
        /// Some member keys hold a dotted path, such as DataDefinition.FormulaFields,
        /// PrintOptions.PaperOrientation or SummaryInfo.ReportTitle. In each one the dot is part of
        /// a single atom's text and does not separate two atoms.
        /// </summary>
        public static StringAtom DataDefinitionFormulaFieldsKey = new StringAtom("DataDefinition.FormulaFields");
        public static Compound ReportCompound122 = null;
        public static StringAtom RefreshKey = new StringAtom("Refresh");
        public static Compound ReportCompound121 = null;
        public static StringAtom PrintOptionsPrinterDuplexKey = new StringAtom("PrintOptions.PrinterDuplex");
        public static Compound ReportCompound120 = null;
        public static StringAtom PrintOptionsPaperOrientationKey = new StringAtom("PrintOptions.PaperOrientation");
        public static Compound ReportCompound119 = null;
        public static StringAtom ReadRecordsKey = new StringAtom("ReadRecords");
        public static Compound ReportCompound118 = null;
        public static StringAtom OpenSubreportKey = new StringAtom("OpenSubreport");
        public static Compound ReportCompound117 = null;
        public static StringAtom RecordSelectionFormulaKey = new StringAtom("RecordSelectionFormula");
        public static Compound ReportCompound116 = null;
        public static StringAtom SummaryInfoReportCommentsKey = new StringAtom("SummaryInfo.ReportComments");
        public static Compound ReportCompound115 = null;
        public static StringAtom SummaryInfoReportTitleKey = new StringAtom("SummaryInfo.ReportTitle");
        public static Compound ReportCompound114 = null;
        public static StringAtom ReportDefinitionSectionsKey = new StringAtom("ReportDefinition.Sections");
        public static Compound ReportCompound113 = null;
        public static StringAtom ReportRequestStatusKey = new StringAtom("ReportRequestStatus");
        public static Compound ReportCompound112 = null;
        public static StringAtom PrintToPrinterKey = new StringAtom("PrintToPrinter");
        public static Compound ReportCompound111 = null;
        /// <summary>
        /// These are the only integer atoms in the table; every other key is a string atom. Nothing
        /// in this class links either of them to a neighbouring Compound slot.
        /// </summary>
        public static IntegerAtom IntegerOneValue = new IntegerAtom(1);
        public static IntegerAtom IntegerZeroValue = new IntegerAtom(0);
        /// <summary>
        /// PrintOptionsKey holds the bare property name. PrintOptionsPrinterDuplexKey and
        /// PrintOptionsPaperOrientationKey above repeat it inside their own dotted text.
        /// </summary>
        public static StringAtom PrintOptionsKey = new StringAtom("PrintOptions");
        public static Compound ReportCompound110 = null;
        public static StringAtom PageMarginsKey = new StringAtom("PageMargins");
        public static Compound ReportCompound109 = null;
        /// <summary>
        /// "pagMargins" differs from PageMarginsKey's "PageMargins" in both spelling and the case
        /// of its first letter, so the two are separate atoms.
        /// </summary>
        public static StringAtom PagMarginsKey = new StringAtom("pagMargins");
        public static Compound ReportCompound108 = null;
        /// <summary>
        /// This is the qualified type name for the margins class. It sits in the shared namespace,
        /// not the engine namespace.
        /// </summary>
        public static StringAtom PageMarginsTypeNameKey = new StringAtom("CrystalDecisions.Shared.PageMargins");
        public static Compound ReportCompound107 = null;
        /// <summary>
        /// bottomMargin and topMargin are lower-camel names, unlike the PascalCase member names
        /// around them, and each atom keeps that casing exactly.
        /// </summary>
        public static StringAtom BottomMarginKey = new StringAtom("bottomMargin");
        public static Compound ReportCompound106 = null;
        public static StringAtom ApplyPageMarginsKey = new StringAtom("ApplyPageMargins");
        public static Compound ReportCompound105 = null;
        public static StringAtom TopMarginKey = new StringAtom("topMargin");
        public static Compound ReportCompound104 = null;
        /// <summary>
        /// The export group spans the Export member, the ExportOptions property and the qualified
        /// ExportOptions type name in the shared namespace. Each of the three is its own atom.
        /// </summary>
        public static StringAtom ExportKey = new StringAtom("Export");
        public static Compound ReportCompound103 = null;
        public static StringAtom ExportOptionsKey = new StringAtom("ExportOptions");
        public static Compound ReportCompound102 = null;
        public static StringAtom ExportOptionsTypeNameKey = new StringAtom("CrystalDecisions.Shared.ExportOptions");
        public static Compound ReportCompound101 = null;
        public static Compound ReportCompound100 = null;
        /// <summary>
        /// ExportDestinationTypeKey and CrExportDestinationTypeKey hold the same words with and
        /// without the upper-case CR prefix, and the format pair below does the same. Since the
        /// texts differ, neither atom equals the other.
        /// </summary>
        public static StringAtom ExportDestinationTypeKey = new StringAtom("ExportDestinationType");
        public static Compound ReportCompound099 = null;
        public static StringAtom CrExportDestinationTypeKey = new StringAtom("CRExportDestinationType");
        public static Compound ReportCompound098 = null;
        public static StringAtom ExportFormatTypeKey = new StringAtom("ExportFormatType");
        public static Compound ReportCompound097 = null;
        public static StringAtom CrExportFormatTypeKey = new StringAtom("CRExportFormatType");
        public static Compound ReportCompound096 = null;
        /// <summary>
        /// ClassNotSupportedKey is another upper-case tag, set apart from the mixed-case names
        /// around it.
        /// </summary>
        public static StringAtom ClassNotSupportedKey = new StringAtom("CLASSNOTSUPPORTED");
        public static StringAtom CrxdrtApplicationTypeNameKey = new StringAtom("CRAXDRT.Application");
        public static Compound ReportCompound095 = null;
        /// <summary>
        /// "tempReport", and "tempLogInfo" further down, are lower-camel identifiers. They are
        /// neither qualified type names nor the PascalCase member names that make up most of the
        /// table.
        /// </summary>
        public static StringAtom TempReportKey = new StringAtom("tempReport");
        public static Compound ReportCompound094 = null;
        public static StringAtom LoadKey = new StringAtom("Load");
        public static Compound ReportCompound093 = null;
        /// <summary>
        /// The FormulaFieldDefinition key is the singular type name, and the
        /// FormulaFieldDefinitions key a few lines down is the plural one. Their texts differ only
        /// by the trailing "s".
        /// </summary>
        public static StringAtom FormulaFieldDefinitionTypeNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinition");
        public static Compound ReportCompound092 = null;
        public static Compound ReportCompound091 = null;
        public static StringAtom FormulaNameKey = new StringAtom("FormulaName");
        public static Compound ReportCompound090 = null;
        public static StringAtom FormulaFieldDefinitionsTypeNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.FormulaFieldDefinitions");
        public static Compound ReportCompound089 = null;
        public static Compound ReportCompound088 = null;
        /// <summary>
        /// ItemKey holds the bare name "Item". The singular and plural Section type names follow it
        /// as qualified names in the engine namespace.
        /// </summary>
        public static StringAtom ItemKey = new StringAtom("Item");
        public static StringAtom SectionTypeNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Section");
        public static Compound ReportCompound087 = null;
        public static Compound ReportCompound086 = null;
        public static StringAtom ReportObjectsKey = new StringAtom("ReportObjects");
        public static Compound ReportCompound085 = null;
        public static StringAtom SectionsTypeNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Sections");
        public static Compound ReportCompound084 = null;
        public static Compound ReportCompound083 = null;
        public static StringAtom ReportObjectsTypeNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportObjects");
        public static Compound ReportCompound082 = null;
        public static Compound ReportCompound081 = null;
        /// <summary>
        /// SubreportObject and ReportRequestStatus each appear twice: once as a bare member name
        /// and once as a qualified engine type name, with separate atoms for each form.
        /// </summary>
        public static StringAtom SubreportObjectTypeNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.SubreportObject");
        public static Compound ReportCompound080 = null;
        public static Compound ReportCompound079 = null;
        public static StringAtom ReportRequestStatusTypeNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.ReportRequestStatus");
        public static Compound ReportCompound078 = null;
        public static Compound ReportCompound077 = null;
        /// <summary>
        /// The text is "NumberOfRecordRead", and likewise "NumberOfRecordSelected" below, with
        /// "Record" in the singular. The atoms carry these exact strings.
        /// </summary>
        public static StringAtom NumberOfRecordReadKey = new StringAtom("NumberOfRecordRead");
        public static Compound ReportCompound076 = null;
        public static StringAtom NumberOfPagesKey = new StringAtom("NumberOfPages");
        public static Compound ReportCompound075 = null;
        public static StringAtom NumberOfRecordSelectedKey = new StringAtom("NumberOfRecordSelected");
        public static Compound ReportCompound074 = null;
        public static StringAtom ProgressKey = new StringAtom("Progress");
        public static Compound ReportCompound073 = null;
        /// <summary>
        /// The CRAXDRT.* names for printing progress, object kind and connection properties are
        /// qualified with the short CRAXDRT prefix. The longer namespace prefixes are not used for
        /// them.
        /// </summary>
        public static StringAtom CrPrintingProgressTypeNameKey = new StringAtom("CRAXDRT.CRPrintingProgress");
        public static Compound ReportCompound072 = null;
        public static StringAtom CrObjectKindTypeNameKey = new StringAtom("CRAXDRT.CRObjectKind");
        public static Compound ReportCompound071 = null;
        public static StringAtom ConnectionPropertiesTypeNameKey = new StringAtom("CRAXDRT.ConnectionProperties");
        public static Compound ReportCompound070 = null;
        public static StringAtom TextKey = new StringAtom("Text");
        public static Compound ReportCompound069 = null;
        public static StringAtom EngineDatabaseTypeNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Database");
        public static Compound ReportCompound068 = null;
        public static Compound ReportCompound067 = null;
        public static Compound ReportCompound066 = null;
        /// <summary>
        /// Tables and SetDataSource are bare member names. The qualified Table and Tables type
        /// names are held in EngineTableTypeNameKey and EngineTablesNameKey.
        /// </summary>
        public static StringAtom TablesKey = new StringAtom("Tables");
        public static Compound ReportCompound065 = null;
        public static StringAtom SetDataSourceKey = new StringAtom("SetDataSource");
        public static Compound ReportCompound064 = null;
        public static StringAtom CrxdrtReportTypeNameKey = new StringAtom("CRAXDRT.Report");
        public static StringAtom EngineTableTypeNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Table");
        public static Compound ReportCompound063 = null;
        public static Compound ReportCompound062 = null;
        public static Compound ReportCompound061 = null;
        public static StringAtom TempLogInfoKey = new StringAtom("tempLogInfo");
        public static Compound ReportCompound060 = null;
        /// <summary>
        /// This is the qualified log-on info type, and the keys after it are its member names:
        /// LogOnInfo, ConnectionInfo, ServerName, DatabaseName, UserID and Password. UserIdKey's
        /// text ends in upper-case "ID".
        /// </summary>
        public static StringAtom TableLogOnInfoTypeNameKey = new StringAtom("CrystalDecisions.Shared.TableLogOnInfo");
        public static Compound ReportCompound059 = null;
        public static StringAtom LogOnInfoKey = new StringAtom("LogOnInfo");
        public static Compound ReportCompound058 = null;
        public static StringAtom ConnectionInfoKey = new StringAtom("ConnectionInfo");
        public static Compound ReportCompound057 = null;
        public static StringAtom ServerNameKey = new StringAtom("ServerName");
        public static Compound ReportCompound056 = null;
        public static StringAtom DatabaseNameKey = new StringAtom("DatabaseName");
        public static Compound ReportCompound055 = null;
        public static StringAtom UserIdKey = new StringAtom("UserID");
        public static Compound ReportCompound054 = null;
        /// <summary>
        /// PasswordKey holds only the member name "Password"; no credential value appears anywhere
        /// in this class.
        /// </summary>
        public static StringAtom PasswordKey = new StringAtom("Password");
        public static Compound ReportCompound053 = null;
        public static StringAtom ApplyLogOnInfoKey = new StringAtom("ApplyLogOnInfo");
        public static Compound ReportCompound052 = null;
        public static StringAtom EngineTablesNameKey = new StringAtom("CrystalDecisions.CrystalReports.Engine.Tables");
        public static Compound ReportCompound051 = null;
        public static Compound ReportCompound050 = null;
        public static Compound ReportCompound049 = null;
        /// <summary>
        /// CountKey holds the bare name "Count", used with no qualifying type in its text.
        /// </summary>
        public static StringAtom CountKey = new StringAtom("Count");
        public static Compound ReportCompound048 = null;
        /// <summary>
        /// ParameterFieldTypeNameKey is the singular qualified type name. ParameterFieldsNameKey
        /// further down is the plural, and both live in the shared namespace rather than the engine
        /// namespace.
        /// </summary>
        public static StringAtom ParameterFieldTypeNameKey = new StringAtom("CrystalDecisions.Shared.ParameterField");
        public static Compound ReportCompound047 = null;
        public static Compound ReportCompound046 = null;
        public static Compound ReportCompound045 = null;
        public static StringAtom ParameterFieldNameKey = new StringAtom("ParameterFieldName");
        public static Compound ReportCompound044 = null;
        /// <summary>
        /// "CurrentValues.Add" and "CurrentValues.Clear" each keep the dot inside one atom.
        /// CurrentValuesKey holds the bare property name, so these are three distinct atoms.
        /// </summary>
        public static StringAtom CurrentValuesAddKey = new StringAtom("CurrentValues.Add");
        public static Compound ReportCompound043 = null;
        public static StringAtom CurrentValuesClearKey = new StringAtom("CurrentValues.Clear");
        public static Compound ReportCompound042 = null;
        public static StringAtom CurrentValuesKey = new StringAtom("CurrentValues");
        public static Compound ReportCompound041 = null;
        public static Compound ReportCompound040 = null;
        public static StringAtom ParameterFieldsNameKey = new StringAtom("CrystalDecisions.Shared.ParameterFields");
        public static Compound ReportCompound039 = null;
        public static Compound ReportCompound038 = null;
        /// <summary>
        /// Each enum member key is the qualified type name plus a member. For example,
        /// "CrystalDecisions.Shared.PaperOrientation" plus ".Landscape" gives exactly the text of
        /// PaperOrientationLandscapeKey. Every such key is still its own literal.
        /// </summary>
        public static StringAtom PaperOrientationTypeNameKey = new StringAtom("CrystalDecisions.Shared.PaperOrientation");
        public static StringAtom PaperOrientationDefaultKey = new StringAtom("CrystalDecisions.Shared.PaperOrientation.DefaultPaperOrientation");
        public static Compound ReportCompound037 = null;
        public static Compound ReportCompound036 = null;
        public static Compound ReportCompound035 = null;
        public static StringAtom PaperOrientationLandscapeKey = new StringAtom("CrystalDecisions.Shared.PaperOrientation.Landscape");
        public static Compound ReportCompound034 = null;
        public static StringAtom PaperOrientationPortraitKey = new StringAtom("CrystalDecisions.Shared.PaperOrientation.Portrait");
        public static Compound ReportCompound033 = null;
        /// <summary>
        /// The PrinterDuplex member keys follow the same fully qualified pattern and are listed as
        /// Default, Horizontal, Simplex and Vertical.
        /// </summary>
        public static StringAtom PrinterDuplexDefaultKey = new StringAtom("CrystalDecisions.Shared.PrinterDuplex.Default");
        public static Compound ReportCompound032 = null;
        public static StringAtom PrinterDuplexHorizontalKey = new StringAtom("CrystalDecisions.Shared.PrinterDuplex.Horizontal");
        public static Compound ReportCompound031 = null;
        public static StringAtom PrinterDuplexSimplexKey = new StringAtom("CrystalDecisions.Shared.PrinterDuplex.Simplex");
        public static Compound ReportCompound030 = null;
        public static StringAtom PrinterDuplexVerticalKey = new StringAtom("CrystalDecisions.Shared.PrinterDuplex.Vertical");
        public static Compound ReportCompound029 = null;
        /// <summary>
        /// This is the qualified ExportDestinationType type name. The DiskFile and NoDestination
        /// members follow it, each one the type name plus a member.
        /// </summary>
        public static StringAtom ExportDestinationTypeNameKey = new StringAtom("CrystalDecisions.Shared.ExportDestinationType");
        public static Compound ReportCompound028 = null;
        public static Compound ReportCompound027 = null;
        public static StringAtom ExportDestinationTypeDiskFileKey = new StringAtom("CrystalDecisions.Shared.ExportDestinationType.DiskFile");
        public static Compound ReportCompound026 = null;
        public static StringAtom ExportDestinationTypeNoDestinationKey = new StringAtom("CrystalDecisions.Shared.ExportDestinationType.NoDestination");
        public static Compound ReportCompound025 = null;
        public static Compound ReportCompound024 = null;
        /// <summary>
        /// From here, two styles of export format name alternate. One style is fully qualified
        /// members of the format type; the other is short names starting with "crEFT". The list
        /// runs largely in alphabetical order of the part after each prefix.
        /// </summary>
        public static StringAtom ExportFormatTypeNameKey = new StringAtom("CrystalDecisions.Shared.ExportFormatType");
        public static Compound ReportCompound023 = null;
        public static StringAtom ExportFormatTypeCharacterSeparatedValuesKey = new StringAtom("CrystalDecisions.Shared.ExportFormatType.CharacterSeparatedValues");
        public static Compound ReportCompound022 = null;
        /// <summary>
        /// The crEFT names carry no namespace or type qualifier at all. Their text is just the
        /// prefix and a format word.
        /// </summary>
        public static StringAtom ExportFormatCommaSeparatedValuesKey = new StringAtom("crEFTCommaSeparatedValues");
        public static Compound ReportCompound021 = null;
        public static StringAtom ExportFormatTypeCrystalReportKey = new StringAtom("CrystalDecisions.Shared.ExportFormatType.CrystalReport");
        public static Compound ReportCompound020 = null;
        public static StringAtom ExportFormatDataInterchangeKey = new StringAtom("crEFTDataInterchange");
        public static Compound ReportCompound019 = null;
        public static StringAtom ExportFormatExactRichTextKey = new StringAtom("crEFTExactRichText");
        public static Compound ReportCompound018 = null;
        public static StringAtom ExportFormatTypeExcelKey = new StringAtom("CrystalDecisions.Shared.ExportFormatType.Excel");
        public static Compound ReportCompound017 = null;
        /// <summary>
        /// The three Excel tabular names differ only in their digits: 50, 70 and 80.
        /// </summary>
        public static StringAtom ExportFormatExcel50TabularKey = new StringAtom("crEFTExcel50Tabular");
        public static Compound ReportCompound016 = null;
        public static StringAtom ExportFormatExcel70TabularKey = new StringAtom("crEFTExcel70Tabular");
        public static Compound ReportCompound015 = null;
        public static StringAtom ExportFormatExcel80TabularKey = new StringAtom("crEFTExcel80Tabular");
        public static Compound ReportCompound014 = null;
        public static StringAtom ExportFormatTypeHtml32Key = new StringAtom("CrystalDecisions.Shared.ExportFormatType.HTML32");
        public static Compound ReportCompound013 = null;
        public static StringAtom ExportFormatTypeHtml40Key = new StringAtom("CrystalDecisions.Shared.ExportFormatType.HTML40");
        public static Compound ReportCompound012 = null;
        public static StringAtom ExportFormatTypeNoFormatKey = new StringAtom("CrystalDecisions.Shared.ExportFormatType.NoFormat");
        public static Compound ReportCompound011 = null;
        public static StringAtom ExportFormatOdbcKey = new StringAtom("crEFTODBC");
        public static Compound ReportCompound010 = null;
        public static StringAtom ExportFormatPaginatedTextKey = new StringAtom("crEFTPaginatedText");
        public static Compound ReportCompound009 = null;
        public static StringAtom ExportFormatTypePortableDocFormatKey = new StringAtom("CrystalDecisions.Shared.ExportFormatType.PortableDocFormat");
        public static Compound ReportCompound008 = null;
        public static StringAtom ExportFormatRecordStyleKey = new StringAtom("crEFTRecordStyle");
        public static Compound ReportCompound007 = null;
        public static StringAtom ExportFormatReportDefinitionKey = new StringAtom("crEFTReportDefinition");
        public static Compound ReportCompound006 = null;
        /// <summary>
        /// The literal reads "TabSeperatedText", spelled differently from the field name. The atom
        /// holds the literal's spelling, which is the text any matching has to use.
        /// </summary>
        public static StringAtom ExportFormatTypeTabSeparatedTextKey = new StringAtom("CrystalDecisions.Shared.ExportFormatType.TabSeperatedText");
        public static Compound ReportCompound005 = null;
        public static StringAtom ExportFormatTabSeparatedValuesKey = new StringAtom("crEFTTabSeparatedValues");
        public static Compound ReportCompound004 = null;
        /// <summary>
        /// Text, WordForWindows and Xml are the last qualified format members in the table.
        /// </summary>
        public static StringAtom ExportFormatTypeTextKey = new StringAtom("CrystalDecisions.Shared.ExportFormatType.Text");
        public static Compound ReportCompound003 = null;
        public static StringAtom ExportFormatTypeWordForWindowsKey = new StringAtom("CrystalDecisions.Shared.ExportFormatType.WordForWindows");
        public static Compound ReportCompound002 = null;
        public static StringAtom ExportFormatTypeXmlKey = new StringAtom("CrystalDecisions.Shared.ExportFormatType.Xml");
        /// <summary>
        /// ReportCompound001 is the last slot; like all the others, it is declared null.
        /// </summary>
        public static Compound ReportCompound001 = null;
    }
}
