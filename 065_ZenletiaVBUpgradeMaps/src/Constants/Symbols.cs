/*
 * Holds the constants shared by the map closures. Symbol atoms serve as keys for environment
 * lookups and bindings, and string atoms are placed into the lists those closures pass to map
 * functions. All members are public static fields set by their initializers, so every closure sees
 * the same atom instances. MapLiterals also has a compound slot that Access_AcDataTransferType
 * fills on first use and reuses afterward.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;

namespace Zenletia.VBUpgrade.Maps.Constants
{
    /// <summary>
    /// Each string given to SymbolTable.getSymbol must match the name under which its value is
    /// bound, because the apply methods pass these atoms to lookupVariable and Binding.
    /// </summary>
    [Serializable()]
    public class SymbolNames
    {
        public SymbolNames(){   }
        /// <summary>
        /// The AcExport, AcImport and AcLink closures apply this function to a two-element list of
        /// the bound expression and a full member name string.
        /// </summary>
        public static SymbolAtom StandardMap = SymbolTable.getSymbol("standard-map");
        /// <summary>
        /// BindSingleArgument binds the incoming argument under this symbol and apply reads it
        /// back, so both steps must use this same field.
        /// </summary>
        public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("--expr");
        public static SymbolAtom ConstructorSymbol = SymbolTable.getSymbol("sc+constructor");
        /// <summary>
        /// Access_AcDataTransferType passes this value to MUtils.the_sexecuting, together with
        /// ClassRefStrSymbol or ConstructorSymbol, to get the function it applies.
        /// </summary>
        public static SymbolAtom HelpersSymbol = SymbolTable.getSymbol("*helpers*");
        public static SymbolAtom ClassRefStrSymbol = SymbolTable.getSymbol("sc+class-ref-str");
        /// <summary>
        /// epair is applied once per key string, and extend is then applied to the list of both
        /// results.
        /// </summary>
        public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
        public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }

    [Serializable()]
    public class MapLiterals
    {
        public MapLiterals(){   }
        /// <summary>
        /// Null until the first Access_AcDataTransferType.apply builds the one-element compound
        /// ("AcDataTransferType") and stores it here. Both helper calls and every later call reuse
        /// that instance, so any change to it is seen by all of them.
        /// </summary>
        public static Compound CachedTypeCompound = null;
        public static Compound CachedCompoundB = null;
        public static Compound CachedCompoundC = null;
        public static Compound CachedCompoundD = null;
        /// <summary>
        /// Each of these three full member names is the second list element that the matching
        /// closure passes to standard-map, for example AcExportString in
        /// Access_AcDataTransferType_acExport.
        /// </summary>
        public static StringAtom AcLinkString = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcLink");
        public static StringAtom AcExportString = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcExport");
        public static StringAtom AcImportString = new StringAtom("UpgradeHelpers.DB.Access.Enumerations.AcDataTransferType.AcImport");
        public static StringAtom AcDataTransferTypeString = new StringAtom("AcDataTransferType");
        public static StringAtom AcDataFunctionString = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataFunction");
        public static StringAtom AcDataStoredProcedureString = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataStoredProcedure");
        public static StringAtom AcDataServerViewString = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataServerView");
        public static StringAtom AcDataReportString = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataReport");
        public static StringAtom AcDataFormString = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataForm");
        public static StringAtom AcDataQueryString = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataQuery");
        public static StringAtom AcDataTableString = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcDataTable");
        public static StringAtom AcActiveDataObjectString = new StringAtom("UpgradeHelpers.Gui.AcDataObjectType.AcActiveDataObject");
        public static StringAtom AcDataObjectTypeString = new StringAtom("AcDataObjectType");
        public static StringAtom AcSaveNoString = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveNo");
        public static StringAtom AcSaveYesString = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcSaveYes");
        public static StringAtom AcWindowNormalString = new StringAtom("UpgradeHelpers.Gui.AcCloseSave.AcWindowNormal");
        public static StringAtom AcCloseSaveString = new StringAtom("AcCloseSave");
        public static StringAtom AcDataErrContinueString = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcDataErrContinue");
        public static StringAtom AcMenuVer70String = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcMenuVer70");
        public static StringAtom AcRecordsMenuString = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcRecordsMenu");
        public static StringAtom AcSaveRecordString = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcSaveRecord");
        public static StringAtom AcEditMenuString = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcEditMenu");
        public static StringAtom AcFormBarString = new StringAtom("UpgradeHelpers.Gui.AccessConstants.AcFormBar");
        /// <summary>
        /// TypeMapsString and ActiveXToIntrinsicString are the first elements of the two lists
        /// Access_AcDataTransferType passes to epair, and each is followed by one helper result.
        /// </summary>
        public static StringAtom TypeMapsString = new StringAtom("TYPEMAPS");
        public static StringAtom AccessConstantsString = new StringAtom("AccessConstants");
        public static StringAtom ActiveXToIntrinsicString = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom PlaceholderString = new StringAtom("");
    }
}
