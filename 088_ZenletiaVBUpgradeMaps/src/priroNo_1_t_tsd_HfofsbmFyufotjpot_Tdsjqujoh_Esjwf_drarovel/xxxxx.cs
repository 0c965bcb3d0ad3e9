/*
 * Holds a fixed table of Kablok s-expression values as public static fields of one serializable
 * class. The first block is 150 Compound slots, each initialized to null. The second block is 130
 * atoms built from literal text or integers. The text mixes fully qualified .NET names (System.IO,
 * System.Text, System.Diagnostics, Environment, Microsoft.VisualBasic), bare member names such as
 * ReadLine or AtEndOfStream, and a few upper-case words. No method here reads or writes any field,
 * so each Compound stays null unless assigned from outside this class, and every value is shared
 * per type rather than per instance.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwf_drarovel {
    using System;


    /// <summary>
    /// Runtime serializers that honour this attribute store instance fields, and every field here
    /// is static. A serialized instance therefore carries none of this table, and deserializing one
    /// neither restores nor overwrites any Compound or atom.
    /// </summary>
    [System.Serializable()]
    public class xxxxx {
        
        /// <summary>
        /// The body is empty and no instance fields exist. Creating an instance is not needed to
        /// reach the table, and doing so does not reset, rebuild or copy any of the static values.
        /// </summary>
        public xxxxx() {
        }
        
        /// <summary>
        /// Every Compound slot is public, static and not readonly, and the explicit null matches
        /// the default for a reference field. Reading a slot before anything has assigned it yields
        /// null, so a member access on it throws NullReferenceException. An assignment from any
        /// caller replaces the single shared reference that every other reader then sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1782 = null;
        
        /// <summary>
        /// The slot names alternate between m and z prefixes with numeric tails, and the numbers
        /// fall from the top of the block to the bottom. Nothing in this class ties a Compound to
        /// an atom with a nearby number, so trace a slot by what assigns it, not by its name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11777 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1772 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11767 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1762 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11757 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1752 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11751 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1746 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11741 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11733 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11727 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11719 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1710 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11705 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1698 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1696 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11675 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1674 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1672 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1634 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11605 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11603 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11537 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11531 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1530 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11489 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1450 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11423 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11419 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11415 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11411 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11405 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11403 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11331 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11313 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1310 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11291 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1286 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11281 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1274 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1256 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1238 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1236 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1208 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1206 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1182 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11153 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11129 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11127 = null;
        
        /// <summary>
        /// Because these are plain fields rather than properties, an assignment runs no validation,
        /// locking or notification. Any Compound reference, including null, can be stored, and a
        /// later assignment silently replaces it for all readers.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11055 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1050 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1046 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11035 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11023 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1010 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11007 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1947 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m946 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m940 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1937 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m934 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m926 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m908 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1891 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m852 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m782 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m748 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1715 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m710 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m708 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1691 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m674 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1643 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1609 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m600 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1537 = null;
        
        /// <summary>
        /// Nothing in this class builds a Compound from the atoms further down. If a Compound holds
        /// any of those atoms, it gets them from the code that constructs and assigns it, which
        /// must reference the atom fields directly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1535 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1521 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1489 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m462 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m456 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1421 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1401 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m376 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m374 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1335 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m330 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m320 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m314 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1299 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m294 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m284 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1279 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m274 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1269 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1247 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m218 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m198 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m160 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1151 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m146 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m144 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m110 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m46 = null;
        
        /// <summary>
        /// Last Compound slot. Only the atoms that follow are given non-null values here, so a null
        /// check can tell an unassigned Compound apart, but an atom reads as null only if something
        /// has reassigned its field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        
        /// <summary>
        /// Each atom is constructed once, during type initialization, from a constant argument, and
        /// the initializers run in the order written. The class has no static constructor, so the
        /// runtime only guarantees this happens before the first static field is read, not at a
        /// fixed moment. Since no initializer depends on another field, the order never changes a
        /// value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveType.Ram");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1776 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveType.CDRom");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11771 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveType.Network");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1766 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveType.Fixed");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11761 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveType.Removable");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1756 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveType.Unknown");
        
        /// <summary>
        /// Names the enum type on its own, while each of the six atoms above names one of its
        /// members by full dotted path. The prefix is repeated in each member's text, so changing
        /// the namespace or type part means editing every one of those atoms separately.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1750 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveType");
        
        /// <summary>
        /// The drive-related names from here down to AvailableFreeSpace are bare member names with
        /// no type qualifier, so the text carries no receiver. In System.IO, reading TotalSize,
        /// TotalFreeSpace, AvailableFreeSpace, VolumeLabel or DriveFormat on a DriveInfo whose
        /// IsReady is false throws IOException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11745 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("VolumeLabel");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1740 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TotalSize");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SerialNumber");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1726 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RootDirectory");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1718 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsReady");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TotalFreeSpace");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DriveFormat");
        
        /// <summary>
        /// DriveTypeConst and the DriveType atom below are separate objects whose texts differ only
        /// by the Const suffix. Editing one leaves the other unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1704 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DriveTypeConst");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1702 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DriveType");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AvailableFreeSpace");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1604 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
        
        /// <summary>
        /// Lower-camel words such as mapped, blankLines, streamBuffer and tempFile are stored
        /// exactly like the library names around them. Nothing in StringAtom construction here
        /// marks them as a different kind of text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1488 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("blankLines");
        
        /// <summary>
        /// The names from here to Close are reader and writer members given without a type. In
        /// System.IO, TextWriter.WriteLine appends the line terminator after its argument and Write
        /// does not, so exchanging these two texts changes line structure wherever the names are
        /// applied.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToCharArray");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Line");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Skip");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");
        
        /// <summary>
        /// In System.IO, TextReader.ReadLine returns the next line without its terminator, or null
        /// once the end is reached. ReadToEnd returns all remaining characters as one string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");
        
        /// <summary>
        /// Stored as one dotted path that runs through the UTF8 property to GetString. That library
        /// call decodes a byte array as UTF-8 and substitutes U+FFFD for invalid byte sequences
        /// rather than throwing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8.GetString");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("streamBuffer");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Writer");
        
        /// <summary>
        /// Unlike its neighbours, this text holds a hyphen and an exclamation mark, so it is not a
        /// C# or VB identifier. It is still built as a plain StringAtom with the same constructor
        /// as the rest.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        
        /// <summary>
        /// An IntegerAtom rather than a StringAtom, so it holds the number -1, not the text "-1".
        /// It is the only negative value among the five integer atoms in this class; the other four
        /// hold 8, 2, 1 and 0.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1);
        
        /// <summary>
        /// In System.IO, TextReader.Peek returns the next character as an int without consuming it,
        /// and returns -1 when no character is available. A Peek followed by Read therefore sees
        /// the same character twice.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Peek");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reader");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AtEndOfStream");
        
        /// <summary>
        /// In System.IO, DirectoryInfo.GetDirectories and GetFiles return arrays that are empty,
        /// not null, when nothing matches. Both throw DirectoryNotFoundException when the directory
        /// is missing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1054 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDirectories");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11045 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1022 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFiles");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenTextFile");
        
        /// <summary>
        /// Holds the integer 8. As with every IntegerAtom here, nothing in this class attaches a
        /// meaning to the number, so its use is defined only where the atom is read.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m942 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8);
        
        /// <summary>
        /// In System.IO, FileMode.Append opens an existing file or creates it, then seeks to the
        /// end. It is valid only together with FileAccess.Write; pairing it with read access throws
        /// ArgumentException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.Append");
        
        /// <summary>
        /// FileMode.OpenOrCreate keeps an existing file's contents and positions at the start, so
        /// writing fewer bytes than the old length leaves the old tail in place.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m936 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.OpenOrCreate");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1927 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForReading");
        
        /// <summary>
        /// In System.IO, Directory.Move and the File.Move below both throw IOException when the
        /// destination already exists. The two-argument File.Move does not overwrite.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1907 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.Move");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Move");
        
        /// <summary>
        /// In System.IO, Path.GetTempFileName creates a zero-byte file on disk and returns its full
        /// path, while GetTempPath below only returns the temporary folder path and creates
        /// nothing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetTempFileName");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetTempPath");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1857 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpecialFolderConst");
        
        /// <summary>
        /// This text, like the SpecialFolder atoms further down, begins at Environment rather than
        /// System.Environment. It is kept exactly as written, so anything resolving it sees that
        /// short form.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1851 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.GetFolderPath");
        
        /// <summary>
        /// In System.IO, Path.GetFullPath resolves a relative path against the current directory:
        /// with a current directory of C:\work, "a.txt" becomes "C:\work\a.txt". GetDirectoryName,
        /// in the next atom, turns "C:\work\a.txt" into "C:\work".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetFullPath");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetDirectoryName");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DirectoryInfo");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileVersion");
        
        /// <summary>
        /// In System.Diagnostics, FileVersionInfo.GetVersionInfo takes a file path and throws
        /// FileNotFoundException for a missing file. The FileVersion atom above names a string
        /// property of the result.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.FileVersionInfo.GetVersionInfo");
        
        /// <summary>
        /// In System.IO, Path.GetFileName keeps the extension, so "C:\work\a.txt" gives "a.txt".
        /// GetExtension, two atoms down, returns ".txt" with its leading period.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetFileName");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1);
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetExtension");
        
        /// <summary>
        /// This text names a static char field rather than a method, so it takes no arguments. Its
        /// value is a backslash on Windows and a forward slash on Unix-like systems.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.DirectorySeparatorChar");
        
        /// <summary>
        /// IndexOf and Substring, the next atom, are given without a type and use zero-based
        /// positions. For the text "C:\dir", IndexOf of the backslash gives 2, and Substring(3)
        /// gives "dir".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Substring");
        
        /// <summary>
        /// In System.IO, Path.GetPathRoot returns only the root, so "C:\work\a.txt" gives "C:\".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetPathRoot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m690 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveInfo");
        
        /// <summary>
        /// Removes only the last extension: "a.tar.gz" gives "a.tar", not "a".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetFileNameWithoutExtension");
        
        /// <summary>
        /// In System.IO, File.Exists and Directory.Exists return false instead of throwing for a
        /// null, malformed or missing path. File.Exists also returns false when the path names a
        /// directory.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m642 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Exists");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.Exists");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveInfo.GetDrives");
        
        /// <summary>
        /// In System.IO, Directory.Delete with only a path throws IOException when the directory is
        /// not empty, while File.Delete, in the next atom, does not throw when the file is already
        /// absent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.Delete");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Delete");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteFile");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m536 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileStream");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m534 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTextFile");
        
        /// <summary>
        /// In System.IO, FileMode.Create truncates an existing file, while FileMode.CreateNew, in
        /// the next atom, throws IOException if the file already exists. Exchanging the two texts
        /// reverses which of those behaviours the name denotes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.Create");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.CreateNew");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0);
        
        /// <summary>
        /// In System.IO, Directory.CreateDirectory creates every missing parent along the path and
        /// does not fail when the directory already exists.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m488 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.CreateDirectory");
        
        /// <summary>
        /// Stored without a receiver; in Microsoft.VisualBasic, CopyDirectory belongs to the
        /// FileSystem object exposed by the Computer class named in the next atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileSystem.CopyDirectory");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1455 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Devices.Computer");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MyComputer");
        
        /// <summary>
        /// In System.IO, the two-argument File.Copy throws IOException when the destination file
        /// exists; only the overload taking an overwrite flag replaces it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Copy");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
        
        /// <summary>
        /// FileAccess is a flags enum in System.IO, and ReadWrite is the combination of Read and
        /// Write. The bare enum name closes this group of four atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.Write");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.Read");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.ReadWrite");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess");
        
        /// <summary>
        /// The FileAttributes atoms from here to the bare enum name carry member names only, not
        /// the flag values. Combining attributes, such as Hidden with ReadOnly, is a bitwise
        /// operation on the enum, not on this text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1313 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Device");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.System");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.ReadOnly");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Normal");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Hidden");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Directory");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Compressed");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Archive");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alias");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes");
        
        /// <summary>
        /// SpecialFolder.System and SpecialFolder.Windows are separate members of
        /// Environment.SpecialFolder, and Environment.GetFolderPath returns a different path for
        /// each.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder.Windows");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder.System");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TemporaryFolder");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IOMode");
        
        /// <summary>
        /// In System.IO, FileMode.Open throws FileNotFoundException when the file is missing. The
        /// bare Open atom that follows is a separate object with shorter text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.Open");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
        
        /// <summary>
        /// In System.IO, FileInfo.Length is a byte count, and reading it for a missing file throws
        /// FileNotFoundException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Folder");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scripting");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FullName");
        
        /// <summary>
        /// A single atom whose text holds a dotted chain: FileInfo.Directory gives the parent
        /// DirectoryInfo, and its FullName gives that directory's absolute path. It stays distinct
        /// from the bare FullName atom above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory.FullName");
        
        /// <summary>
        /// In System.IO, Path.Combine inserts a separator when needed, so "C:\work" and "a.txt"
        /// give "C:\work\a.txt". If a later argument is rooted, such as "D:\b.txt", earlier
        /// arguments are dropped and the result is "D:\b.txt".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.Combine");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempFile");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveTo");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        
        /// <summary>
        /// LastAccessTime, LastWriteTime and CreationTime are bare property names. In System.IO
        /// these FileSystemInfo properties return local time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastAccessTime");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastWriteTime");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreationTime");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyTo");
        
        /// <summary>
        /// FileAttribute and Attributes are separate atoms that differ by a trailing letter, so a
        /// text comparison treats them as different names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileAttribute");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
        
        /// <summary>
        /// Upper-case words such as DEFAULTPROPERTIES, TYPEMAPS and ACTIVEXTOINTRINSIC sit among
        /// the library names. Like the rest, they are plain StringAtoms whose text is used exactly
        /// as written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileInfo");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
