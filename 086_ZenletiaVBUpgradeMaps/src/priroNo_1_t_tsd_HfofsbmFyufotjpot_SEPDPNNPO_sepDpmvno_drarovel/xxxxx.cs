/*
 * Holds a fixed pool of shared S-expression values: 194 public static Compound slots, each
 * starting as null, and 155 public static StringAtom values built from literal text such as
 * data-access member names and .NET type names. Every member is static, so the class works as one
 * process-wide table, while an instance holds no state of its own. The atoms are created during
 * the type's static initialization, in declaration order, no later than the first read of any
 * static field. After that, the same objects go to every reader. Nothing in the class links an
 * atom to a Compound slot or pairs one name with another; it only stores the values.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepDpmvno_drarovel {
    /// <summary>
    /// The attribute lets instances pass through serializers that require it, but runtime
    /// serialization writes only instance fields. Every field here is static, so a serialized
    /// instance carries none of the Compounds or atoms, and deserializing one restores nothing into
    /// them.
    /// </summary>
    [System.Serializable]
    public class xxxxx {
        /// <summary>
        /// Creating an instance runs no setup and touches no field, so instances are
        /// interchangeable and all data is reached through the type name. Constructing one does not
        /// by itself guarantee that the static fields are built; C# only promises that the
        /// initializers have run before a static field is first read.
        /// </summary>
        public xxxxx() {
        }
        /// <summary>
        /// Each Compound slot from here to the end of this list is declared null and is never
        /// written inside this class. A reader that dereferences one gets a NullReferenceException
        /// unless code outside this class has stored a value in it first. The fields are public and
        /// not readonly, so any code can assign or replace a slot, and every later reader in the
        /// process sees the new value, with no locking or notification in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1870 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11853 = null;
        /// <summary>
        /// A static reference field would hold null even without the written initializer, so these
        /// explicit nulls change no value; they only make the starting state visible when reading
        /// the declarations.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1848 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11843 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11839 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1830 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1822 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11807 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11805 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11793 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1788 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1780 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11763 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11753 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11749 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1744 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1738 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11733 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1662 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11655 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11653 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11651 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1612 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11607 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1602 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1598 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11593 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1588 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11583 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1578 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11573 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11569 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1562 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11557 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1552 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11547 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11543 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11539 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1534 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1526 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1524 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1510 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1508 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1494 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1492 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11487 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11467 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11463 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11459 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11455 = null;
        /// <summary>
        /// Slots are independent of one another: assigning one never changes another, and setting a
        /// slot back to null returns it to the state this class gives it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1450 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11445 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1440 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11435 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1430 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11425 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11421 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1416 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11411 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11407 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11403 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11399 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11395 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11383 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11381 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1340 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11335 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1330 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11325 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1320 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11315 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11311 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1302 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11299 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1298 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1246 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11241 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1236 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11231 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11225 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1220 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1218 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1168 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11097 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1092 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11087 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1082 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11077 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11067 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11059 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1024 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1020 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1018 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m970 = null;
        /// <summary>
        /// The order of these null slots has no effect at run time, because their initializers have
        /// no side effects. Moving, adding or removing one changes only the set of names available
        /// to other code, not the value of any remaining field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1939 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1913 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m908 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1883 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1879 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m864 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m850 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1845 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m840 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1835 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m830 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m824 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1819 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m808 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m806 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1801 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1797 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1759 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1753 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1747 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m734 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m726 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m724 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m722 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1625 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1623 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;
        /// <summary>
        /// Reading any of these slots through the type name means the static initializers have
        /// already run. That includes construction of every StringAtom declared below, since C#
        /// completes all static field initializers before the first static field access.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m576 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1571 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m566 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1561 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1551 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m542 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m540 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1501 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1451 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1445 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1435 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m386 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m370 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1365 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1355 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m328 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m310 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1305 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m300 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m270 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1265 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m260 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1255 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m250 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m244 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1239 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1237 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m206 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m192 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1187 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m182 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m172 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m162 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1157 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m152 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1147 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m98 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z193 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m88 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m82 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z177 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m72 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z167 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m62 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z155 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
        /// <summary>
        /// This is the last of the null slots; from the next line on, each field receives a
        /// constructed object instead of null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145 = null;
        /// <summary>
        /// From here on, each field holds one StringAtom built from a string literal during static
        /// initialization, constructed in the order written. Each field refers to a single object,
        /// so every reader that takes, say, the GetChunk atom from here shares the same instance.
        /// Reassigning the field swaps it for all later readers but leaves references already taken
        /// pointing at the old object.
        /// </summary>
        public static StringAtom m1852 = new StringAtom("ChunkRequired");
        public static StringAtom z11847 = new StringAtom("GetChunk");
        public static StringAtom z11821 = new StringAtom("DataType");
        public static StringAtom z11817 = new StringAtom("SourceTable");
        /// <summary>
        /// TableName and Table are separate atoms with separate text, and neither is built from the
        /// other, so changing the literal of one leaves the other as it is. The same holds for
        /// Ordinal and SetOrdinal nearby.
        /// </summary>
        public static StringAtom m1806 = new StringAtom("TableName");
        public static StringAtom m1804 = new StringAtom("Table");
        public static StringAtom m1792 = new StringAtom("MaxLength");
        public static StringAtom z11787 = new StringAtom("SetOrdinal");
        public static StringAtom z11779 = new StringAtom("Ordinal");
        public static StringAtom m1762 = new StringAtom("AllowDBNull");
        public static StringAtom m1748 = new StringAtom("OriginalValue");
        /// <summary>
        /// ColumnName, KeyColumn and the column-level names around them each stand alone. Which
        /// object a reader gets depends only on which field it reads, not on any shared prefix or
        /// suffix in the text.
        /// </summary>
        public static StringAtom z11743 = new StringAtom("ColumnName");
        public static StringAtom z11737 = new StringAtom("KeyColumn");
        public static StringAtom m1732 = new StringAtom("BatchConflictValue");
        public static StringAtom z11719 = new StringAtom("Attributes");
        public static StringAtom z11661 = new StringAtom("AllowZeroLength");
        /// <summary>
        /// Unlike its neighbours, this atom holds a namespace-qualified .NET type name rather than
        /// a bare member name. The DbCommand, DbParameterCollection and DbParameter atoms further
        /// down are built the same way, as is System.Convert.ToString, which names a method. The
        /// text is stored exactly as written, and nothing here checks that the type or method
        /// exists.
        /// </summary>
        public static StringAtom m1650 = new StringAtom("System.Data.DataColumn");
        public static StringAtom z11611 = new StringAtom("Version");
        public static StringAtom m1606 = new StringAtom("UpdateControls");
        public static StringAtom z11597 = new StringAtom("UpdateRow");
        /// <summary>
        /// BeginTrans, CommitTrans and RollbackTrans form one group here, declared in reverse
        /// order. The BeginTransaction, CommitTransaction and Rollback atoms further down are
        /// separate objects with their own text, and nothing in this class ties the two groups
        /// together.
        /// </summary>
        public static StringAtom m1592 = new StringAtom("RollbackTrans");
        public static StringAtom z11587 = new StringAtom("CommitTrans");
        public static StringAtom m1582 = new StringAtom("BeginTrans");
        public static StringAtom z11561 = new StringAtom("RecordSource");
        public static StringAtom m1556 = new StringAtom("QueryTimeout");
        public static StringAtom z11551 = new StringAtom("Recordset");
        public static StringAtom m1538 = new StringAtom("ConnectionString");
        public static StringAtom z11533 = new StringAtom("DataSourceName");
        /// <summary>
        /// EOFAction, BOFAction and, further down, LockType each have a companion atom whose text
        /// adds the suffix Constants. These are distinct atoms with distinct text, so changing one
        /// literal does not affect its companion.
        /// </summary>
        public static StringAtom z11525 = new StringAtom("EOFActionConstants");
        public static StringAtom z11523 = new StringAtom("EOFAction");
        public static StringAtom z11509 = new StringAtom("BOFActionConstants");
        public static StringAtom z11507 = new StringAtom("BOFAction");
        public static StringAtom z11493 = new StringAtom("LockTypeConstants");
        public static StringAtom z11491 = new StringAtom("MSRDC");
        public static StringAtom m1454 = new StringAtom("ResultsetType");
        public static StringAtom z11449 = new StringAtom("ReadOnly");
        public static StringAtom m1444 = new StringAtom("Prompt");
        public static StringAtom z11439 = new StringAtom("Options");
        public static StringAtom m1434 = new StringAtom("LogMessages");
        /// <summary>
        /// LoginTimeout here and LoginTimeOut a few lines down differ only in the case of one
        /// letter, and they are two separate atoms. Whether a reader treats them as the same
        /// depends on how that reader compares text, which this class does not decide;
        /// DefaultLoginTimeOut keeps the capital O form.
        /// </summary>
        public static StringAtom z11429 = new StringAtom("LoginTimeout");
        public static StringAtom m1420 = new StringAtom("ErrorThreshold");
        public static StringAtom z11415 = new StringAtom("Environment");
        public static StringAtom m1390 = new StringAtom("Align");
        public static StringAtom m1380 = new StringAtom("RDODataControlHelper");
        public static StringAtom z11339 = new StringAtom("hEnv");
        public static StringAtom m1334 = new StringAtom("Password");
        public static StringAtom z11329 = new StringAtom("UserName");
        public static StringAtom z11319 = new StringAtom("Connections");
        public static StringAtom m1310 = new StringAtom("LoginTimeOut");
        /// <summary>
        /// This literal contains dots, but it is still one atom holding the whole text; the class
        /// never splits it into a type part and a method part.
        /// </summary>
        public static StringAtom z11301 = new StringAtom("System.Convert.ToString");
        public static StringAtom z11297 = new StringAtom("OpenConnection");
        public static StringAtom z11245 = new StringAtom("CommitTransaction");
        public static StringAtom m1240 = new StringAtom("Rollback");
        public static StringAtom z11235 = new StringAtom("BeginTransaction");
        /// <summary>
        /// Atoms whose text ends in Helper, such as this one, RDODataControlHelper,
        /// RDOEngineHelper, FieldsHelper and RDORecordSetHelper, are plain strings like the rest.
        /// This class only passes their text to the StringAtom constructor and refers to no type of
        /// that name.
        /// </summary>
        public static StringAtom z11217 = new StringAtom("RDOEnvironmentHelper");
        public static StringAtom m1176 = new StringAtom("DefaultLoginTimeOut");
        public static StringAtom z11167 = new StringAtom("Environments");
        public static StringAtom m1116 = new StringAtom("rdoEnvironments");
        /// <summary>
        /// The dot in this literal is part of the text of a single atom; no separate atoms for its
        /// two halves are created here.
        /// </summary>
        public static StringAtom z11111 = new StringAtom("RDO.rdoEngine");
        public static StringAtom m1096 = new StringAtom("rdoVersion");
        public static StringAtom z11091 = new StringAtom("rdoLocaleID");
        public static StringAtom m1086 = new StringAtom("rdoErrors");
        /// <summary>
        /// rdoDefaultPassword and rdoDefaultUser hold only these member names as text; no
        /// credential value is stored in this class.
        /// </summary>
        public static StringAtom z11081 = new StringAtom("rdoDefaultPassword");
        public static StringAtom m1076 = new StringAtom("rdoDefaultUser");
        public static StringAtom z11071 = new StringAtom("rdoDefaultErrorThreshold");
        public static StringAtom m1066 = new StringAtom("rdoDefaultCursorDriver");
        /// <summary>
        /// CreateEnvironment and rdoRegisterDataSource sit among the rdo-prefixed names, but the
        /// class attaches no grouping to position. Declaration order affects only the order in
        /// which the constructors run.
        /// </summary>
        public static StringAtom m1058 = new StringAtom("CreateEnvironment");
        public static StringAtom m1030 = new StringAtom("rdoRegisterDataSource");
        public static StringAtom z11023 = new StringAtom("Instance");
        public static StringAtom z11017 = new StringAtom("RDOEngineHelper");
        /// <summary>
        /// Prepare and Prepared differ by one letter and are separate atoms, so code that reads one
        /// field never receives the other's text.
        /// </summary>
        public static StringAtom z1969 = new StringAtom("Prepare");
        public static StringAtom m952 = new StringAtom("Prepared");
        public static StringAtom z1935 = new StringAtom("Open");
        /// <summary>
        /// The atoms from CommandType through Connection are independent of each other. LockType
        /// also occurs inside the longer LockTypeConstants text earlier, but that is a different
        /// atom built from its own literal.
        /// </summary>
        public static StringAtom m912 = new StringAtom("CommandType");
        public static StringAtom m878 = new StringAtom("RowsAffected");
        public static StringAtom z1873 = new StringAtom("rdoColumns");
        public static StringAtom m868 = new StringAtom("CommandTimeout");
        public static StringAtom z1859 = new StringAtom("MaxRows");
        public static StringAtom m854 = new StringAtom("LockType");
        public static StringAtom z1849 = new StringAtom("KeysetSize");
        public static StringAtom m844 = new StringAtom("hStmt");
        public static StringAtom z1839 = new StringAtom("CursorType");
        public static StringAtom m834 = new StringAtom("RowsetSize");
        public static StringAtom z1829 = new StringAtom("BindThreshold");
        public static StringAtom z1823 = new StringAtom("CommandText");
        public static StringAtom m814 = new StringAtom("Connection");
        /// <summary>
        /// ExecuteNonQuery, Parameters and CreateCommand are stored as bare names, while the
        /// DbCommand atom right after carries the full namespace. A reader that needs the qualified
        /// form has to take that separate field.
        /// </summary>
        public static StringAtom m758 = new StringAtom("ExecuteNonQuery");
        public static StringAtom m746 = new StringAtom("Parameters");
        public static StringAtom z1733 = new StringAtom("CreateCommand");
        public static StringAtom z1721 = new StringAtom("System.Data.Common.DbCommand");
        /// <summary>
        /// This literal uses a hyphen and ends in an exclamation mark, unlike the member names
        /// around it. It is stored verbatim like every other atom, with no parsing or normalisation
        /// in this class.
        /// </summary>
        public static StringAtom z1655 = new StringAtom("match-case!");
        public static StringAtom m620 = new StringAtom("System.Data.Common.DbParameterCollection");
        /// <summary>
        /// AppendChunk here and GetChunk and ChunkRequired at the top of the list are three
        /// separate atoms spread through the declarations. Their positions set only the order of
        /// construction, not any grouping.
        /// </summary>
        public static StringAtom z1581 = new StringAtom("AppendChunk");
        public static StringAtom z1575 = new StringAtom("ParameterName");
        public static StringAtom m570 = new StringAtom("DbType");
        public static StringAtom z1565 = new StringAtom("Direction");
        public static StringAtom m560 = new StringAtom("Value");
        /// <summary>
        /// CreateParameter, GetFactory and AdoFactoryManager are separate plain atoms; holding one
        /// does not create a parameter or a factory, since this class only builds string atoms from
        /// the literals.
        /// </summary>
        public static StringAtom z1553 = new StringAtom("CreateParameter");
        public static StringAtom m550 = new StringAtom("GetFactory");
        public static StringAtom z1549 = new StringAtom("AdoFactoryManager");
        public static StringAtom z1539 = new StringAtom("System.Data.Common.DbParameter");
        public static StringAtom m500 = new StringAtom("Refresh");
        public static StringAtom z1489 = new StringAtom("Item");
        public static StringAtom m450 = new StringAtom("Count");
        /// <summary>
        /// ColumnSize and MaxLength, declared near the top, are two different atoms with different
        /// text; the class keeps both and relates neither to the other.
        /// </summary>
        public static StringAtom m444 = new StringAtom("ColumnSize");
        public static StringAtom m434 = new StringAtom("FieldsHelper");
        public static StringAtom z1385 = new StringAtom("Requery");
        /// <summary>
        /// The five navigation names MoveNext, MovePrevious, MoveLast, MoveFirst and Move are
        /// declared together, with the bare Move last. This class places no meaning on the order
        /// among them, and Move is not a prefix the others are built from.
        /// </summary>
        public static StringAtom z1369 = new StringAtom("MoveNext");
        public static StringAtom m364 = new StringAtom("MovePrevious");
        public static StringAtom m354 = new StringAtom("MoveLast");
        public static StringAtom m338 = new StringAtom("MoveFirst");
        public static StringAtom z1327 = new StringAtom("Move");
        public static StringAtom z1309 = new StringAtom("Edit");
        public static StringAtom m304 = new StringAtom("Delete");
        public static StringAtom z1299 = new StringAtom("Close");
        public static StringAtom z1293 = new StringAtom("CancelBatch");
        public static StringAtom z1269 = new StringAtom("GetRows");
        public static StringAtom m264 = new StringAtom("GetClipString");
        /// <summary>
        /// Update, BatchUpdate, CancelUpdate, UpdateRow, UpdateControls, UpdateCriteria and
        /// UpdateOperation are each a whole atom. None is built from another, so changing the
        /// literal of Update leaves the longer names unchanged.
        /// </summary>
        public static StringAtom z1259 = new StringAtom("CancelUpdate");
        public static StringAtom m254 = new StringAtom("Resync");
        public static StringAtom z1249 = new StringAtom("MoreResults");
        public static StringAtom z1243 = new StringAtom("Cancel");
        public static StringAtom m238 = new StringAtom("Update");
        public static StringAtom m236 = new StringAtom("BatchUpdate");
        public static StringAtom z1205 = new StringAtom("AddNew");
        public static StringAtom z1199 = new StringAtom("FieldsMetadata");
        public static StringAtom z1191 = new StringAtom("UpdateOperation");
        public static StringAtom m186 = new StringAtom("UpdateCriteria");
        public static StringAtom z1181 = new StringAtom("Updatable");
        public static StringAtom m176 = new StringAtom("Transactions");
        public static StringAtom z1171 = new StringAtom("StillExecuting");
        public static StringAtom m166 = new StringAtom("Status");
        /// <summary>
        /// RecordCount, Restartable, LastModified and the other state names in this stretch are
        /// stored only as text. No recordset state is kept here, so reading these atoms never
        /// changes or reflects any position or count.
        /// </summary>
        public static StringAtom z1161 = new StringAtom("RecordCount");
        public static StringAtom m156 = new StringAtom("Restartable");
        public static StringAtom z1151 = new StringAtom("LastModified");
        public static StringAtom m146 = new StringAtom("EditMode");
        public static StringAtom z1141 = new StringAtom("CursorDriver");
        public static StringAtom m136 = new StringAtom("Bookmarkable");
        /// <summary>
        /// Bookmark and Bookmarkable are two atoms whose texts share a prefix but are otherwise
        /// unrelated objects in this class.
        /// </summary>
        public static StringAtom z1131 = new StringAtom("Bookmark");
        public static StringAtom z1115 = new StringAtom("Name");
        public static StringAtom z197 = new StringAtom("BatchSize");
        public static StringAtom m92 = new StringAtom("BatchCollisionRows");
        public static StringAtom z187 = new StringAtom("BatchCollisionCount");
        /// <summary>
        /// EOF and BOF here are separate from the EOFAction and BOFAction atoms earlier, even
        /// though their texts begin the same way.
        /// </summary>
        public static StringAtom z181 = new StringAtom("EOF");
        public static StringAtom m76 = new StringAtom("BOF");
        public static StringAtom z171 = new StringAtom("PercentPosition");
        public static StringAtom m66 = new StringAtom("AbsolutePosition");
        public static StringAtom z161 = new StringAtom("ActiveConnection");
        /// <summary>
        /// In this block, SPECIALCONSTRUCTOR, TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are
        /// written in capitals, and _VbControlExtender_Intrinsic begins with an underscore. Their
        /// text is kept exactly as written, case and underscores included.
        /// </summary>
        public static StringAtom m52 = new StringAtom("SPECIALCONSTRUCTOR");
        public static StringAtom m50 = new StringAtom("TYPEMAPS");
        public static StringAtom m48 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m46 = new StringAtom("INHERITANCE");
        public static StringAtom m44 = new StringAtom("RDORecordSetHelper");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// This is the last atom and is constructed from an empty literal, so it is the final
        /// object built during the type's static initialization. Like every other field here, it is
        /// a single shared instance, and any code can reassign the field.
        /// </summary>
        public static StringAtom m6 = new StringAtom("");
    }
}
