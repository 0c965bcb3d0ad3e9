/*
 * Holds a shared table of s-expression values as public static fields of one serializable class: a
 * block of Compound slots that start out null, followed by StringAtom and IntegerAtom constants
 * built when the type is initialized. The string atoms carry text such as fully qualified .NET
 * type and member names, short member names like Reader, Peek and WriteLine, and a few upper-case
 * words, while the integer atoms carry small numbers. The class has no methods, so it does nothing
 * by itself; other code reads and writes these fields by name. Every field is public and not
 * readonly, so a value stored in one is seen by every caller in the process.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Mjcsbsz_drarovel
{
    using System;
    using System.Text;
    using System.IO;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    
    /// <summary>
    /// The attribute lets an instance go through .NET serialization, but serializers of this kind
    /// write instance fields only; since every field here is static, a serialized instance carries
    /// none of these values, and after deserialization the fields still hold whatever the running
    /// process has stored in them.
    /// </summary>
    [System.Serializable()]
    public class xxxxx
    {

        /// <summary>
        /// First of the Compound slots. Each slot is initialized to null and nothing in this class
        /// assigns one, so it stays null until other code stores a Compound in it; calling a member
        /// through a slot before that throws NullReferenceException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;

        /// <summary>
        /// A slot is a plain static field with no locking or volatile access, so a store from one
        /// thread and a read from another are not synchronized by anything in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m46 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m110 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m144 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m146 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1151 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m160 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m198 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m218 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1247 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1269 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m274 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1279 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m284 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m294 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1299 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m314 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m320 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m330 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1335 = null;

        /// <summary>
        /// Reassigning a slot replaces the reference for every later reader at once, but code that
        /// already copied the old reference into a local or another field keeps using the old
        /// Compound.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m374 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m376 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1401 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1421 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m456 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m462 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1489 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1521 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1535 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1537 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m600 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1609 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1643 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m674 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1691 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m708 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m710 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1715 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m748 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m782 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m852 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1891 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m908 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m926 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m934 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1937 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m940 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m946 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1947 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11007 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1010 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11023 = null;

        /// <summary>
        /// The slots come before the atoms in the file, and static initializers run in textual
        /// order, but since every slot's initializer is null, their position has no effect on the
        /// values the atoms receive.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11035 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1046 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1050 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11055 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11127 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11129 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11153 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1182 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1206 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1208 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1236 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1238 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1256 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11281 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1274 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11291 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1286 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1310 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11313 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11331 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11403 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11405 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11411 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11415 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11419 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11423 = null;

        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1450 = null;

        /// <summary>
        /// Last Compound slot. Unlike the slots above, every atom field below holds a new object as
        /// soon as type initialization finishes, so reading one never yields null unless other code
        /// has stored null in it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11489 = null;

        /// <summary>
        /// The (long) cast hands the IntegerAtom constructor a 64-bit value, so the negative
        /// literal arrives as long rather than int; each integer atom in this class is built the
        /// same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)-1);

        /// <summary>
        /// From here on, most fields hold a StringAtom built from a literal. Each instance is
        /// created once, during type initialization, and the same object is returned on every read
        /// of the field, so code comparing atoms by reference sees one identity per field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reader");

        /// <summary>
        /// The text is only data: nothing checks it against a real member, so a misspelling here
        /// builds without error and shows up only where the text is consumed.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Peek");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Writer");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");

        /// <summary>
        /// Each atom keeps its own copy of a member name. If the same name is needed by two fields,
        /// each field keeps a separate StringAtom, and changing the text of one field leaves the
        /// other unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("streamBuffer");

        /// <summary>
        /// The text names the .NET static method that decodes a byte array as UTF-8 into a string;
        /// it is stored in full, with namespace and class, unlike the bare member names around it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8.GetString");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");

        /// <summary>
        /// In .NET, TextReader.ReadToEnd returns everything from the current position onward, and
        /// an empty string when the reader is already at the end.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Skip");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Line");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToCharArray");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("blankLines");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1488 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

        /// <summary>
        /// This field and the next few hold upper-case words rather than dotted .NET names; if code
        /// matches them with a case-sensitive comparison, the stored case must be kept exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

        /// <summary>
        /// A fully qualified type name kept as text. Because the namespace is included, the name
        /// does not depend on which namespaces are imported at the place where it is used.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileInfo");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");

        /// <summary>
        /// Short property names such as this one carry no type, so the same text can stand for a
        /// property of any object that has a member with this name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileAttribute");

        /// <summary>
        /// In .NET, FileInfo.CopyTo throws IOException when the destination file exists, unless the
        /// overload taking an overwrite flag is called with true.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyTo");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreationTime");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastWriteTime");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastAccessTime");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

        /// <summary>
        /// In .NET, FileInfo.MoveTo also changes the FileInfo object itself, so that afterwards it
        /// refers to the new path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveTo");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempFile");

        /// <summary>
        /// Path.Combine joins path segments with the platform separator. If a later segment is
        /// rooted, the earlier ones are dropped: combining C:\a and D:\b gives D:\b.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.Combine");

        /// <summary>
        /// Unlike the fully qualified names nearby, this text is a member chain with no type in
        /// front, so it reads as two property accesses on some object instead of a type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory.FullName");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FullName");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scripting");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Folder");

        /// <summary>
        /// In .NET, FileInfo.Length throws FileNotFoundException when the file does not exist, so
        /// reading this property needs an existing file.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");

        /// <summary>
        /// Opening a missing file with FileMode.Open throws FileNotFoundException; the create modes
        /// further down behave differently when the file is absent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.Open");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IOMode");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");

        /// <summary>
        /// This text and the two after it lack the System namespace prefix that most names here
        /// carry. If the text is placed into C# source, it resolves only where the System namespace
        /// is imported.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TemporaryFolder");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder.System");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder.Windows");

        /// <summary>
        /// FileAttributes is a flags enumeration, so its members can be combined with bitwise OR.
        /// The atoms that follow each hold the name of a single member, never a combination.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alias");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Archive");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Compressed");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Directory");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Hidden");

        /// <summary>
        /// FileAttributes.Normal is documented to be valid only when used alone, not together with
        /// the other flags listed next to it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Normal");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.ReadOnly");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.System");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1313 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Device");

        /// <summary>
        /// FileAccess is also a flags enumeration; its ReadWrite member equals Read combined with
        /// Write.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.ReadWrite");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.Read");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.Write");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");

        /// <summary>
        /// In .NET, File.Copy throws IOException when the destination exists, unless the overload
        /// taking an overwrite argument is called with true.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Copy");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MyComputer");

        /// <summary>
        /// This class lives in the Microsoft.VisualBasic assembly, so C# code that names it must
        /// reference that assembly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1455 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Devices.Computer");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileSystem.CopyDirectory");

        /// <summary>
        /// Directory.CreateDirectory creates every missing parent folder along the path and does
        /// not fail when the directory already exists.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m488 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.CreateDirectory");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)0);

        /// <summary>
        /// FileMode.CreateNew throws IOException when the file already exists, while the next
        /// field's FileMode.Create truncates an existing file to zero bytes.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.CreateNew");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.Create");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m534 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTextFile");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m536 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileStream");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteFile");

        /// <summary>
        /// In .NET, File.Delete does not throw when the file is missing, but Directory.Delete in
        /// the next field throws on a non-empty directory unless it is called with recursive set to
        /// true.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Delete");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.Delete");

        /// <summary>
        /// DriveInfo.GetDrives returns an array of DriveInfo objects, one for each logical drive
        /// the system reports.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveInfo.GetDrives");

        /// <summary>
        /// In .NET, both Exists methods (this one and the next) return false instead of throwing on
        /// a null, empty or malformed path, and also when the caller lacks permission to read it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.Exists");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m642 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Exists");

        /// <summary>
        /// Takes the final path segment and drops its extension: C:\a\b.txt yields b, and a name
        /// with two dots such as b.tar.gz yields b.tar.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetFileNameWithoutExtension");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m690 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveInfo");

        /// <summary>
        /// Returns only the root: C:\a\b.txt yields C:\, and a relative path such as a\b.txt yields
        /// an empty string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetPathRoot");

        /// <summary>
        /// Substring and IndexOf are string instance methods, so they are kept without any type
        /// prefix. In .NET, IndexOf returns a negative value when the search text is not found.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Substring");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");

        /// <summary>
        /// A field rather than a method; its value is a backslash on Windows and a forward slash on
        /// Unix-like systems.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.DirectorySeparatorChar");

        /// <summary>
        /// The result keeps the leading dot: C:\a\b.txt yields .txt, and a name with no dot yields
        /// an empty string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetExtension");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)1);

        /// <summary>
        /// Keeps the final segment with its extension: C:\a\b.txt yields b.txt, and a path ending
        /// in a separator yields an empty string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetFileName");

        /// <summary>
        /// GetVersionInfo throws FileNotFoundException for a missing file. The FileVersion property
        /// named in the next field can be null when the file has no version resource.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.FileVersionInfo.GetVersionInfo");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileVersion");

        /// <summary>
        /// DirectoryInfo is the directory counterpart of the FileInfo type named near the top of
        /// the atoms; this text too is fully qualified.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DirectoryInfo");

        /// <summary>
        /// Drops the final segment: C:\a\b.txt yields C:\a, and a root such as C:\ yields null.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetDirectoryName");

        /// <summary>
        /// A relative path is resolved against the process's current directory, so a\b.txt with
        /// current directory C:\w yields C:\w\a\b.txt.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetFullPath");

        /// <summary>
        /// Environment.GetFolderPath takes an Environment.SpecialFolder value, like the ones whose
        /// names are stored in the fields after TemporaryFolder, and returns an empty string when
        /// the folder does not exist.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1851 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.GetFolderPath");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpecialFolderConst");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1857 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)2);

        /// <summary>
        /// The path returned by GetTempPath ends with a directory separator. GetTempFileName in the
        /// next field returns a path and also creates an empty file at that path.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetTempPath");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetTempFileName");

        /// <summary>
        /// In .NET, File.Move throws IOException when the destination exists, unless an overload
        /// with an overwrite flag is used; Directory.Move in the next field throws when the target
        /// directory exists.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Move");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1907 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.Move");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1927 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForReading");

        /// <summary>
        /// FileMode.OpenOrCreate opens an existing file or creates a new one; FileMode.Append in
        /// the next field also positions the stream at the end and works only with write access.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m936 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.OpenOrCreate");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.Append");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m942 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom((long)8);

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenTextFile");

        /// <summary>
        /// In .NET, DirectoryInfo.GetFiles and GetDirectories (a few fields below) return arrays,
        /// which are empty when nothing matches.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1022 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFiles");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11045 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");

        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1054 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDirectories");

        /// <summary>
        /// Last field of the table. Like every atom above it, it is set once during type
        /// initialization and can be replaced by any code that assigns to it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AtEndOfStream");
    }
}
