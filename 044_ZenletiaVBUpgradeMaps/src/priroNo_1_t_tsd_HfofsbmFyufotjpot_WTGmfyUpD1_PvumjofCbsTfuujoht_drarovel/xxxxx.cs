/*
 * Keeps a fixed table of string atoms, each naming a .NET enum type or one of its members, mostly
 * from the C1.Win.C1FlexGrid namespace plus System.Windows.Forms.ScrollBars and
 * System.Drawing.StringTrimming. A few keyword atoms without dots, such as TYPEMAPS, INHERITANCE
 * and ACTIVEXTOINTRINSIC, sit among them, and a block of compound s-expression slots comes first.
 * Every member is a public static field, so all readers share one copy per application domain, and
 * no data passes through methods. The string atoms are built by their field initializers when the
 * type initializes. The compound slots start null, and nothing in this class fills them.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_PvumjofCbsTfuujoht_drarovel {
  /// <summary>
  /// Marked serializable, but every field is static, so serializing an instance records no field
  /// values. The atoms come back in another process only through that process's own type
  /// initialization, not through deserialization. The class is not static and gets the implicit
  /// public parameterless constructor, so instances can be created, but each one sees the same
  /// shared static fields and carries no state of its own.
  /// </summary>
  [System.Serializable()]
	public class xxxxx
	{
        /// <summary>
        /// The compound slots run from here down to the last null field before the first string
        /// atom. Each is typed with the parser's Compound class and initialized to null, and this
        /// class writes no other value into any of them. They are public, static and not readonly,
        /// so any code can assign one, and every other reader in the same application domain then
        /// sees that assignment. A reader that runs before any assignment gets null and has to
        /// check for it before dereferencing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1286 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11279 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1274 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11269 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1264 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11259 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1254 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1248 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1246 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1244 = null;
        /// <summary>
        /// The order of these null declarations has no observable effect, because a null
        /// initializer allocates nothing and calls nothing. The string atoms further down are
        /// different: their constructors run one by one, in textual order.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11205 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1200 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11195 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1190 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11185 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1180 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1174 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1172 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1170 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11131 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1126 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11111 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1106 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1096 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11091 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1086 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1080 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1078 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11037 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1032 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1022 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1012 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11007 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1002 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1997 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m992 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1987 = null;
        /// <summary>
        /// Writing a reference field is atomic in the CLI, so a thread reading one of these slots
        /// sees either null or a whole Compound reference, never a partial value. No lock or memory
        /// barrier guards the slots here, so the class does not set the order in which writes on
        /// one thread become visible on another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1981 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1979 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1977 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m938 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1933 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1923 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1917 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1915 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1913 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m870 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1865 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1863 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1861 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m820 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m812 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1807 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1801 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m758 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1745 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1743 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m704 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1699 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1691 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1689 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m650 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1645 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m640 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m634 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m632 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m630 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1591 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m586 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1581 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m568 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1527 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m522 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1517 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m512 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m506 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m504 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m502 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1463 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m458 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1453 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m448 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m440 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m430 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m424 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m420 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1381 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m376 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1371 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1361 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m322 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1317 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1307 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1297 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1287 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m248 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1243 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m238 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m230 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m228 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m178 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m176 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1135 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m130 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1125 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1119 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1115 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m76 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z171 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m66 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z161 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m56 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m50 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;
        /// <summary>
        /// Last compound slot. The field that follows starts the string atoms, and each of their
        /// initializers allocates a new object when the type initializes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// First string atom. Each initializer here and below calls the StringAtom constructor
        /// once, in textual order, when the type initializes. No static constructor is declared, so
        /// the runtime may run these initializers at any point before the first static field
        /// access. If any constructor call throws, type initialization fails with a
        /// TypeInitializationException, and every later use of this class in that application
        /// domain fails as well. Unlike the qualified names that follow, this first text has no
        /// namespace dots.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexOutlineBarSymbolsLeaf");
        /// <summary>
        /// The TreeStyleFlags member atoms start here. Each text is the group's type-name text,
        /// then a dot, then a member name. For example, C1.Win.C1FlexGrid.TreeStyleFlags plus
        /// .Simple gives exactly the text of the atom two lines down. This group has six member
        /// atoms: Symbols, Simple, None, CompleteLeaf, Complete and SimpleLeaf, listed in no
        /// alphabetical order. The bare type-name atom closes the group after them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Symbols");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Simple");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1268 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11263 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Complete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf");
        /// <summary>
        /// Bare type name for the TreeStyleFlags group. Every member atom above starts with this
        /// text plus a dot, so a prefix test on that string matches exactly those six atoms. It
        /// does not match the undotted atom at the top, and it matches no atom in any other group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags");
        /// <summary>
        /// The CheckEnum group has six members, TSUnchecked, TSGrayed, TSChecked, None, Checked and
        /// Unchecked, each kept as its own atom. Every text carries the full enum path, so None
        /// here stays distinct from the other None atoms in this class. For example,
        /// C1.Win.C1FlexGrid.CheckEnum.None and C1.Win.C1FlexGrid.AllowMergingEnum.None are
        /// separate texts and separate objects.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSUnchecked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSGrayed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1194 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSChecked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1184 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.Checked");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.Unchecked");
        /// <summary>
        /// Type-name atom for CheckEnum, written after its members. That layout holds for every
        /// group in this class. Only in the AllowResizingEnum group near the end do other atoms sit
        /// between the members and the type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum");
        /// <summary>
        /// The TextAlignEnum group has ten member atoms. Nine of them cover every pairing of Left,
        /// Center or Right with Top, Center or Bottom: LeftTop, CenterTop, RightTop, LeftCenter,
        /// CenterCenter, RightCenter, LeftBottom, CenterBottom and RightBottom. The tenth is
        /// GeneralCenter. GeneralCenter is the only General name here, so any other General variant
        /// of this enum has no atom in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1130 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11125 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.GeneralCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11095 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.RightTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1090 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.CenterTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11085 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum.LeftTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11075 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextAlignEnum");
        /// <summary>
        /// The ImageAlignEnum group repeats the nine position names of TextAlignEnum and adds Tile
        /// and Stretch, eleven member atoms in all. The two groups differ only in the enum segment,
        /// as in C1.Win.C1FlexGrid.TextAlignEnum.LeftTop versus
        /// C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop. A comparison on the last segment alone would
        /// therefore match nine pairs across the two groups, while a comparison on the full text
        /// matches one atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1036 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Tile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11031 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.Stretch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11021 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.RightTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1006 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11001 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.CenterTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m996 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftBottom");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftCenter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m986 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum.LeftTop");
        /// <summary>
        /// Type-name atom for ImageAlignEnum. Like the other type names it is a separate object
        /// from every member atom, even though each member text begins with it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m976 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
        /// <summary>
        /// The AllowFreezingEnum group has four members: Both, Rows, Columns and None.
        /// AllowResizingEnum near the end uses the same four words and adds BothUniform. So
        /// C1.Win.C1FlexGrid.AllowFreezingEnum.Rows and C1.Win.C1FlexGrid.AllowResizingEnum.Rows
        /// are told apart only by their enum segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m932 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1927 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m922 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
        /// <summary>
        /// The TextEffectEnum group has three members: Raised, Inset and Flat. Raised and Inset
        /// also appear under FocusRectEnum further down, each as a separate atom with its own full
        /// text. A search for the text ending in TextEffectEnum.Raised therefore matches one atom,
        /// while a search for the trailing word Raised matches two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1811 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m796 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
        /// <summary>
        /// The KeyActionEnum group has only two member atoms, None and MoveAcross. A full-text
        /// search for any other member name of that enum finds no match among these fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m742 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
        /// <summary>
        /// The SubtotalPositionEnum group has two member atoms, BelowData and AboveData, followed
        /// by their type-name atom. It is one of the two smallest enum groups here, together with
        /// KeyActionEnum.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1703 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m688 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
        /// <summary>
        /// The ShowButtonsEnum group has three members: WithFocus, WhenEditing and Always.
        /// HighLightEnum further down also has WithFocus and Always, so each of those two words
        /// appears in two atoms that differ only in the enum segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m644 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
        /// <summary>
        /// Type-name atom for ShowButtonsEnum. As elsewhere, it contains no trailing dot, so its
        /// text is a proper prefix of each member text above, not equal to any of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
        /// <summary>
        /// The SelectionModeEnum group has four members: ListBox, Default, Row and Column. Row and
        /// Column are singular here, while AllowFreezingEnum and AllowResizingEnum use the plural
        /// Rows and Columns. An exact text match on one form never finds the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
        /// <summary>
        /// The ScrollBars group comes from System.Windows.Forms rather than the C1 namespace, with
        /// members Vertical, None, Horizontal and Both. StringTrimming further down also uses a
        /// framework namespace. A filter on the C1.Win prefix therefore skips both groups, for
        /// example System.Windows.Forms.ScrollBars.Both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
        /// <summary>
        /// The AllowMergingEnum group is the largest of the shorter groups, with seven members:
        /// Spill, RestrictRows, RestrictCols, RestrictAll, None, Free and FixedOnly. RestrictCols
        /// is abbreviated while RestrictRows is not, and the atoms hold those texts exactly as
        /// written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m462 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Spill");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1457 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictRows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictCols");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1447 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.RestrictAll");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1439 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m434 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.Free");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1429 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum.FixedOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1419 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowMergingEnum");
        /// <summary>
        /// The HighLightEnum group has three members: WithFocus, Never and Always. The type segment
        /// is written HighLightEnum with a capital L, and every atom here keeps that casing. An
        /// ordinal, case-sensitive comparison against Highlight with a lower-case l would match
        /// none of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1375 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
        /// <summary>
        /// The FocusRectEnum group has six members: Solid, Raised, None, Light, Inset and Heavy.
        /// Raised and Inset share their last word with TextEffectEnum members above, so only the
        /// enum segment separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
        /// <summary>
        /// The StringTrimming group uses the System.Drawing namespace. It has three member atoms,
        /// None, EllipsisPath and EllipsisCharacter, followed by the type-name atom. Any other
        /// member name of that enum has no atom in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming");
        /// <summary>
        /// BorderStyleEnum is the only group whose namespace goes deeper than C1.Win.C1FlexGrid. A
        /// rule that takes the text between C1.Win.C1FlexGrid. and the last dot would give
        /// Util.BaseControls.BorderStyleEnum for it, not BorderStyleEnum. Its two member atoms are
        /// None and Fixed3D.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
        /// <summary>
        /// The AutoSearchEnum group has three members: None, FromTop and FromCursor. Its type-name
        /// atom comes right after them, and it is the last group laid out without other atoms in
        /// between.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
        /// <summary>
        /// The AllowResizingEnum member atoms are Rows, None, Columns, BothUniform and Both. Their
        /// type-name atom does not follow at once; three keyword atoms sit between, so the type
        /// name for this group is found four fields further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
        /// <summary>
        /// TYPEMAPS is the first of three all-capitals atoms without dots, along with INHERITANCE
        /// and ACTIVEXTOINTRINSIC below. Their texts contain no dot, so a prefix test on any enum
        /// type name plus a dot never matches them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// This text is mixed case with leading and inner underscores and no dots, so it matches
        /// neither the dotted enum pattern nor the all-capitals keyword pattern. It is passed to
        /// StringAtom exactly as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        /// <summary>
        /// The second all-capitals keyword atom. It sits between the mixed-case underscore atom and
        /// the AllowResizingEnum type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        /// <summary>
        /// Type-name atom for AllowResizingEnum. Each of the five member atoms above begins with
        /// this text plus a dot. It is the only type name separated from its members by unrelated
        /// atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
        /// <summary>
        /// The third all-capitals keyword atom. Like TYPEMAPS and INHERITANCE it has no dot, so a
        /// dotted-prefix test never matches it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// Last initializer in textual order, so it runs only after every atom above has been
        /// built. If an earlier constructor throws, type initialization fails before this line is
        /// reached. Like the rest, this field is public, static and not readonly, so any code can
        /// replace it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
