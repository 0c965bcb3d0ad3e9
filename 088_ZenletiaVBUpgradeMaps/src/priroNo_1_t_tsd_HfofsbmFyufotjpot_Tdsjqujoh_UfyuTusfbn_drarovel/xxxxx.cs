/*
 * Keeps one shared set of s-expression atoms as public static fields, next to Compound fields that
 * all start as null. The StringAtom fields carry fixed text, much of it fully qualified names of
 * .NET file, path, directory, drive, stream and attribute members, plus short bare names such as
 * ReadLine or Close. The IntegerAtom fields carry the values -1, 0, 1, 2 and 8. The class has no
 * methods and no instance state, so it only holds data. Any code that reads or reassigns a field
 * shares that one value with every other reader in the process, because each static field has a
 * single slot for the whole type.
 */
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_UfyuTusfbn_drarovel;
using System;
using System.IO;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_UfyuTusfbn_drarovel {
    /// <summary>
    /// The type is marked serializable, but every field is static. Serializers that honor this
    /// attribute write instance fields only, so a serialized instance carries none of these atoms.
    /// The values exist only through the type itself, and nothing here needs an instance to be
    /// created.
    /// </summary>
    [System.Serializable]
    public class xxxxx {
        /// <summary>
        /// Static field initializers run once, in the order written, during type initialization.
        /// With no static constructor, the runtime may run them at any point before the first
        /// static field is read. Every atom below is therefore built before code can see any field,
        /// and all readers get the same instance until someone reassigns the field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("blankLines");
        /// <summary>
        /// None of the Compound fields in this class gets a value inside the class; each starts as
        /// null. Reading a member through one of them before some code stores a Compound throws
        /// NullReferenceException, so callers must either check for null or make sure the field was
        /// filled first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11331 = null;
        /// <summary>
        /// These fields are public and not readonly. Any code can replace an atom with another
        /// object, and from then on every reader sees the replacement. Changing one here changes it
        /// for the whole process, not for a single caller.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WriteLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11313 = null;
        /// <summary>
        /// The bare member names in this run (ToCharArray, Write, WriteLine, Skip, SkipLine,
        /// ReadToEnd, ReadLine, Read, Peek, Close) are mixed in with null Compound fields rather
        /// than grouped together. Declaration order changes only the order in which the
        /// initializers run, since each field is reached by its own name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1312 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToCharArray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1310 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11291 = null;
        /// <summary>
        /// Skip and SkipLine are two atoms with distinct text. A comparison of the whole text keeps
        /// them apart. A comparison that tests only whether the text starts with Skip would match
        /// both, so a lookup written that way has to try SkipLine first.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Skip");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1286 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SkipLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11281 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadToEnd");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1274 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadLine");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1256 = null;
        /// <summary>
        /// Two Compound fields stand next to each other here. They are independent slots: storing a
        /// value in one leaves the other null, so code that needs both has to set both.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1238 = null;
        /// <summary>
        /// The whole dotted call path is stored as a single text value, not broken into separate
        /// atoms for each part. The dots are characters inside this one atom, so code that compares
        /// it must use the full text, including the System.Text prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11237 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Text.Encoding.UTF8.GetString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1236 = null;
        /// <summary>
        /// Camel-cased, unlike the member names and dotted paths around it. Like every StringAtom
        /// here, the text is passed to the constructor exactly as written, so its letter case is
        /// part of the value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11227 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("streamBuffer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11207 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11205 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Read");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1208 = null;
        /// <summary>
        /// Writer here and Reader further down are separate atoms with plain capitalized text and
        /// no namespace prefix. A comparison against a qualified type name would not match either
        /// of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1186 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Writer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1206 = null;
        /// <summary>
        /// The only text in the class that contains a hyphen and ends with an exclamation mark. It
        /// is built the same way as the member names, as a StringAtom with its characters passed
        /// through unchanged.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11181 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1182 = null;
        /// <summary>
        /// Built from a long literal, so the value is held as a 64-bit integer. It is one of
        /// exactly five IntegerAtom fields in the class; the others hold 8, 2, 1 and 0, each in its
        /// own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1154 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11153 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Peek");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Reader");
        /// <summary>
        /// AtEndOfStream is stored as plain text with no owner type attached. It sits among Reader,
        /// Peek and the -1 atom, each of which is an unrelated field rather than part of one
        /// compound value.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AtEndOfStream");
        /// <summary>
        /// Three Compound fields in a row, all null. Nothing ties them together, so filling one
        /// leaves the other two unset.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11129 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11127 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076 = null;
        /// <summary>
        /// GetDirectories, Parent, Size and GetFiles are bare names with no namespace. Code that
        /// compares them must use this exact casing and no type prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1054 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetDirectories");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11055 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11045 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Parent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1050 = null;
        /// <summary>
        /// Four more consecutive Compound fields, each an independent null slot. Code that expects
        /// a populated tree has to assign each one separately.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1046 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11035 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1040 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11023 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1022 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetFiles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1010 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11007 = null;
        /// <summary>
        /// OpenTextFile is bare text, while the IntegerAtom on the next line holds 8 as a long. The
        /// two are separate fields, and pairing them means nothing beyond where they are declared.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OpenTextFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m942 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);
        /// <summary>
        /// Five FileMode names appear across the class (Append here, then OpenOrCreate, Create,
        /// CreateNew and Open). Each is spelled as the full System.IO.FileMode member path, so all
        /// five share that prefix and differ only in the last segment.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1939 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.Append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1947 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m946 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m940 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1937 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m936 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.OpenOrCreate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m934 = null;
        /// <summary>
        /// ForReading carries no namespace, unlike the FileMode paths around it. A comparison
        /// against a qualified enum name would not match this text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1927 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForReading");
        /// <summary>
        /// The Directory.Move and File.Move paths are separate atoms that differ only in their
        /// middle segment. A comparison of the full text is enough to tell them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1907 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.Move");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m890 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Move");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m926 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m908 = null;
        /// <summary>
        /// GetTempFileName and GetTempPath are distinct System.IO.Path member paths. Neither text
        /// is a prefix of the other, so even a comparison that tests only how the text starts keeps
        /// them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetTempFileName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1891 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetTempPath");
        /// <summary>
        /// Holds 2 as a long. It is independent of the other integer atoms: changing this field
        /// does not affect the fields holding 0, 1, 8 or -1.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1857 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpecialFolderConst");
        /// <summary>
        /// This path omits the System prefix that most dotted names in the class carry. An exact
        /// comparison against System.Environment.GetFolderPath would therefore not match this atom,
        /// and neither would a comparison in the other direction.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1851 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.GetFolderPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m852 = null;
        /// <summary>
        /// GetFullPath and GetDirectoryName are full System.IO.Path member paths, and DirectoryInfo
        /// names a type. All three are kept as separate atoms with their full text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetFullPath");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetDirectoryName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m798 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DirectoryInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799 = null;
        /// <summary>
        /// FileVersion is a bare property name, while the next line holds the full static method
        /// path on System.Diagnostics.FileVersionInfo. The two are unrelated fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1781 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileVersion");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Diagnostics.FileVersionInfo.GetVersionInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m782 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetFileName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764 = null;
        /// <summary>
        /// Holds 1 as a long, declared between the GetFileName and GetExtension paths. Its position
        /// has no effect on how other code finds it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m732 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetExtension");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m748 = null;
        /// <summary>
        /// DirectorySeparatorChar is spelled as a full System.IO.Path member path. IndexOf and
        /// Substring just below are bare names with no owner type, so the two styles need different
        /// comparisons.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m714 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.DirectorySeparatorChar");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexOf");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1709 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Substring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetPathRoot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1715 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m710 = null;
        /// <summary>
        /// The DriveInfo type name and the later DriveInfo.GetDrives path are two atoms. The longer
        /// text starts with the shorter one, so a comparison that tests only the start of the text
        /// would match both; a whole-text comparison keeps them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m690 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveInfo");
        /// <summary>
        /// GetFileNameWithoutExtension starts with the same text as the GetFileName path above. The
        /// same care applies: only a whole-text comparison keeps the two apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1673 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.GetFileNameWithoutExtension");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m708 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1691 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m674 = null;
        /// <summary>
        /// File.Exists and Directory.Exists are separate full paths that share a last segment. Code
        /// that looks only at the final part after the last dot cannot tell them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m642 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Exists");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.Exists");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1643 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.DriveInfo.GetDrives");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;
        /// <summary>
        /// Directory.Delete, File.Delete and the bare DeleteFile are three distinct texts, and the
        /// bare Delete atom further down is a fourth. Each is a separate field with no link to the
        /// others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.Delete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Delete");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeleteFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1609 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m600 = null;
        /// <summary>
        /// The FileStream type name is a full path, while CreateTextFile is bare. Each is its own
        /// atom, and nothing in the class joins them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m536 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileStream");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m534 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTextFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.Create");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m520 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.CreateNew");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1537 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1535 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;
        /// <summary>
        /// Holds 0 as a long. Like every integer atom here, it is a separate object and can be
        /// reassigned independently of the others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1511 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m488 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Directory.CreateDirectory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1521 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1489 = null;
        /// <summary>
        /// FileSystem.CopyDirectory carries only a partial dotted path. The Devices.Computer type
        /// on the next line is fully qualified, and MyComputer is bare, so the three texts need
        /// three different comparisons.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1461 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileSystem.CopyDirectory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1455 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.VisualBasic.Devices.Computer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MyComputer");
        /// <summary>
        /// File.Copy is a full System.IO.File path. Its declaration is followed by four null
        /// Compound fields, each an independent slot.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m420 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.File.Copy");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m462 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m456 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1421 = null;
        /// <summary>
        /// Object is bare text with a capital O. Like every other atom here, it is compared only by
        /// whatever code reads it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
        /// <summary>
        /// Three FileAccess values (Write, Read and ReadWrite) are full member paths, and the enum
        /// type name is a separate atom below them. ReadWrite and Read share a starting segment, so
        /// only a comparison of the whole text separates them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.Write");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.Read");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1401 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m376 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m374 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess.ReadWrite");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAccess");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1335 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m330 = null;
        /// <summary>
        /// Eight FileAttributes values are spelled as full member paths: Device, System, ReadOnly,
        /// Normal, Hidden, Directory, Compressed and Archive. Most have one or two null Compound
        /// fields declared beside them, and the enum type name itself is a separate atom further
        /// down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1313 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Device");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m320 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m314 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.ReadOnly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Normal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Hidden");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Directory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1299 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m294 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1283 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Compressed");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m278 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes.Archive");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m284 = null;
        /// <summary>
        /// Alias is bare text with no namespace, declared among the FileAttributes paths but
        /// unrelated to them by anything in the code.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1273 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Alias");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1279 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m274 = null;
        /// <summary>
        /// The enum type name is its own atom. It is a prefix of each FileAttributes value above,
        /// so a comparison that tests only the start of the text would match all of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileAttributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1269 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder.Windows");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder.System");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258 = null;
        /// <summary>
        /// TemporaryFolder is bare text. It sits next to the SpecialFolder names, but nothing in
        /// the class connects the two.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TemporaryFolder");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Environment.SpecialFolder");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1247 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1217 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Delete");
        /// <summary>
        /// IOMode, the FileMode.Open path and the bare word Open are three separate atoms. The bare
        /// Open is also the last segment of the path, so a comparison that looks only at the final
        /// segment would treat them as equal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IOMode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1197 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileMode.Open");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Open");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m218 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m198 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196 = null;
        /// <summary>
        /// Length, Folder and Scripting are bare capitalized words, each stored as its own atom
        /// with its casing intact.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Folder");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Scripting");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m160 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158 = null;
        /// <summary>
        /// Directory, FullName and Directory.FullName are three independent atoms. The joined text
        /// is not built from the other two, so changing one field leaves the others untouched.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1151 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FullName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m146 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Directory.FullName");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m144 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.Path.Combine");
        /// <summary>
        /// tempFile is camel-cased text, like streamBuffer above. It stands next to the
        /// Path.Combine path only by declaration.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("tempFile");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;
        /// <summary>
        /// MoveTo, Name, LastAccessTime, LastWriteTime, CreationTime and CopyTo are bare member
        /// names without an owner type. Code that compares them must match this exact casing.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MoveTo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1109 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m110 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastAccessTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LastWriteTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreationTime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CopyTo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86 = null;
        /// <summary>
        /// FileAttribute here is singular, while the enum path earlier ends in FileAttributes, and
        /// Attributes below is a third spelling. A comparison of the exact text treats all three as
        /// different.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileAttribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Path");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m46 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        /// <summary>
        /// DEFAULTPROPERTIES, TYPEMAPS and ACTIVEXTOINTRINSIC are all upper case, unlike the member
        /// names elsewhere. A case-sensitive comparison must use the same capitalization to match
        /// them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DEFAULTPROPERTIES");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
        /// <summary>
        /// The FileInfo type is spelled with its full System.IO prefix. It is declared between the
        /// upper-case atoms but is not linked to them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.IO.FileInfo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
