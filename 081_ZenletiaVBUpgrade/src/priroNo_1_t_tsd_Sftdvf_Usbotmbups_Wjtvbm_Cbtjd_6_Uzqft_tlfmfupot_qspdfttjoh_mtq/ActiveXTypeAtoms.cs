/*
 * Holds a fixed set of parser atoms as shared static fields: string atoms for ASP and WebClass
 * type, member and key names, integer atoms for small numbers, character atoms, and several
 * Compound fields left null. The static field initializers build each atom once, in declaration
 * order, the first time the class is touched. After that every reader gets the same instance
 * rather than a new atom per use. The class has no methods, so callers read the fields directly.
 * None of the fields is readonly, so an assignment anywhere replaces the value for every later
 * reader in the process.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh_mtq
{
using System;
using System.IO;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Serializable only covers instance state, and this class has none, so a serialized instance
    /// carries none of the static atoms and deserializes to the same empty object.
    /// </summary>
    [Serializable()]
    public class ActiveXTypeAtoms
    {
        /// <summary>
        /// The constructor does nothing; the fields are reachable without an instance, and every
        /// instance shares the one set of static atoms.
        /// </summary>
        public ActiveXTypeAtoms()
        {
        }

        public static StringAtom RemoveAllName = new StringAtom("RemoveAll");
        public static StringAtom ValueName = new StringAtom("Value");
        /// <summary>
        /// This and the other Compound fields start as null and nothing in this class assigns them,
        /// so a read before some other code sets one yields null.
        /// </summary>
        public static Compound ReservedCompound1 = null;
        public static Compound ReservedCompound2 = null;
        public static StringAtom RemoveName = new StringAtom("Remove");
        /// <summary>
        /// Dotted names like this one are the library name, a ".", then the type name, the same
        /// text as AspTypeLibraryName followed by DotSeparator and the type.
        /// </summary>
        public static StringAtom VariantDictionaryTypeName = new StringAtom("ASPTypeLibrary.IVariantDictionary");
        public static StringAtom SourceName = new StringAtom("Source");
        public static StringAtom NumberName = new StringAtom("Number");
        public static StringAtom LineName = new StringAtom("Line");
        public static StringAtom FileName = new StringAtom("File");
        public static StringAtom DescriptionName = new StringAtom("Description");
        public static StringAtom ColumnName = new StringAtom("Column");
        public static StringAtom CategoryName = new StringAtom("Category");
        public static StringAtom AspDescriptionName = new StringAtom("ASPDescription");
        public static StringAtom AspCodeName = new StringAtom("ASPCode");
        public static StringAtom AspErrorTypeName = new StringAtom("ASPTypeLibrary.ASPError");
        public static StringAtom ActiveXControlsKey = new StringAtom("ActiveXControls");
        public static StringAtom JavaAppletsKey = new StringAtom("JavaApplets");
        public static StringAtom VbScriptKey = new StringAtom("VBScript");
        public static StringAtom BackgroundSoundsKey = new StringAtom("BackgroundSounds");
        public static StringAtom CookiesKey = new StringAtom("Cookies");
        public static StringAtom TablesKey = new StringAtom("Tables");
        public static StringAtom FramesKey = new StringAtom("Frames");
        public static StringAtom VersionName = new StringAtom("Version");
        public static StringAtom BrowserName = new StringAtom("Browser");
        public static Compound ReservedCompound3 = null;
        public static StringAtom MajorVersionName = new StringAtom("MajorVer");
        public static StringAtom MinorVersionName = new StringAtom("MinorVer");
        public static StringAtom JavaScriptKey = new StringAtom("JavaScript");
        public static StringAtom BrowserTypeTypeName = new StringAtom("ASPTypeLibrary.BrowserType");
        public static StringAtom BrowserTypeName = new StringAtom("BrowserType");
        public static StringAtom WebClassDesignTypeName = new StringAtom("WebClassLibrary.WebClassDesign");
        public static StringAtom WebClassTypeName = new StringAtom("WebClassLibrary.WebClass");
        public static StringAtom DesignWebClassInterfaceName = new StringAtom("WebClassLibrary._IDesignWebClass");
        public static StringAtom WebClassInterfaceName = new StringAtom("WebClassLibrary._IWebClass");
        public static StringAtom TransferName = new StringAtom("Transfer");
        public static Compound ReservedCompound4 = null;
        public static StringAtom GetLastErrorName = new StringAtom("GetLastError");
        public static Compound ReservedCompound5 = null;
        public static StringAtom AspErrorName = new StringAtom("ASPError");
        /// <summary>
        /// Unlike the capitalized member names around it this text is lowercase "path", so a
        /// case-sensitive comparison with "Path" would not match it.
        /// </summary>
        public static StringAtom PathName = new StringAtom("path");
        public static StringAtom ExecuteName = new StringAtom("Execute");
        public static StringAtom ServerTypeName = new StringAtom("ASPTypeLibrary.Server");
        public static StringAtom CodePageName = new StringAtom("CodePage");
        public static StringAtom LcidName = new StringAtom("LCID");
        public static StringAtom SessionTypeName = new StringAtom("ASPTypeLibrary.Session");
        public static StringAtom ResponseTypeName = new StringAtom("ASPTypeLibrary.Response");
        public static StringAtom VarName = new StringAtom("Var");
        public static StringAtom ItemName = new StringAtom("Item");
        public static StringAtom RequestDictionaryTypeName = new StringAtom("ASPTypeLibrary.IRequestDictionary");
        public static StringAtom TerminateName = new StringAtom("Terminate");
        public static StringAtom InitializeName = new StringAtom("Initialize");
        public static StringAtom WebClassEventsTypeName = new StringAtom("WebClassLibrary.DWebClassEvents");
        /// <summary>
        /// The message ends in a colon and a space, so text appended directly after it reads as one
        /// line.
        /// </summary>
        public static StringAtom ProcessTypesErrorMessage = new StringAtom("Error in process-types preprocessing activex module: ");
        /// <summary>
        /// The integer atoms cover 0 through 6 and 8, declared out of numeric order; there is no
        /// atom for 7 here.
        /// </summary>
        public static IntegerAtom IntegerThree = new IntegerAtom(3);
        public static IntegerAtom IntegerFive = new IntegerAtom(5);
        public static IntegerAtom IntegerSix = new IntegerAtom(6);
        public static StringAtom AspTypeLibraryName = new StringAtom("ASPTypeLibrary");
        public static StringAtom ComSvcsLibName = new StringAtom("COMSVCSLib");
        public static IntegerAtom IntegerOne = new IntegerAtom(1);
        public static IntegerAtom IntegerFour = new IntegerAtom(4);
        public static IntegerAtom IntegerEight = new IntegerAtom(8);
        public static IntegerAtom IntegerZero = new IntegerAtom(0);
        public static IntegerAtom IntegerTwo = new IntegerAtom(2);
        /// <summary>
        /// Lowercase "vb" here and uppercase "VB" in VbKey are separate atoms with different text.
        /// </summary>
        public static StringAtom VbLanguageKey = new StringAtom("vb");
        /// <summary>
        /// The skeleton keys run from 9 down to 1, each written as "VBSkeletonN:VBSkeleton": the
        /// numbered name, a colon, then the shared base name. VbKey sits between the 2 and 1
        /// entries but does not follow that pattern.
        /// </summary>
        public static StringAtom VbSkeleton9Key = new StringAtom("VBSkeleton9:VBSkeleton");
        public static StringAtom VbSkeleton8Key = new StringAtom("VBSkeleton8:VBSkeleton");
        public static StringAtom VbSkeleton7Key = new StringAtom("VBSkeleton7:VBSkeleton");
        public static StringAtom VbSkeleton6Key = new StringAtom("VBSkeleton6:VBSkeleton");
        public static StringAtom VbSkeleton5Key = new StringAtom("VBSkeleton5:VBSkeleton");
        public static StringAtom VbSkeleton4Key = new StringAtom("VBSkeleton4:VBSkeleton");
        public static StringAtom VbSkeleton3Key = new StringAtom("VBSkeleton3:VBSkeleton");
        public static StringAtom VbSkeleton2Key = new StringAtom("VBSkeleton2:VBSkeleton");
        public static StringAtom VbKey = new StringAtom("VB");
        public static StringAtom VbSkeleton1Key = new StringAtom("VBSkeleton1:VBSkeleton");
        public static StringAtom MainName = new StringAtom("Main");
        /// <summary>
        /// Both renamed names are the plain name with "_Renamed" appended, for example "Main" plus
        /// "_Renamed" gives "Main_Renamed".
        /// </summary>
        public static StringAtom MainRenamedName = new StringAtom("Main_Renamed");
        public static StringAtom WebClassRenamedName = new StringAtom("WebClass_Renamed");
        public static StringAtom NameInUrlKey = new StringAtom("NameInURL");
        public static StringAtom WebClassKey = new StringAtom("WebClass");
        public static StringAtom GetKey = new StringAtom("Get");
        public static StringAtom SetKey = new StringAtom("Set");
        public static StringAtom SubKey = new StringAtom("Sub");
        public static Compound ReservedCompound6 = null;
        /// <summary>
        /// These single characters are CharacterAtom values holding a char, not one-letter
        /// StringAtoms, so they are a different atom type from the strings above.
        /// </summary>
        public static CharacterAtom SCharacter = new CharacterAtom('S');
        public static CharacterAtom GCharacter = new CharacterAtom('G');
        public static CharacterAtom LowerECharacter = new CharacterAtom('e');
        public static CharacterAtom LowerTCharacter = new CharacterAtom('t');
        public static Compound ReservedCompound7 = null;
        /// <summary>
        /// This key and GlobalClassKey begin with "~", a prefix no other key in this class uses.
        /// </summary>
        public static StringAtom EventsKey = new StringAtom("~events");
        /// <summary>
        /// Each of these two names begins with an underscore, the form of a suffix rather than a
        /// standalone name.
        /// </summary>
        public static StringAtom RenamedEnumName = new StringAtom("_RenamedEnum");
        public static StringAtom RenamedTypeName = new StringAtom("_RenamedType");
        public static Compound ReservedCompound8 = null;
        public static StringAtom GlobalClassKey = new StringAtom("~global-class");
        /// <summary>
        /// LibraryKeyword and UserKeyword are all uppercase, unlike the mixed-case names elsewhere
        /// in the class.
        /// </summary>
        public static StringAtom LibraryKeyword = new StringAtom("LIBRARY");
        public static StringAtom UserKeyword = new StringAtom("USER");
        public static StringAtom DotSeparator = new StringAtom(".");
        /// <summary>
        /// The flag text ends in "!" and uses lowercase words joined by a hyphen.
        /// </summary>
        public static StringAtom MatchCaseFlag = new StringAtom("match-case!");
        /// <summary>
        /// The semicolon and space are CharacterAtom values, while DotSeparator is a one-character
        /// StringAtom, so the separators here are not all the same atom type.
        /// </summary>
        public static CharacterAtom SemicolonCharacter = new CharacterAtom(';');
        public static CharacterAtom SpaceCharacter = new CharacterAtom(' ');
        public static Compound ReservedCompound9 = null;
        /// <summary>
        /// Static initializers run in textual order, so this is the last field set, after every
        /// atom above it.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
    }
}
