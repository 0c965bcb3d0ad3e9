/*
 * Defines a shared cache of s-expression string atoms for Access constant names, plus two closure
 * atoms that build the mapping results for the AcFormOpenDataMode type and its
 * AcFormPropertySettings member. The cache groups its atoms by enumeration type: each group has a
 * Compound slot that starts null, an atom with the short type name, and atoms with fully qualified
 * member names. Each closure follows the same order of calls. Its parse method checks that exactly
 * one argument was passed and builds a frame, and apply throws if the parse failed. Otherwise
 * apply adjoins the frame to the closure's environment, then looks up runtime functions by symbol
 * in that environment and calls them to build the result.
 */
namespace Zenletia.VBUpgrade.Maps.AccessMaps
{
	/// <summary>
	/// Every field is static, so all instances share one set of atoms and slots. Because static
	/// fields are not part of an instance's serialized state, the Serializable attribute carries
	/// none of them. In each group, the field ending in "TypeName" (or the plain type name) holds a
	/// short type name, and the member atoms hold dotted paths under UpgradeHelpers.Gui or
	/// UpgradeHelpers.DB.Access.Enumerations.
	/// </summary>
	[System.Serializable]
	public class AccessConstantCache
	{
		/// <summary>
		/// Has nothing to initialise, because all state is static and set by the field initialisers
		/// when the class is first used.
		/// </summary>
		public AccessConstantCache(){ }
		/// <summary>
		/// Starts as null and is never assigned inside this class, so any reader must test it for
		/// null before use. The same holds for every other Compound slot below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AccessConstantsCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// These two names are upper-case key words, unlike the dotted member paths that follow, so
		/// code comparing by text must match the exact case used here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessConstantsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessConstants");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		/// <summary>
		/// These members of AccessConstants live under UpgradeHelpers.Gui.AccessConstants. Only the
		/// member part of each path differs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormBarName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcEditMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSaveRecordName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcRecordsMenuName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcMenuVer70Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataErrContinueName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
		/// <summary>
		/// This is the AcCloseSave group: an empty slot, the short type name, then three member
		/// paths. All three paths are under UpgradeHelpers.Gui.AcCloseSave, including the one for
		/// AcWindowNormal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CloseSaveCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcCloseSaveTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcCloseSave");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcWindowNormalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSaveYesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcSaveNoName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
		/// <summary>
		/// This is the AcDataObjectType group, with eight member paths under
		/// UpgradeHelpers.Gui.AcDataObjectType, running from AcActiveDataObject through
		/// AcDataFunction.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DataObjectTypeCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataObjectType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcActiveDataObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataServerViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
		/// <summary>
		/// From this group on, some members sit under UpgradeHelpers.DB.Access.Enumerations instead
		/// of UpgradeHelpers.Gui. A consumer therefore cannot derive a member path from the short
		/// type name by joining it to one fixed namespace.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DataTransferTypeCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTransferTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcDataTransferType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTransferImportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTransferExportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcDataTransferLinkName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
		/// <summary>
		/// This is the AcExportQuality group, with two member paths: print and screen.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExportQualityCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQualityTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportQuality");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQualityPrintName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQualityScreenName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
		/// <summary>
		/// Here the field holding the short type name has no "TypeName" suffix, unlike most groups.
		/// The atom text "AcExportXMLEncoding" is what matters to any text match, not the field
		/// name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExportXmlEncodingCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXmlEncodingName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLEncoding");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcUtf8Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcUtf16Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
		/// <summary>
		/// This is the AcExportXMLObjectType group, with seven member paths from AcExportTable to
		/// AcExportFunction.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExportXmlObjectTypeCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXmlObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLObjectType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportQueryName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportFormName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportReportName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportServerViewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportStoredProcedureName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportFunctionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
		/// <summary>
		/// This is the AcExportXMLOtherFlags group, with six member paths.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExportXmlFlagsCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportXmlOtherFlagsTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcExportXMLOtherFlags");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcEmbedSchemaName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExcludePrimaryKeyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcRunFromServerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcLiveReportSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcPersistReportMlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
		/// <summary>
		/// The field name is shorter than the member it names: the atom text ends in
		/// "AcExportAllTableAndFieldProperties2". Code matching on text has to use the atom's
		/// string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcExportAllTablePropertiesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
		/// <summary>
		/// This is the AcFormat group, with nine member paths from AcFormatHTML to AcFormatPDF, all
		/// under UpgradeHelpers.Gui.AcFormat.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcFormatCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatHtmlName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatRtfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatSnpName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatTxtName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatXlsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatXlsbName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatXlsxName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatXpsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormatPdfName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");
		/// <summary>
		/// This is the AcFormOpenDataMode group. It holds four member paths, one of which is
		/// AcFormPropertySettings, the member handled by the second closure below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FormOpenDataModeCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormOpenDataModeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormOpenDataMode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormPropertySettingsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormAddName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormEditName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormReadOnlyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");
		/// <summary>
		/// This is the AcFormView group, with seven member paths.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AcFormViewCompound = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormViewTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AcFormView");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormNormalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormDesignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormPreviewName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview");
		/// <summary>
		/// The atom text uses the member name "AcFormDS", not the longer "DataSheet" spelling in
		/// the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormDataSheetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormPivotTableName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormPivotChartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AcFormViewLayoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout");
	}
}
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A closure atom whose apply takes one argument and returns the result of the function bound
	/// to ExtendSymbol. That function is called with a two-element list of pairs: one pair keyed by
	/// ActiveXIntrinsicName and one keyed by TypeMapsName. Both pairs are built for
	/// FormOpenDataModeName.
	/// </summary>
	[System.Serializable]
	public class Access_AcFormOpenDataMode : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The environment passed here is stored by the base class. It is the one that apply later
		/// extends with the argument frame.
		/// </summary>
		public Access_AcFormOpenDataMode(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// Works in a fixed order: parse the arguments, throw on failure, adjoin the frame, then
		/// evaluate the nested calls. The runtime functions are found by symbol in the adjoined
		/// environment, so they must already be bound in the environment given to the constructor.
		/// The exp parameter is not read here.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This is still null when the parse runs, and it receives its value only after the
			// argument check succeeds.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _senv_ = null;
			// The parse returns either a frame or the shared empty-stream sentinel. The cast
			// assumes args is a Compound.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _env_ = ParseOpenDataModeArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, _senv_, globals);
			// The failure test is a reference comparison against the single shared sentinel, not a
			// structural check.
			if (_env_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Thrown for any argument list that is not exactly one element long, such as no
				// arguments or two.
				throw (new System.Exception("Map out the language"));
			}
			// The parse result's head is cast to a Frame and added to the closure's environment.
			// Later lookups in this method go through the environment that results.
			_senv_ = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _env_.getHead());
			// The evaluation runs from the inside out. CachedCompoundOne is built once as the
			// one-element list (FormOpenDataModeName) and reused afterwards, including for the
			// second use in this same expression. Whatever compound is already in that shared slot
			// is used as is. The helper found via ScClassRefStrSymbol on the HelpersSymbol value
			// is applied to that list, and its result is consed after ActiveXIntrinsicName and
			// passed to the EpairSymbol function. The ScConstructorSymbol helper goes through the
			// same steps with TypeMapsName. The two pair results form a list, which is passed as
			// the single argument to the ExtendSymbol function.
			return _senv_.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols2.SymbolNames.ExtendSymbol).apply(_senv_.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols2.SymbolNames.EpairSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.ActiveXIntrinsicName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Maps.Symbols2.SymbolNames.ScClassRefStrSymbol, _senv_.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols2.SymbolNames.HelpersSymbol)).apply(( (Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.CachedCompoundOne!=null)? 
					     Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.CachedCompoundOne:  Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.CachedCompoundOne = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.FormOpenDataModeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(_senv_.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols2.SymbolNames.EpairSymbol).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.TypeMapsName).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.Maps.Symbols2.SymbolNames.ScConstructorSymbol, _senv_.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols2.SymbolNames.HelpersSymbol)).apply(( (Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.CachedCompoundOne!=null)? 
					     Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.CachedCompoundOne:  Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.CachedCompoundOne = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.FormOpenDataModeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Succeeds only when exp has exactly one element. For example, with (x), exp is not nil
		/// and its cdr is nil, so the method returns an empty frame and x is not bound. Both () and
		/// (x y) return the empty stream instead. The env and globals parameters play no part in
		/// the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseOpenDataModeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// This begins as the empty pair frame. On success it is returned with no bindings
			// added, because the one argument is not needed by apply.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This is the negated form of "list is nil or has more than one element", so the true
			// branch means exactly one argument.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				return pairFrame;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
	/// <summary>
	/// A closure atom for the AcFormPropertySettings member. It takes one argument expression and
	/// passes it, together with FormPropertySettingsTypeName, to the function bound to
	/// StandardMapSymbol.
	/// </summary>
	[System.Serializable]
	public class Access_AcFormOpenDataMode_acFormPropertySettings : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Stores the environment whose bindings, including StandardMapSymbol, are reached from
		/// apply after the argument frame is adjoined.
		/// </summary>
		public Access_AcFormOpenDataMode_acFormPropertySettings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env)
		{
		}
		/// <summary>
		/// Follows the same parse, throw, adjoin and call order as the type-level closure above.
		/// The difference is that the single argument is bound to ExprSymbol, so the mapping
		/// function can receive it.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Environment _senv_ = null;
			// The method receives null for the environment, because the adjoined one exists only
			// after this check succeeds.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable _env_ = ParseFormPropertyArgs((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)args, _senv_, globals);
			// Compared by reference with the shared empty-stream sentinel that the parse returns
			// on bad arity.
			if (_env_ == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Raised whenever the call had no argument or more than one.
				throw (new System.Exception("Map out the language"));
			}
			// After this line, ExprSymbol resolves to the caller's single argument, because the
			// frame built by the parse holds that binding.
			_senv_ = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) _env_.getHead());
			// Builds a two-element list and passes it to the StandardMapSymbol function. For
			// example, called with (e), ExprSymbol resolves to e, and the function receives (e
			// FormPropertySettingsTypeName).
			return _senv_.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols2.SymbolNames.StandardMapSymbol).apply(_senv_.lookupVariable(Zenletia.VBUpgrade.Maps.Symbols2.SymbolNames.ExprSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)Zenletia.VBUpgrade.Maps.Symbols2.ConstantStrings.FormPropertySettingsTypeName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
		}
		/// <summary>
		/// Accepts only a one-element list and binds ExprSymbol to its single element. Any other
		/// length returns the empty stream, which the caller turns into an exception.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseFormPropertyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame pairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// This is true only when exp is a non-nil list whose cdr is nil, meaning it holds
			// exactly one element.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// addBinding's result is assigned back, so the returned frame holds the binding
				// whether the call changes the frame in place or returns a new one. The element is
				// cast to Flowable, so a car that is not a Flowable fails here with a cast
				// exception.
				pairFrame = pairFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.Maps.Symbols2.SymbolNames.ExprSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return pairFrame;
			}
			else
			{
				// This sentinel is the only failure signal, and the caller tests for it by
				// reference.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
	}
}
