/*
 * Holds static lookup data for shared-property mapping code. SymbolCache gets evaluator symbols by
 * spelling, and SharedPropertyConstants holds 22 list slots plus string atoms naming
 * System.EnterpriseServices types, members and modes. Every member is static, so all callers share
 * the values, which are set when each class is first used; the two constructors make instances
 * that carry no state of their own.
 */
namespace Zenletia.VBUpgrade.Maps.SharedPropertyMaps
{ using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    [Serializable()] 
    public class SymbolCache 
    { 
        public SymbolCache() 
        { 
        } 


        /// <summary>
        /// Static initializers run once per type, so each SymbolTable.getSymbol call happens when
        /// SymbolCache is first touched; the quoted string is the symbol's spelling, and the field
        /// name is only a C# handle for it.
        /// </summary>
        public static SymbolAtom LogFunNotSupportedSymbol = SymbolTable.getSymbol("log-fun-not-supported-in-wfc-func");
        public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
        /// <summary>
        /// These spellings keep their leading ':' or '&amp;' as part of the string, so they differ
        /// from the same words spelled without it.
        /// </summary>
        public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
        public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom TypeMarkerSymbol = SymbolTable.getSymbol("&type");
        public static SymbolAtom EPairSymbol = SymbolTable.getSymbol("epair");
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
        /// <summary>
        /// The spelling must match the evaluator's name character for character, asterisks
        /// included; any change asks SymbolTable for a different string.
        /// </summary>
        public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");

    } 


    [Serializable()] 
    public class SharedPropertyConstants 
    { 
        public SharedPropertyConstants() 
        { 
        } 


        /// <summary>
        /// All 22 slots start null and change only when some code assigns them, so a reader has to
        /// allow for null, and once a list is assigned every reader shares it.
        /// </summary>
        public static Compound CachedCompound01 = null;
        public static Compound CachedCompound02 = null;
        public static Compound CachedCompound03 = null;
        public static Compound CachedCompound04 = null;
        public static Compound CachedCompound05 = null;
        public static Compound CachedCompound06 = null;
        public static Compound CachedCompound07 = null;
        public static Compound CachedCompound08 = null;
        public static Compound CachedCompound09 = null;
        public static Compound CachedCompound10 = null;
        public static Compound CachedCompound11 = null;
        public static Compound CachedCompound12 = null;
        public static Compound CachedCompound13 = null;
        public static Compound CachedCompound14 = null;
        public static Compound CachedCompound15 = null;
        public static Compound CachedCompound16 = null;
        public static Compound CachedCompound17 = null;
        public static Compound CachedCompound18 = null;
        public static Compound CachedCompound19 = null;
        public static Compound CachedCompound20 = null;
        public static Compound CachedCompound21 = null;
        public static Compound CachedCompound22 = null;
        /// <summary>
        /// From here down, each atom is built once at type initialization; a name such as
        /// GetOriginalCreatorName is followed by a fully qualified System.EnterpriseServices path,
        /// here the OriginalCaller.AccountName property.
        /// </summary>
        public static StringAtom OriginalCreatorNameMethod = new StringAtom("GetOriginalCreatorName");
        public static StringAtom OriginalCallerAccountNamePath = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.OriginalCaller.AccountName");
        public static StringAtom DirectCreatorNameMethod = new StringAtom("GetDirectCreatorName");
        public static StringAtom DirectCallerAccountNamePath = new StringAtom("System.EnterpriseServices.SecurityCallContext.CurrentCall.DirectCaller.AccountName");
        /// <summary>
        /// The security call context's type name and its accessor name are kept as separate atoms.
        /// </summary>
        public static StringAtom SecurityCallContextType = new StringAtom("System.EnterpriseServices.SecurityCallContext");
        public static StringAtom GetSecurityCallContextMethod = new StringAtom("GetSecurityCallContext");
        public static StringAtom ReleaseModesName = new StringAtom("ReleaseModes");
        public static StringAtom LockModesName = new StringAtom("LockModes");
        public static StringAtom CreatePropertyGroupMethod = new StringAtom("CreatePropertyGroup");
        /// <summary>
        /// Each enum's member paths come before the enum's type path: Standard and Process precede
        /// PropertyReleaseMode, and SetGet and Method precede PropertyLockMode.
        /// </summary>
        public static StringAtom StandardReleaseModePath = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Standard");
        public static StringAtom ProcessReleaseModePath = new StringAtom("System.EnterpriseServices.PropertyReleaseMode.Process");
        public static StringAtom PropertyReleaseModeType = new StringAtom("System.EnterpriseServices.PropertyReleaseMode");
        public static StringAtom SetGetLockModePath = new StringAtom("System.EnterpriseServices.PropertyLockMode.SetGet");
        public static StringAtom MethodLockModePath = new StringAtom("System.EnterpriseServices.PropertyLockMode.Method");
        public static StringAtom PropertyLockModeType = new StringAtom("System.EnterpriseServices.PropertyLockMode");
        /// <summary>
        /// The fields are not readonly, so an assignment anywhere replaces an atom for all later
        /// readers.
        /// </summary>
        public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
        public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
        public static StringAtom SharedPropertyGroupManagerType = new StringAtom("System.EnterpriseServices.SharedPropertyGroupManager");
        public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom PlaceholderAtom = new StringAtom("");

    } 
} 
