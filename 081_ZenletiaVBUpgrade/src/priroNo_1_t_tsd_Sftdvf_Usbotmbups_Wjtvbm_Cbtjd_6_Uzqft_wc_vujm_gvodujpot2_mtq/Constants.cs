#pragma warning disable 1591,105
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq {


[System.Serializable]
public partial class Constants {
    /// <summary>
    /// The constructor does nothing, and every field is static, so an instance carries no state;
    /// static fields are also not part of serialized data despite the Serializable attribute.
    /// </summary>
    public Constants() { 
    } 


    /// <summary>
    /// Each atom is created once when the class is first used and is shared by reference. Because
    /// the fields are not readonly, reassigning one replaces it for every caller.
    /// </summary>
    public static StringAtom VbaConstants = new StringAtom("VBA.Constants");
    public static StringAtom VbaCompareMethod = new StringAtom("VBA.VbCompareMethod");
    public static StringAtom CompareMethod = new StringAtom("CompareMethod");
    public static StringAtom VbaFirstWeekOfYear = new StringAtom("VBA.VbFirstWeekOfYear");
    public static StringAtom FirstWeekOfYear = new StringAtom("FirstWeekOfYear");
    public static StringAtom VbaDayOfWeek = new StringAtom("VBA.VbDayOfWeek");
    public static StringAtom FirstDayOfWeekType = new StringAtom("Microsoft.VisualBasic.FirstDayOfWeek");
    public static StringAtom CTypeAtom = new StringAtom("CType");
    public static StringAtom VbScreen = new StringAtom("VB.Screen");
    /// <summary>
    /// The whole dotted member path is held as one atom's text rather than as separate parts.
    /// </summary>
    public static StringAtom ScreenBoundsHeight = new StringAtom("System.Windows.Forms.Screen.PrimaryScreen.Bounds.Height");
    public static StringAtom ScreenBoundsWidth = new StringAtom("System.Windows.Forms.Screen.PrimaryScreen.Bounds.Width");
    public static StringAtom WidthAtom = new StringAtom("Width");
    public static StringAtom HeightAtom = new StringAtom("Height");
    public static StringAtom TopAtom = new StringAtom("Top");
    public static StringAtom LeftAtom = new StringAtom("Left");
    /// <summary>
    /// Atom text is not limited to identifiers; this one holds a full sentence.
    /// </summary>
    public static StringAtom UnusedParameterNote = new StringAtom("Note: this parameter is not being used at all by the function body");
    public static StringAtom DimAtom = new StringAtom("dim");
    public static StringAtom FormAtom = new StringAtom("Form");
    public static StringAtom MdiFormAtom = new StringAtom("MDIForm");
    public static StringAtom ComModuleMethods = new StringAtom("Module methods of COM objects");
    public static StringAtom EnumAtom = new StringAtom("enum");
    public static StringAtom AxPrefix = new StringAtom("Ax");
    public static StringAtom DefaultAtom = new StringAtom("default");
    public static StringAtom XAtom = new StringAtom("X");
    public static StringAtom OleColor = new StringAtom("OLE_COLOR");
    public static StringAtom ConvertToUInt32 = new StringAtom("System.Convert.ToUInt32");
    public static StringAtom IdNotResolved = new StringAtom("id-not-resolved");
    /// <summary>
    /// The prefixes keep their trailing underscore, and the keyword atoms below exist in both
    /// capitalised and lower-case spellings as distinct instances.
    /// </summary>
    public static StringAtom LetPrefix = new StringAtom("let_");
    public static StringAtom SetPrefix = new StringAtom("set_");
    public static StringAtom GetOcx = new StringAtom("GetOcx");
    public static StringAtom SetKeyword = new StringAtom("Set");
    public static StringAtom LetKeyword = new StringAtom("Let");
    public static StringAtom Tilde = new StringAtom("~");
    public static StringAtom Dot = new StringAtom(".");
    public static StringAtom SetLower = new StringAtom("set");
    public static StringAtom LetLower = new StringAtom("let");
    public static StringAtom MatchCase = new StringAtom("match-case!");
    public static StringAtom EmptyAtom = new StringAtom("");
    /// <summary>
    /// Each Compound field starts as null, so code that reads one before it is assigned gets null
    /// and must check for it.
    /// </summary>
    public static Compound CompareMethodCompound = null;
    public static Compound FirstWeekOfYearCompound = null;
    public static Compound DayOfWeekCompound = null;
    public static Compound FirstDayOfWeekCompound = null;
    public static Compound ScreenHeightCompound = null;
    public static Compound ScreenWidthCompound = null;
    public static Compound DimFormCompound = null;
    public static Compound DimMdiFormCompound = null;
    public static Compound EmptyCompound = null;
    public static Compound AxDefaultCompound = null;
    public static Compound XOleColorCompound = null;
    public static Compound UnresolvedConvertCompound = null;
    public static Compound UnresolvedOleColorCompound = null;
    public static Compound ComModuleGetOcxCompound = null;
}
}
