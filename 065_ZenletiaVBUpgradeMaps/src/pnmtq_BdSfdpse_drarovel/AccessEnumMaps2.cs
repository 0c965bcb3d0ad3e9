/*
 * Builds a shared set of StringAtom keys from literal strings and declares sixteen Compound slots
 * that start as null. Most keys come in runs: a short type name such as "AcCloseSave" is followed
 * by dotted names whose second-to-last segment repeats that type name, so each run's members can
 * be matched to its type key by text. Every field is public, static and not readonly, so all
 * callers share one copy and any of them may replace it. The static initializers run in textual
 * order when the type is first used, so every key atom exists before any field is read.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.pnmtq_BdSfdpse_drarovel
{
	/// <summary>
	/// Binary serialization stores instance fields only, and this class declares none, so a
	/// serialized instance carries no data. The static keys and map slots keep living only in the
	/// running process.
	/// </summary>
	[Serializable()]
	public class AccessEnumMaps2
	{
		/// <summary>
		/// This is the only key built from an empty literal, so no dotted-name match can hit it.
		/// Any code that compares keys by text must handle it on its own.
		/// </summary>
		public static StringAtom EmptyKey = new StringAtom("");
		/// <summary>
		/// This short name heads the first run. The next six keys all share its dotted prefix, from
		/// FormBarKey down to DataErrContinueKey.
		/// </summary>
		public static StringAtom AccessConstantsKey = new StringAtom("AccessConstants");
		/// <summary>
		/// This key and ActiveXToIntrinsicKey are written in upper case and belong to no run, so a
		/// lookup by exact text must keep that case.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom FormBarKey = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
		public static StringAtom EditMenuKey = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
		public static StringAtom SaveRecordKey = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
		public static StringAtom RecordsMenuKey = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
		public static StringAtom MenuVer70Key = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
		public static StringAtom DataErrContinueKey = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This slot starts as null, and no line here assigns it. Any reader must test for null
		/// before using it as a compound, or it will throw a NullReferenceException.
		/// </summary>
		public static Compound DefaultMapCompound = null;
		/// <summary>
		/// This key heads its run, as do AcDataObjectTypeKey and the other short-name keys below
		/// it. Each type key stands right before the full names that repeat it, so a reader can
		/// take the run as a type key followed by its members.
		/// </summary>
		public static StringAtom AcCloseSaveKey = new StringAtom("AcCloseSave");
		public static StringAtom WindowNormalKey = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
		public static StringAtom CloseSaveYesKey = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
		public static StringAtom CloseSaveNoKey = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
		public static StringAtom AcDataObjectTypeKey = new StringAtom("AcDataObjectType");
		public static StringAtom ActiveDataObjectKey = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
		public static StringAtom DataTableKey = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
		public static StringAtom DataQueryKey = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
		public static StringAtom DataFormKey = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
		public static StringAtom DataReportKey = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
		public static StringAtom DataServerViewKey = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
		public static StringAtom DataStoredProcedureKey = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
		public static StringAtom DataFunctionKey = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
		/// <summary>
		/// The three member names that follow use a prefix with DB.Access.Enumerations instead of
		/// Gui. A match on the short type name still works, but a match on a fixed prefix would
		/// miss them.
		/// </summary>
		public static StringAtom AcDataTransferTypeKey = new StringAtom("AcDataTransferType");
		public static StringAtom TransferImportKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
		public static StringAtom TransferExportKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
		public static StringAtom TransferLinkKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
		/// <summary>
		/// This run has exactly two members, print and screen. Both sit under the Gui prefix.
		/// </summary>
		public static StringAtom AcExportQualityKey = new StringAtom("AcExportQuality");
		public static StringAtom ExportQualityPrintKey = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
		public static StringAtom ExportQualityScreenKey = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
		/// <summary>
		/// Both encoding members use the Enumerations prefix, the same as the other XML export
		/// runs.
		/// </summary>
		public static StringAtom AcExportXMLEncodingKey = new StringAtom("AcExportXMLEncoding");
		public static StringAtom EncodingUTF8Key = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
		public static StringAtom EncodingUTF16Key = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
		/// <summary>
		/// This run holds seven object kinds. They end in AcExportTable through AcExportFunction,
		/// all under the Enumerations prefix.
		/// </summary>
		public static StringAtom AcExportXMLObjectTypeKey = new StringAtom("AcExportXMLObjectType");
		public static StringAtom ExportObjectTableKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
		public static StringAtom ExportObjectQueryKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
		public static StringAtom ExportObjectFormKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
		public static StringAtom ExportObjectReportKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
		public static StringAtom ExportObjectServerViewKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
		public static StringAtom ExportObjectStoredProcedureKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
		public static StringAtom ExportObjectFunctionKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
		/// <summary>
		/// This run holds six flag names under the Enumerations prefix.
		/// </summary>
		public static StringAtom AcExportXMLOtherFlagsKey = new StringAtom("AcExportXMLOtherFlags");
		public static StringAtom ExportFlagEmbedSchemaKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
		public static StringAtom ExportFlagExcludePrimaryKeyAndIndexesKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
		public static StringAtom ExportFlagRunFromServerKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
		public static StringAtom ExportFlagLiveReportSourceKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
		public static StringAtom ExportFlagPersistReportMLKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
		/// <summary>
		/// The atom text ends in "AcExportAllTableAndFieldProperties2", with a trailing 2 that the
		/// field name lacks. Code that matches on text must use the atom's text.
		/// </summary>
		public static StringAtom ExportFlagAllTableAndFieldPropertiesKey = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
		/// <summary>
		/// The field name ends in TypeKey, but the atom text is just "AcFormat". The same holds for
		/// the other keys whose names end in TypeKey.
		/// </summary>
		public static StringAtom AcFormatTypeKey = new StringAtom("AcFormat");
		public static StringAtom AcFormatHTMLKey = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");
		public static StringAtom AcFormatRTFKey = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");
		public static StringAtom AcFormatSNPKey = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");
		public static StringAtom AcFormatTXTKey = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");
		public static StringAtom AcFormatXLSKey = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");
		public static StringAtom AcFormatXLSBKey = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");
		public static StringAtom AcFormatXLSXKey = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");
		public static StringAtom AcFormatXPSKey = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");
		public static StringAtom AcFormatPDFKey = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");
		/// <summary>
		/// The four members here sit under "AcFormOpenDataMode". They must stay apart from the
		/// three under "AcOpenDataMode" at AcOpenDataModeTypeKey, which end in AcAdd, AcEdit and
		/// AcReadOnly without the Form part.
		/// </summary>
		public static StringAtom AcFormOpenDataModeTypeKey = new StringAtom("AcFormOpenDataMode");
		public static StringAtom AcFormPropertySettingsKey = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");
		public static StringAtom AcFormAddKey = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");
		public static StringAtom AcFormEditKey = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");
		public static StringAtom AcFormReadOnlyKey = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");
		/// <summary>
		/// This run holds seven view names. The last one, at AcFormLayoutKey, ends in ".AcLayout"
		/// rather than a name with Form in it.
		/// </summary>
		public static StringAtom AcFormViewTypeKey = new StringAtom("AcFormView");
		public static StringAtom AcNormalKey = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal");
		public static StringAtom AcDesignKey = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign");
		public static StringAtom AcPreviewKey = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview");
		public static StringAtom AcFormDSKey = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS");
		public static StringAtom AcFormPivotTableKey = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable");
		public static StringAtom AcFormPivotChartKey = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart");
		public static StringAtom AcFormLayoutKey = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout");
		/// <summary>
		/// This is the largest run, with thirteen members from AcDefault to AcTableDataMacro.
		/// Several of its last segments, such as AcTable and AcQuery, also occur under
		/// AcDataObjectType and AcOutputObjectType. Only the middle segment tells these atoms
		/// apart.
		/// </summary>
		public static StringAtom AcObjectTypeKey = new StringAtom("AcObjectType");
		public static StringAtom AcDefaultKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDefault");
		public static StringAtom AcObjectTableKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTable");
		public static StringAtom AcObjectQueryKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcQuery");
		public static StringAtom AcObjectFormKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcForm");
		public static StringAtom AcObjectReportKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcReport");
		public static StringAtom AcMacroKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcMacro");
		public static StringAtom AcObjectModuleKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcModule");
		public static StringAtom AcObjectServerViewKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcServerView");
		public static StringAtom AcDiagramKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDiagram");
		public static StringAtom AcObjectStoredProcedureKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure");
		public static StringAtom AcObjectFunctionKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcFunction");
		public static StringAtom AcDatabasePropertiesKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties");
		public static StringAtom AcTableDataMacroKey = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro");
		/// <summary>
		/// The type text "AcOpenDataMode" is a prefix of neither "AcFormOpenDataMode" nor the other
		/// way round. A segment-wise match keeps the two runs apart, but a substring match on
		/// "OpenDataMode" would mix them.
		/// </summary>
		public static StringAtom AcOpenDataModeTypeKey = new StringAtom("AcOpenDataMode");
		public static StringAtom AcAddKey = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcAdd");
		public static StringAtom AcEditKey = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcEdit");
		public static StringAtom AcReadOnlyKey = new StringAtom("UpgradeHelpers.Gui.AcOpenDataMode.AcReadOnly");
		/// <summary>
		/// This run holds eight output kinds, each with a last segment that starts with AcOutput,
		/// under the Gui prefix.
		/// </summary>
		public static StringAtom AcOutputObjectTypeKey = new StringAtom("AcOutputObjectType");
		public static StringAtom AcOutputTableKey = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputTable");
		public static StringAtom AcOutputQueryKey = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputQuery");
		public static StringAtom AcOutputFormKey = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputForm");
		public static StringAtom AcOutputReportKey = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputReport");
		public static StringAtom AcOutputModuleKey = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputModule");
		public static StringAtom AcOutputServerViewKey = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputServerView");
		public static StringAtom AcOutputStoredProcedureKey = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputStoredProcedure");
		public static StringAtom AcOutputFunctionKey = new StringAtom("UpgradeHelpers.Gui.AcOutputObjectType.AcOutputFunction");
		/// <summary>
		/// This run holds three quit options, prompt, save all and save none, in that order.
		/// </summary>
		public static StringAtom AcQuitOptionTypeKey = new StringAtom("AcQuitOption");
		public static StringAtom AcQuitPromptKey = new StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitPrompt");
		public static StringAtom AcQuitSaveAllKey = new StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveAll");
		public static StringAtom AcQuitSaveNoneKey = new StringAtom("UpgradeHelpers.Gui.AcQuitOption.AcQuitSaveNone");
		/// <summary>
		/// This run holds six record moves. The field names add Record to each, while the atom
		/// texts end in plain AcPrevious, AcNext, AcFirst, AcLast, AcGoTo and AcNewRec.
		/// </summary>
		public static StringAtom AcRecordTypeKey = new StringAtom("AcRecord");
		public static StringAtom AcRecordPreviousKey = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcPrevious");
		public static StringAtom AcRecordNextKey = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcNext");
		public static StringAtom AcRecordFirstKey = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcFirst");
		public static StringAtom AcRecordLastKey = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcLast");
		public static StringAtom AcRecordGoToKey = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcGoTo");
		public static StringAtom AcRecordNewRecKey = new StringAtom("UpgradeHelpers.Gui.AcRecord.AcNewRec");
		/// <summary>
		/// The fifteen numbered slots, together with DefaultMapCompound, make sixteen Compound
		/// fields, and all start as null. Because they are static and writable, one assignment
		/// anywhere is seen by every reader. A reader that runs before any assignment gets null and
		/// must guard against it.
		/// </summary>
		public static Compound MapCompoundFifteen = null;
		public static Compound MapCompoundFourteen = null;
		public static Compound MapCompoundThirteen = null;
		public static Compound MapCompoundTwelve = null;
		public static Compound MapCompoundEleven = null;
		public static Compound MapCompoundTen = null;
		public static Compound MapCompoundNine = null;
		public static Compound MapCompoundEight = null;
		public static Compound MapCompoundSeven = null;
		public static Compound MapCompoundSix = null;
		public static Compound MapCompoundFive = null;
		public static Compound MapCompoundFour = null;
		public static Compound MapCompoundThree = null;
		public static Compound MapCompoundTwo = null;
		/// <summary>
		/// MapCompoundOne is declared last, so the numbered slots run in descending order from
		/// Fifteen down to One. Field order here sets only the order of the static initializers,
		/// and each one just assigns null.
		/// </summary>
		public static Compound MapCompoundOne = null;
	}
}
