/*
 * Declares a fixed set of shared parser atoms and empty Compound slots as public static fields of
 * a class that has no methods. When the type is initialized, the runtime runs each field
 * initializer once, in declaration order: the Compound fields receive null and each atom field
 * receives a new StringAtom or IntegerAtom built from a literal. Most string atoms carry fully
 * qualified type or enum-member names from Windows Forms, System.Drawing and a grid control
 * library. Within each family, the member texts sit just above the bare enum name. All state is
 * static and shared by every caller in the application domain, and the class needs no call order.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_DmfbsXibuTfuujoht_drarovel {
    using System;

    /// <summary>
    /// Binary-style serializers record instance fields only, and this class declares none, so a
    /// serialized instance carries no data. The static atoms and Compound slots are never written
    /// or restored that way; each process rebuilds them by running the type initializer.
    /// </summary>
    [Serializable()]
    public class xxxxx {
        
        /// <summary>
        /// Every Compound field from here down to z143 is declared with a null initializer, and
        /// this class assigns no other value, so code that reads one must handle null. The fields
        /// are public and not readonly, so any code that can see the type may replace one. The new
        /// value is then seen by every caller in the same application domain.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1936 = null;
        
        /// <summary>
        /// Writing = null on a static reference field stores the same value the runtime would store
        /// by default. Deleting these initializers would therefore not change what any reader sees;
        /// they only make the starting state visible at each declaration.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11931 = null;
        
        /// <summary>
        /// The runtime runs the field initializers of this class once per application domain, and
        /// it ensures they run only once even when several threads reach the type at the same time.
        /// Because the class declares no static constructor, the runtime may run them before the
        /// first field access rather than exactly at it, but never after it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1926 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11921 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11915 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11913 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11859 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11857 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11855 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11807 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1796 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11791 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11789 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1782 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11777 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11771 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11769 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11767 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1710 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11703 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11695 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1690 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11685 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1680 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11675 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1670 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11665 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1660 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11655 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1650 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11645 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1640 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11635 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11629 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11627 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11625 = null;
        
        /// <summary>
        /// The Compound slots are typed as the base Compound class, so a slot can hold any object
        /// of that type or a subtype. A reader that needs a particular shape must check or cast at
        /// the point of use, because the declaration gives no further guarantee.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1586 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1576 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11509 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11507 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11453 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1442 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11437 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1432 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1424 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1422 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11417 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11409 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1404 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1396 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1394 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11387 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11385 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1346 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11341 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11337 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1332 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1326 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1324 = null;
        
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
        
        /// <summary>
        /// Field initializers run in textual order, and every Compound field sits above every atom
        /// field. Suppose one of these initializers were changed to build a Compound from an atom
        /// such as m48. It would read null at that moment, because m48's initializer has not run
        /// yet. Moving such a Compound below the atom it uses keeps the dependency satisfied.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1012 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11007 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1002 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1997 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m992 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1987 = null;
        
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
        
        /// <summary>
        /// Nothing in this class links any Compound slot to any atom field. The slots carry no
        /// initial content, grouping or reference that ties them to the families of texts declared
        /// further down.
        /// </summary>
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
        /// z143 is the last Compound slot, and the atom fields begin on the next declaration. This
        /// boundary keeps each Compound initializer ahead of each atom initializer when the type
        /// initializer runs.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        
        /// <summary>
        /// The first atom family holds four ClearFlags member texts followed by the bare enum name
        /// on m1912. Each member text is the bare text plus a dot and the member word. For example,
        /// the bare text joined with ".Content" gives exactly the text on z11925, so splitting a
        /// member text at its last dot recovers the family text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11935 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ClearFlags.UserData");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1930 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ClearFlags.Style");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11925 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ClearFlags.Content");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1920 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ClearFlags.All");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ClearFlags");
        
        /// <summary>
        /// These three ClearWhereSettings texts have no namespace prefix and no bare family entry
        /// of their own, unlike the dotted families around them. Splitting any of them at the last
        /// dot yields "ClearWhereSettings", which equals no atom text in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1874 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearWhereSettings.flexClearSelection");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1870 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearWhereSettings.flexClearEverywhere");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11865 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearWhereSettings.flexClearScrollable");
        
        /// <summary>
        /// A lone grid type name with no member texts declared beside it. Among the grid-library
        /// texts, it is the only one that is neither a member nor the bare name of a member family.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CellRange");
        
        /// <summary>
        /// SortFlags has six member texts, followed by the bare name on m1766. Ascending and
        /// AsDisplayed begin with the same two letters after the dot. A prefix test on
        /// "...SortFlags.As" therefore accepts both m1788 and m1790, and only an exact comparison
        /// of the whole text tells them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.IgnoreCase");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11795 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.Descending");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.AsDisplayed");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1788 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.Ascending");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.UseColSort");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1766 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SortFlags");
        
        /// <summary>
        /// Fifteen Cursors member texts run from here to m1634, followed on m1624 by the singular
        /// type name System.Windows.Forms.Cursor. That bare text is a character prefix of every
        /// member text, so StartsWith on it succeeds. With a dot appended it fails:
        /// "System.Windows.Forms.Cursor." is not a prefix of "System.Windows.Forms.Cursors.Hand",
        /// because the next character there is "s".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1702 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Hand");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1694 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Help");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11689 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.No");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1684 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.WaitCursor");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11679 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.UpArrow");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1674 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeWE");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11669 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNWSE");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1664 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNS");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11659 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeNESW");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1654 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.SizeAll");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.IBeam");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1644 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Cross");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Arrow");
        
        /// <summary>
        /// This text equals the one on z11709. The two fields hold separate objects made by
        /// separate new expressions, so Object.ReferenceEquals on them returns false. Any
        /// comparison that goes by reference rather than by text treats them as different, and
        /// replacing one field leaves the other as it was.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1634 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursors.Default");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1624 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.Cursor");
        
        /// <summary>
        /// The merge-compare group starts here. It holds three unqualified setting names
        /// (flexMCTrimNoCase, flexMCNoCase and flexMCExact), their bare setting name
        /// MergeCompareSettings, two framework comparer names, two message texts, and the integer
        /// atoms 1 and 0. The setting names carry no dots, so the member-plus-dot rule of the
        /// dotted families does not hold for them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexMCTrimNoCase");
        
        /// <summary>
        /// The message texts on z11579 and z11547 are identical up to the final setting name,
        /// flexMCNoCase versus flexMCExact. Both are complete literals, and the
        /// backslash-apostrophe escape in each stores a plain apostrophe in the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("--------------Rule didn\'t match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCNoCase");
        
        /// <summary>
        /// Two framework type names sit in this group: System.Collections.CaseInsensitiveComparer
        /// here and the interface System.Collections.IComparer on m1506. In the base class library,
        /// the first is a class that implements the second.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.CaseInsensitiveComparer");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1554 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexMCNoCase");
        
        /// <summary>
        /// The only IntegerAtom fields in the class are this one, holding 1, and m1516, holding 0.
        /// Each is built directly from an int literal, not parsed from text, and each is its own
        /// object.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z11553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11547 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("--------------Rule didn\'t match _PRIDALIN_VSFlexGrid.MergeCompareSettings.flexMCExact");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11525 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MergeCompareSettings");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexMCExact");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1506 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Collections.IComparer");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        
        /// <summary>
        /// This run of type texts mixes C# keywords (object, string, short, int) with framework and
        /// Visual Basic spellings (Single, Integer, Double, DateTime, Decimal, Boolean). Both "int"
        /// and "Integer" appear, and every text keeps its exact case. An ordinal lookup of
        /// "integer" or "Int" therefore matches neither; only a case-insensitive comparison finds
        /// "Integer" from "integer".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1452 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("object");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Single");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("short");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11423 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Integer");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Double");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1408 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11403 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1398 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
        
        /// <summary>
        /// typeof is the C# operator and GetType is the Object method, and both yield a
        /// System.Type, whose full name sits on m1384 just below. The three texts are adjacent,
        /// with no other atom between them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11395 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11393 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetType");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");
        
        /// <summary>
        /// The BorderStyleEnum members are split. XpThemes, Light3D and FixedSingle sit here, while
        /// None, Fixed3D and the bare name follow much later on m188, z1183 and z1173. Gathering
        /// this family by position finds only part of it, whereas gathering by the shared dotted
        /// prefix finds all five members.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.XpThemes");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Light3D");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11331 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.FixedSingle");
        
        /// <summary>
        /// flexOutlineBarSymbolsLeaf contains no namespace and no dot, and it sits directly above
        /// the TreeStyleFlags family. Splitting it at a last dot gives no family text, because
        /// there is no dot to split at.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("flexOutlineBarSymbolsLeaf");
        
        /// <summary>
        /// TreeStyleFlags has six member texts from here down to z11253, followed by the bare name
        /// on z11243. "...TreeStyleFlags.Simple" is a prefix of "...TreeStyleFlags.SimpleLeaf", and
        /// "...Complete" is a prefix of "...CompleteLeaf". A StartsWith test on the shorter text of
        /// either pair therefore also accepts the longer one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Symbols");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Simple");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1268 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11263 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.CompleteLeaf");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1258 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.Complete");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11253 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags.SimpleLeaf");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11243 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TreeStyleFlags");
        
        /// <summary>
        /// CheckEnum has six member texts, followed by the bare name on z11169. Under ordinal
        /// comparison, EndsWith("Checked") accepts the texts on m1184 and m1194 (Checked and
        /// TSChecked). It rejects Unchecked and TSUnchecked, whose ending is lower-case "checked".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSUnchecked");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSGrayed");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1194 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.TSChecked");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1184 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.Checked");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum.Unchecked");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.CheckEnum");
        
        /// <summary>
        /// TextAlignEnum has ten member texts in no alphabetical order, followed by the bare name
        /// on z11075. GeneralCenter is the only member whose first word is not Left, Center or
        /// Right.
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
        /// ImageAlignEnum has eleven member texts, followed by the bare name on m976. Nine of them
        /// reuse a member word that TextAlignEnum also has; CenterCenter, for example, appears in
        /// both. A lookup on the part after the last dot is therefore ambiguous across the two
        /// families, and only the full text tells them apart. Tile and Stretch have no counterpart
        /// there.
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
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m976 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ImageAlignEnum");
        
        /// <summary>
        /// AllowFreezingEnum holds Both, Rows, Columns and None, followed by the bare name on m912.
        /// The same four member words recur in AllowResizingEnum near the end of the class. The
        /// text after the last dot alone again fails to identify the family.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1937 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Both");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m932 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Rows");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1927 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.Columns");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m922 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m912 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowFreezingEnum");
        
        /// <summary>
        /// TextEffectEnum holds Raised, Inset and Flat, followed by the bare name on m796. Raised
        /// and Inset also occur as FocusRectEnum member words further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1819 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Raised");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1811 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Inset");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m806 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum.Flat");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m796 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.TextEffectEnum");
        
        /// <summary>
        /// KeyActionEnum and the SubtotalPositionEnum family below it each have two member texts
        /// and are the smallest dotted families in the class. Both still follow the order of
        /// members first and bare name last.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1757 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m752 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum.MoveAcross");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m742 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.KeyActionEnum");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1703 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.BelowData");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m698 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum.AboveData");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m688 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SubtotalPositionEnum");
        
        /// <summary>
        /// ShowButtonsEnum holds WithFocus, WhenEditing and Always, followed by the bare name on
        /// z1629. WithFocus and Always recur as HighLightEnum member words further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1649 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WithFocus");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m644 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.WhenEditing");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1639 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum.Always");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1629 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.ShowButtonsEnum");
        
        /// <summary>
        /// SelectionModeEnum has four member texts, followed by the bare name on z1565. Its Default
        /// text differs from the two Cursors Default texts, because they differ before the last
        /// dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m590 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.ListBox");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1585 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Default");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m580 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Row");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1575 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum.Column");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1565 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.SelectionModeEnum");
        
        /// <summary>
        /// The Windows Forms ScrollBars family holds Vertical, None, Horizontal and Both, followed
        /// by the bare name on z1501. Together with the Cursors and StringTrimming families, it
        /// shows that not every dotted family belongs to the grid library.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m526 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Vertical");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1521 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m516 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Horizontal");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars.Both");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1501 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.ScrollBars");
        
        /// <summary>
        /// AllowMergingEnum has seven member texts, followed by the bare name on z1419.
        /// RestrictRows, RestrictCols and RestrictAll share the word "Restrict", so a prefix test
        /// on "...AllowMergingEnum.Restrict" accepts all three.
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
        /// HighLightEnum holds WithFocus, Never and Always, followed by the bare name on m360.
        /// Never appears as a member word only here.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m380 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.WithFocus");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1375 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Never");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m370 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum.Always");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m360 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.HighLightEnum");
        
        /// <summary>
        /// FocusRectEnum has six member texts down to m296, followed by the bare name on m286. Its
        /// Raised and Inset texts differ from the TextEffectEnum ones only in the family part
        /// before the last dot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1321 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Solid");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m316 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Raised");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m306 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Light");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1301 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Inset");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m296 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum.Heavy");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m286 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.FocusRectEnum");
        
        /// <summary>
        /// The System.Drawing StringTrimming family holds None, EllipsisPath and EllipsisCharacter,
        /// followed by the bare name on z1227. The last two share the word "Ellipsis", so telling
        /// them apart needs the whole member word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1247 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m242 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisPath");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming.EllipsisCharacter");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Drawing.StringTrimming");
        
        /// <summary>
        /// These texts complete BorderStyleEnum: None and Fixed3D, followed by the bare name on
        /// z1173. The bare text is also the dotted prefix of XpThemes, Light3D and FixedSingle
        /// declared much earlier, so grouping by prefix reunites all five members despite the gap.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum.Fixed3D");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.Util.BaseControls.BorderStyleEnum");
        
        /// <summary>
        /// AutoSearchEnum holds None, FromTop and FromCursor, followed by the bare name on m114.
        /// FromTop and FromCursor share the word "From", so a prefix test on
        /// "...AutoSearchEnum.From" accepts both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m134 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1129 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromTop");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m124 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum.FromCursor");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m114 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AutoSearchEnum");
        
        /// <summary>
        /// AllowResizingEnum has five member texts here, but its bare name is on m42, below three
        /// unrelated texts. It is the only dotted family whose bare name does not sit directly
        /// under its last member. Both is a prefix of BothUniform, so StartsWith on the z155 text
        /// accepts z155 and m60, while an exact comparison accepts only z155.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z175 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Rows");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m70 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.None");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Columns");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m60 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.BothUniform");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum.Both");
        
        /// <summary>
        /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are upper-case words, and
        /// _VbControlExtender_Intrinsic begins with an underscore. None of these texts contains a
        /// dot, so none fits the member-and-family pattern of the dotted texts above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
        
        /// <summary>
        /// This bare AllowResizingEnum name is separated from its members by m48, m46 and m44.
        /// Prefix grouping still ties it to z175, m70, z165, m60 and z155.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("C1.Win.C1FlexGrid.AllowResizingEnum");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        
        /// <summary>
        /// m6 is the last field declared, so its initializer is the last to run when the type is
        /// initialized. Like every atom here, it holds its own object, which no other field shares.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
