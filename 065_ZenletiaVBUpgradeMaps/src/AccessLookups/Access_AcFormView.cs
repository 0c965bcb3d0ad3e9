/*
 * Defines a table of string atoms that name Access enumeration members as fully qualified
 * UpgradeHelpers paths, next to compound slots that start null. It also defines a closure atom
 * that produces the upgrade mapping for the AcFormView type. When the closure is applied, it
 * requires exactly one argument and extends its captured environment with a new frame. It then
 * calls the functions bound there to the map, variable and result symbols. The result is the map
 * function applied to two entries, one keyed by the ActiveX-to-intrinsic name and one by the
 * type-maps name. Each entry carries the result of matching a pattern against a one-element
 * compound holding the AcFormView type name, which is built on first use and then kept in a static
 * cache field.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.VBUpgrade.Maps.AccessMaps;

namespace Zenletia.VBUpgrade.Maps.AccessLookups
{
	/// <summary>
	/// Holds only static fields; the string atoms are created when the type is initialized, while
	/// the compound slots start out null.
	/// </summary>
	[Serializable()]
	public class AccessNames
	{
		/// <summary>
		/// Nothing in this class assigns these slots, so a reader must treat null as "not yet
		/// built", the same convention the closure below uses for its own cached compound.
		/// </summary>
		public static Compound CachedClauseOne = null;
		/// <summary>
		/// Follows the same null-until-built convention as the slots around it.
		/// </summary>
		public static Compound AcFormViewClause = null;
		public static Compound CachedClauseTwo = null;
		public static Compound CachedClauseThree = null;
		public static Compound CachedClauseFour = null;
		public static Compound CachedClauseFive = null;
		public static Compound CachedClauseSix = null;
		public static Compound CachedClauseSeven = null;
		public static Compound CachedClauseEight = null;
		public static Compound CachedClauseNine = null;
		public static Compound CachedClauseTen = null;
		public static Compound CachedClauseEleven = null;
		/// <summary>
		/// Each group of atoms below lists the members of one enumeration as fully qualified
		/// UpgradeHelpers paths and ends with an atom holding the bare enumeration name; for
		/// example, AcObjectTypeName holds "AcObjectType" after thirteen member paths.
		/// </summary>
		public static StringAtom AcObjectTypeTableDataMacro = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTableDataMacro");
		public static StringAtom AcObjectTypeDatabaseProperties = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDatabaseProperties");
		public static StringAtom AcObjectTypeFunction = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcFunction");
		public static StringAtom AcObjectTypeStoredProcedure = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcStoredProcedure");
		public static StringAtom AcObjectTypeDiagram = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDiagram");
		public static StringAtom AcObjectTypeServerView = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcServerView");
		public static StringAtom AcObjectTypeModule = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcModule");
		public static StringAtom AcObjectTypeMacro = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcMacro");
		public static StringAtom AcObjectTypeReport = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcReport");
		public static StringAtom AcObjectTypeForm = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcForm");
		public static StringAtom AcObjectTypeQuery = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcQuery");
		public static StringAtom AcObjectTypeTable = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcTable");
		public static StringAtom AcObjectTypeDefault = new StringAtom("UpgradeHelpers.Gui.AcObjectType.AcDefault");
		public static StringAtom AcObjectTypeName = new StringAtom("AcObjectType");
		/// <summary>
		/// The AcFormView group has seven view members, followed by the bare name in
		/// AcFormViewName.
		/// </summary>
		public static StringAtom AcFormViewLayout = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcLayout");
		public static StringAtom AcFormViewPivotChart = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotChart");
		public static StringAtom AcFormViewPivotTable = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormPivotTable");
		public static StringAtom AcFormViewDS = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcFormDS");
		public static StringAtom AcFormViewPreview = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcPreview");
		public static StringAtom AcFormViewDesign = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcDesign");
		public static StringAtom AcFormViewNormal = new StringAtom("UpgradeHelpers.Gui.AcFormView.AcNormal");
		public static StringAtom AcFormViewName = new StringAtom("AcFormView");
		/// <summary>
		/// Four data-mode members, then the bare name.
		/// </summary>
		public static StringAtom AcFormOpenDataModeReadOnly = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormReadOnly");
		public static StringAtom AcFormOpenDataModeEdit = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormEdit");
		public static StringAtom AcFormOpenDataModeAdd = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormAdd");
		public static StringAtom AcFormOpenDataModePropertySettings = new StringAtom("UpgradeHelpers.Gui.AcFormOpenDataMode.AcFormPropertySettings");
		public static StringAtom AcFormOpenDataModeName = new StringAtom("AcFormOpenDataMode");
		/// <summary>
		/// Nine output-format members under the Gui namespace, then the bare name.
		/// </summary>
		public static StringAtom AcFormatPdf = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatPDF");
		public static StringAtom AcFormatXps = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXPS");
		public static StringAtom AcFormatXlsx = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSX");
		public static StringAtom AcFormatXlsb = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLSB");
		public static StringAtom AcFormatXls = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatXLS");
		public static StringAtom AcFormatTxt = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatTXT");
		public static StringAtom AcFormatSnp = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatSNP");
		public static StringAtom AcFormatRtf = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatRTF");
		public static StringAtom AcFormatHtml = new StringAtom("UpgradeHelpers.Gui.AcFormat.AcFormatHTML");
		public static StringAtom AcFormatName = new StringAtom("AcFormat");
		/// <summary>
		/// The XML export groups sit under UpgradeHelpers.DB.Access.Enumerations rather than Gui,
		/// so a lookup that assumes one namespace prefix for every group would miss these.
		/// </summary>
		public static StringAtom AcExportXMLOtherFlagsAllTableAndFieldProperties2 = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExportAllTableAndFieldProperties2");
		public static StringAtom AcExportXMLOtherFlagsPersistReportML = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcPersistReportML");
		public static StringAtom AcExportXMLOtherFlagsLiveReportSource = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcLiveReportSource");
		public static StringAtom AcExportXMLOtherFlagsRunFromServer = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcRunFromServer");
		public static StringAtom AcExportXMLOtherFlagsExcludePrimaryKeyAndIndexes = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcExcludePrimaryKeyAndIndexes");
		public static StringAtom AcExportXMLOtherFlagsEmbedSchema = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLOtherFlags.AcEmbedSchema");
		public static StringAtom AcExportXMLOtherFlagsName = new StringAtom("AcExportXMLOtherFlags");
		public static StringAtom AcExportXMLObjectTypeFunction = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportFunction");
		public static StringAtom AcExportXMLObjectTypeStoredProcedure = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportStoredProcedure");
		public static StringAtom AcExportXMLObjectTypeServerView = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportServerView");
		public static StringAtom AcExportXMLObjectTypeReport = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportReport");
		public static StringAtom AcExportXMLObjectTypeForm = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportForm");
		public static StringAtom AcExportXMLObjectTypeQuery = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportQuery");
		public static StringAtom AcExportXMLObjectTypeTable = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLObjectType.AcExportTable");
		public static StringAtom AcExportXMLObjectTypeName = new StringAtom("AcExportXMLObjectType");
		public static StringAtom AcExportXMLEncodingUtf16 = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF16");
		public static StringAtom AcExportXMLEncodingUtf8 = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcExportXMLEncoding.AcUTF8");
		public static StringAtom AcExportXMLEncodingName = new StringAtom("AcExportXMLEncoding");
		public static StringAtom AcExportQualityScreen = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityScreen");
		public static StringAtom AcExportQualityPrint = new StringAtom("UpgradeHelpers.Gui.AcExportQuality.AcExportQualityPrint");
		public static StringAtom AcExportQualityName = new StringAtom("AcExportQuality");
		/// <summary>
		/// Three transfer-type members, then the bare name.
		/// </summary>
		public static StringAtom AcDataTransferTypeLink = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
		public static StringAtom AcDataTransferTypeExport = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
		public static StringAtom AcDataTransferTypeImport = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
		public static StringAtom AcDataTransferTypeName = new StringAtom("AcDataTransferType");
		public static StringAtom AcDataObjectTypeFunction = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
		public static StringAtom AcDataObjectTypeStoredProcedure = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
		public static StringAtom AcDataObjectTypeServerView = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
		public static StringAtom AcDataObjectTypeReport = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
		public static StringAtom AcDataObjectTypeForm = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
		public static StringAtom AcDataObjectTypeQuery = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
		public static StringAtom AcDataObjectTypeTable = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
		public static StringAtom AcDataObjectTypeActiveDataObject = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
		public static StringAtom AcDataObjectTypeName = new StringAtom("AcDataObjectType");
		public static StringAtom AcCloseSaveNo = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
		public static StringAtom AcCloseSaveYes = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
		public static StringAtom AcCloseSaveWindowNormal = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
		public static StringAtom AcCloseSaveName = new StringAtom("AcCloseSave");
		/// <summary>
		/// The six AccessConstants members have no bare-name atom at the end of their group; that
		/// name is held separately by AccessConstantsSymbol below.
		/// </summary>
		public static StringAtom AccessConstantsDataErrContinue = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
		public static StringAtom AccessConstantsMenuVer70 = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
		public static StringAtom AccessConstantsRecordsMenu = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
		public static StringAtom AccessConstantsSaveRecord = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
		public static StringAtom AccessConstantsEditMenu = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
		public static StringAtom AccessConstantsFormBar = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
		/// <summary>
		/// These atoms are lookup keys rather than enumeration member paths, and two of them are
		/// written in upper case.
		/// </summary>
		public static StringAtom TypeMapsSymbol = new StringAtom("TYPEMAPS");
		public static StringAtom AccessConstantsSymbol = new StringAtom("AccessConstants");
		public static StringAtom ActiveXToIntrinsicSymbol = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptySymbol = new StringAtom("");
	}
}

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// A closure atom: the environment given at construction is handed to the base class, and apply
	/// reads it back through the inherited env when it builds the frame for each call.
	/// </summary>
	[Serializable()]
	public class Access_AcFormView : ClosureAtom
	{
		/// <summary>
		/// Only forwards the environment to the base class; no other state is set up.
		/// </summary>
		public Access_AcFormView(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
			: base(env)
		{
		}

		/// <summary>
		/// Evaluates the mapping for one call. args must be a list of exactly one element, exp is
		/// not read, and globals is forwarded to every nested apply.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Still null when it is passed to CheckArgumentsEmpty, which does not read it; the
			// variable is filled only after the argument check passes.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment environment = null;
			// Example: a one-element list such as (x) yields a frame, while () or (x y) yields the
			// empty stream.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = CheckArgumentsEmpty(args, environment, globals);
			// Compared by reference with the shared empty-stream instance, which is exactly what
			// CheckArgumentsEmpty returns on failure; any argument count other than one ends here
			// with an exception.
			if (bindings == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				throw new System.Exception("Map out the language");
			// The head of the returned bindings is cast to a frame and adjoined onto the captured
			// environment, so every symbol lookup below runs against the extended environment
			// rather than against env directly.
			environment = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead());
			
			// Read from the inside out, the compound holding AcFormViewTypeName is taken from
			// AccessConstantCache, or created and stored there on first use, so both halves share
			// one instance. the_sexecuting builds, from ValuePattern and then from
			// TypeMapsPattern, each paired with the ResultSymbol function, an object whose apply
			// runs on that compound. Each result is consed after its key, ActiveXToIntrinsicName
			// or TypeMapsKeyName, into a two-element list and passed to the VariableSymbol
			// function. Those two results form the list given to the MapVariableSymbol function,
			// and C# evaluates them left to right.
			return environment.lookupVariable(LookupSymbols.MapVariableSymbol).apply(environment.lookupVariable(LookupSymbols.VariableSymbol).apply(AccessConstantCache.ActiveXToIntrinsicName.crossCons(MUtils.the_sexecuting(LookupSymbols.ValuePattern, environment.lookupVariable(LookupSymbols.ResultSymbol)).apply((AccessConstantCache.AcFormViewCompound != null) ? AccessConstantCache.AcFormViewCompound : AccessConstantCache.AcFormViewCompound = new Compound(AccessConstantCache.AcFormViewTypeName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(environment.lookupVariable(LookupSymbols.VariableSymbol).apply(AccessConstantCache.TypeMapsKeyName.crossCons(MUtils.the_sexecuting(LookupSymbols.TypeMapsPattern, environment.lookupVariable(LookupSymbols.ResultSymbol)).apply((AccessConstantCache.AcFormViewCompound != null) ? AccessConstantCache.AcFormViewCompound : AccessConstantCache.AcFormViewCompound = new Compound(AccessConstantCache.AcFormViewTypeName, Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}

		/// <summary>
		/// Succeeds only when exp holds exactly one element, that is, when it is non-nil and has a
		/// nil tail; the env parameter is not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckArgumentsEmpty(Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// On success the frame returned is PairFrame.nil, so this method binds none of the
			// names in exp.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = PairFrame.nil;
			// Both tests are needed: exp being nil means zero arguments, and a non-nil cdr means
			// two or more.
			if (exp != Compound.nil && exp.cdr == Compound.nil)
				return frame;
			// Returned for zero or several arguments; apply tests for this exact instance.
			return KStream.theEmptyStream;
		}
	}
}
