/*
 * Declares shared S-expression constants for the grid type upgrade maps. There are twenty-seven
 * static Compound slots, plus string atoms for method and property names, fully qualified grid and
 * collection type names, enumeration values and upper-case keywords. The string atoms are created
 * when the class is initialized, while the Compound slots start out null and hold whatever is
 * later stored in them. Every field is public and static and none is readonly, so all code in the
 * process reads and writes the same instances. The empty constructor gives instances no state of
 * their own.
 */
using System ;
using System . Collections ;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms ;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds ;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_JTTTuzmfTfut_drarovel
{
    [Serializable]
    public class GridTypeConstants
    {
        public GridTypeConstants()
        {
        }
        /// <summary>
        /// These slots start null and nothing in this class assigns them, so a reader that skips a
        /// null check gets a null reference. SSDataWidgets_B___Library__.apply shows the
        /// check-then-build pattern for a cached Compound of this kind.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern01;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern02;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern03;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern04;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern05;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern06;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern07;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern08;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern09;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern10;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern11;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern12;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern13;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern14;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern15;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern16;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern17;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern18;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern19;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern20;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern21;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern22;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern23;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern24;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern25;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern26;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedPattern27;
        /// <summary>
        /// Bare method names such as Clear, Add, Remove and Insert are kept here without
        /// qualification, unlike the type names that sit among them.
        /// </summary>
        public static StringAtom ClearMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Clear");
        public static StringAtom AddMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
        /// <summary>
        /// A fully qualified type name, including its namespace.
        /// </summary>
        public static StringAtom AppearancesCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.AppearancesCollection");
        public static StringAtom RemoveAllMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAll");
        public static StringAtom RemoveMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
        public static StringAtom HeadStyleSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadStyleSet");
        public static StringAtom InsertMethodName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Insert");
        public static StringAtom ValueListTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.ValueList");
        /// <summary>
        /// The unqualified form of the type name held by ValueListTypeName just above.
        /// </summary>
        public static StringAtom ValueListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueList");
        public static StringAtom ColumnsCollectionTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.ColumnsCollection");
        public static StringAtom ValuePropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
        /// <summary>
        /// SelStart and SelLength are paired property names, kept as two separate atoms.
        /// </summary>
        public static StringAtom SelStartName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");
        public static StringAtom SelLengthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");
        public static StringAtom UltraGridCellTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.UltraGridCell");
        /// <summary>
        /// Three values of the column swapping setting, each written with its full enumeration
        /// path. AllowColSwappingPropertyName further down holds that path on its own.
        /// </summary>
        public static StringAtom ColSwapWithinGroupValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.WithinGroup");
        public static StringAtom ColSwapNotAllowedValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.NotAllowed");
        public static StringAtom ColSwapDefaultValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping.Default");
        /// <summary>
        /// The upper-case keywords TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are spread among
        /// the other entries. Their order does not matter, because every initializer is a
        /// standalone constructor call.
        /// </summary>
        public static StringAtom TypeMapsKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The name keeps its leading underscore and _Intrinsic suffix exactly as written, so code
        /// matching on this text must use the same form.
        /// </summary>
        public static StringAtom VbControlExtenderIntrinsicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom InheritanceKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        public static StringAtom AllowColSwappingPropertyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Infragistics.Win.UltraWinGrid.AllowColSwapping");
        /// <summary>
        /// The library closure builds its argument list from fields with these same names in
        /// GridUpgradeMaps.LibraryConstants, not from this class, so editing these two fields does
        /// not change that list.
        /// </summary>
        public static StringAtom ActiveXToIntrinsicKeyword = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Like the other atoms, this is created once at class initialization and shared by every
        /// reader until someone assigns a new atom.
        /// </summary>
        public static StringAtom SpareStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
