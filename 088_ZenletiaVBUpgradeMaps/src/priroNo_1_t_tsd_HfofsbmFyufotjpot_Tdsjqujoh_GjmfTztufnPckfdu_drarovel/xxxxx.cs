/*
 * Holds a fixed set of parser atoms as public static fields of one class, with no methods of its
 * own. The StringAtom fields carry two kinds of text. Some are bare member names such as "CopyTo",
 * "MoveTo", "OpenTextFile" and "IOMode". Others are fully qualified .NET names such as
 * "System.IO.File.Copy", "System.IO.FileMode.Append" and "System.IO.DriveInfo.GetDrives". Every
 * Compound field starts as null and nothing in this class assigns one. All fields are static and
 * not readonly, so every user shares the same atom objects and sees any reassignment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_GjmfTztufnPckfdu_drarovel
{
    /// <summary>
    /// The attribute applies to instances, but the class declares only static members, so a
    /// serialized instance carries none of these atoms.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// String and integer atoms are built by static initializers when the type is first
        /// initialized. Each `new` yields its own atom object. No initializer reads another field,
        /// so reordering these declarations does not change any value.
        /// </summary>
        public static StringAtom m6 = new StringAtom("");
        /// <summary>
        /// This text and the ones at "DEFAULTPROPERTIES" and "TYPEMAPS" are the only all-upper-case
        /// strings in the class. The rest are mixed-case member or type names.
        /// </summary>
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        /// <summary>
        /// This is the first of many Compound fields left null. Dereferencing one before some other
        /// code stores a value throws a NullReferenceException.
        /// </summary>
        public static Compound z143 = null;
        public static StringAtom z147 = new StringAtom("DEFAULTPROPERTIES");
        /// <summary>
        /// The dotted text is stored as written. Nothing in this class checks that the named .NET
        /// type or member exists, so a misspelling would only surface where the atom is consumed.
        /// </summary>
        public static StringAtom m42 = new StringAtom("System.IO.FileInfo");
        public static StringAtom m44 = new StringAtom("TYPEMAPS");
        public static Compound m46 = null;
        public static StringAtom m48 = new StringAtom("Path");
        public static Compound z149 = null;
        /// <summary>
        /// "Attributes" and "FileAttribute" are separate atoms with different spellings. Code that
        /// picks one by text must use the exact form.
        /// </summary>
        public static StringAtom z155 = new StringAtom("Attributes");
        public static StringAtom z157 = new StringAtom("FileAttribute");
        public static Compound m58 = null;
        public static StringAtom z185 = new StringAtom("CopyTo");
        public static Compound m86 = null;
        public static StringAtom m90 = new StringAtom("CreationTime");
        public static Compound m96 = null;
        public static StringAtom z195 = new StringAtom("LastWriteTime");
        public static Compound z191 = null;
        public static StringAtom m100 = new StringAtom("LastAccessTime");
        public static Compound m110 = null;
        public static StringAtom m126 = new StringAtom("MoveTo");
        public static Compound m132 = null;
        public static Compound z1101 = null;
        public static StringAtom z1109 = new StringAtom("Name");
        public static Compound m142 = null;
        public static Compound m144 = null;
        public static Compound m146 = null;
        /// <summary>
        /// "tempFile" is mixed-case like a local name, unlike the member and type names around it.
        /// </summary>
        public static StringAtom z1131 = new StringAtom("tempFile");
        public static StringAtom z1143 = new StringAtom("System.IO.Path.Combine");
        public static StringAtom z1145 = new StringAtom("Directory.FullName");
        public static StringAtom m150 = new StringAtom("FullName");
        public static Compound z1151 = null;
        /// <summary>
        /// "Directory" appears here as a bare word, as part of "Directory.FullName" above, and
        /// inside "System.IO.FileAttributes.Directory" further down. Each is a distinct atom, so
        /// changing one leaves the others untouched.
        /// </summary>
        public static StringAtom z1155 = new StringAtom("Directory");
        public static StringAtom z1157 = new StringAtom("Scripting");
        public static StringAtom z1159 = new StringAtom("Folder");
        public static Compound m158 = null;
        public static Compound m160 = null;
        public static Compound z1179 = null;
        public static StringAtom z1195 = new StringAtom("Open");
        /// <summary>
        /// The bare name "Open" and the qualified "System.IO.FileMode.Open" are kept as two atoms
        /// rather than derived from each other.
        /// </summary>
        public static StringAtom z1197 = new StringAtom("System.IO.FileMode.Open");
        public static StringAtom m178 = new StringAtom("Length");
        public static Compound m196 = null;
        public static StringAtom m200 = new StringAtom("IOMode");
        public static Compound m198 = null;
        public static Compound z1201 = null;
        public static StringAtom z1217 = new StringAtom("Delete");
        public static Compound m218 = null;
        public static Compound m246 = null;
        public static Compound z1247 = null;
        public static Compound z1253 = null;
        /// <summary>
        /// The "Environment.SpecialFolder" texts here are partly qualified, without a leading
        /// "System.".
        /// </summary>
        public static StringAtom z1245 = new StringAtom("Environment.SpecialFolder");
        public static StringAtom m252 = new StringAtom("TemporaryFolder");
        public static Compound m258 = null;
        public static StringAtom z1257 = new StringAtom("Environment.SpecialFolder.System");
        public static StringAtom m262 = new StringAtom("Environment.SpecialFolder.Windows");
        public static Compound z1263 = null;
        public static StringAtom z1267 = new StringAtom("System.IO.FileAttributes");
        public static StringAtom z1273 = new StringAtom("Alias");
        public static Compound m268 = null;
        public static Compound z1269 = null;
        public static Compound m274 = null;
        /// <summary>
        /// Each FileAttributes member has its own atom, interleaved with null Compound fields.
        /// Adding a member means adding a new field; no collection here enumerates them.
        /// </summary>
        public static StringAtom m278 = new StringAtom("System.IO.FileAttributes.Archive");
        public static Compound z1279 = null;
        public static StringAtom z1283 = new StringAtom("System.IO.FileAttributes.Compressed");
        public static Compound m284 = null;
        public static Compound z1289 = null;
        public static StringAtom m288 = new StringAtom("System.IO.FileAttributes.Directory");
        public static Compound m294 = null;
        public static Compound z1299 = null;
        public static StringAtom z1293 = new StringAtom("System.IO.FileAttributes.Hidden");
        public static Compound m304 = null;
        public static Compound z1309 = null;
        public static StringAtom m298 = new StringAtom("System.IO.FileAttributes.Normal");
        public static Compound z1319 = null;
        public static StringAtom z1303 = new StringAtom("System.IO.FileAttributes.ReadOnly");
        public static Compound z1325 = null;
        public static StringAtom m308 = new StringAtom("System.IO.FileAttributes.System");
        public static Compound m314 = null;
        public static StringAtom z1313 = new StringAtom("System.IO.FileAttributes.Device");
        /// <summary>
        /// The FileAccess type name and its three members (Read, ReadWrite, Write) follow the same
        /// pattern as the FileAttributes block above.
        /// </summary>
        public static StringAtom m318 = new StringAtom("System.IO.FileAccess");
        public static Compound m320 = null;
        public static Compound z1335 = null;
        public static StringAtom z1329 = new StringAtom("System.IO.FileAccess.Read");
        public static Compound m330 = null;
        public static StringAtom m324 = new StringAtom("System.IO.FileAccess.ReadWrite");
        public static StringAtom m334 = new StringAtom("System.IO.FileAccess.Write");
        public static Compound m374 = null;
        public static StringAtom z1373 = new StringAtom("Object");
        public static Compound m376 = null;
        public static Compound z1401 = null;
        public static StringAtom m420 = new StringAtom("System.IO.File.Copy");
        public static Compound z1421 = null;
        public static Compound m452 = null;
        public static Compound m456 = null;
        public static Compound m462 = null;
        public static Compound z1489 = null;
        /// <summary>
        /// "MyComputer" sits next to the qualified "Microsoft.VisualBasic.Devices.Computer".
        /// "FileSystem.CopyDirectory" two lines below is a relative name, not a full namespace
        /// path.
        /// </summary>
        public static StringAtom z1451 = new StringAtom("MyComputer");
        public static StringAtom z1455 = new StringAtom("Microsoft.VisualBasic.Devices.Computer");
        public static StringAtom z1461 = new StringAtom("FileSystem.CopyDirectory");
        public static Compound z1521 = null;
        public static StringAtom m488 = new StringAtom("System.IO.Directory.CreateDirectory");
        /// <summary>
        /// This is the first of four IntegerAtom fields, holding 0. The others hold 1, 2 and 8.
        /// Their values are fixed at type initialization, but the fields themselves can be replaced
        /// like the string atoms.
        /// </summary>
        public static IntegerAtom z1511 = new IntegerAtom(0);
        /// <summary>
        /// The FileMode texts are spread over the class: Open above, CreateNew and Create here,
        /// Append and OpenOrCreate near the end.
        /// </summary>
        public static StringAtom m520 = new StringAtom("System.IO.FileMode.CreateNew");
        public static StringAtom z1527 = new StringAtom("System.IO.FileMode.Create");
        public static Compound m528 = null;
        public static Compound z1535 = null;
        public static Compound z1537 = null;
        public static StringAtom m534 = new StringAtom("CreateTextFile");
        public static StringAtom m536 = new StringAtom("System.IO.FileStream");
        public static StringAtom z1579 = new StringAtom("DeleteFile");
        public static StringAtom z1581 = new StringAtom("System.IO.File.Delete");
        public static StringAtom z1599 = new StringAtom("System.IO.Directory.Delete");
        public static Compound z1609 = null;
        public static Compound m580 = null;
        public static Compound m582 = null;
        public static StringAtom z1625 = new StringAtom("System.IO.Directory.Exists");
        public static Compound m600 = null;
        /// <summary>
        /// This text names a static method returning all drives, while "System.IO.DriveInfo"
        /// further down names the type itself. The two stay separate atoms.
        /// </summary>
        public static StringAtom m608 = new StringAtom("System.IO.DriveInfo.GetDrives");
        public static StringAtom m642 = new StringAtom("System.IO.File.Exists");
        public static Compound z1643 = null;
        public static Compound m626 = null;
        public static StringAtom z1673 = new StringAtom("System.IO.Path.GetFileNameWithoutExtension");
        public static Compound z1691 = null;
        public static Compound m674 = null;
        public static StringAtom m690 = new StringAtom("System.IO.DriveInfo");
        public static Compound m708 = null;
        public static StringAtom z1707 = new StringAtom("System.IO.Path.GetPathRoot");
        public static StringAtom z1709 = new StringAtom("Substring");
        public static Compound z1713 = null;
        public static StringAtom m712 = new StringAtom("IndexOf");
        public static Compound m710 = null;
        public static Compound z1715 = null;
        public static StringAtom m714 = new StringAtom("System.IO.Path.DirectorySeparatorChar");
        public static Compound z1731 = null;
        public static StringAtom m730 = new StringAtom("System.IO.Path.GetExtension");
        /// <summary>
        /// This is the second IntegerAtom, holding 1. It is a separate object from any other atom
        /// with the same value.
        /// </summary>
        public static IntegerAtom m732 = new IntegerAtom(1);
        public static Compound m748 = null;
        public static StringAtom z1763 = new StringAtom("System.IO.Path.GetFileName");
        public static Compound m764 = null;
        /// <summary>
        /// "FileVersion" is a property name, stored apart from the "GetVersionInfo" method text on
        /// the next line.
        /// </summary>
        public static StringAtom z1781 = new StringAtom("FileVersion");
        public static StringAtom z1779 = new StringAtom("System.Diagnostics.FileVersionInfo.GetVersionInfo");
        public static Compound z1799 = null;
        public static Compound m780 = null;
        public static Compound m782 = null;
        public static StringAtom m798 = new StringAtom("System.IO.DirectoryInfo");
        public static StringAtom m814 = new StringAtom("System.IO.Path.GetDirectoryName");
        public static StringAtom m830 = new StringAtom("System.IO.Path.GetFullPath");
        public static Compound z1831 = null;
        public static Compound z1815 = null;
        public static Compound m852 = null;
        /// <summary>
        /// "SpecialFolderConst" is stored as given, next to the partly qualified
        /// "Environment.GetFolderPath".
        /// </summary>
        public static StringAtom m854 = new StringAtom("SpecialFolderConst");
        public static StringAtom z1851 = new StringAtom("Environment.GetFolderPath");
        public static Compound z1855 = null;
        /// <summary>
        /// This is the third IntegerAtom, holding 2.
        /// </summary>
        public static IntegerAtom z1857 = new IntegerAtom(2);
        public static StringAtom z1859 = new StringAtom("System.IO.Path.GetTempPath");
        public static StringAtom z1873 = new StringAtom("System.IO.Path.GetTempFileName");
        public static Compound z1891 = null;
        public static Compound m860 = null;
        public static Compound m874 = null;
        public static Compound m908 = null;
        /// <summary>
        /// File.Move and Directory.Move are distinct texts, matching the separate File and
        /// Directory atoms for Copy, Delete and Exists above.
        /// </summary>
        public static StringAtom m890 = new StringAtom("System.IO.File.Move");
        public static StringAtom z1907 = new StringAtom("System.IO.Directory.Move");
        public static Compound m926 = null;
        public static Compound m928 = null;
        public static Compound z1937 = null;
        public static Compound m934 = null;
        public static StringAtom z1939 = new StringAtom("System.IO.FileMode.Append");
        public static StringAtom m936 = new StringAtom("System.IO.FileMode.OpenOrCreate");
        public static Compound m940 = null;
        /// <summary>
        /// This is the fourth IntegerAtom, holding 8. It is the largest integer value in the class.
        /// </summary>
        public static IntegerAtom m942 = new IntegerAtom(8);
        public static Compound m946 = null;
        /// <summary>
        /// "ForReading" and "OpenTextFile" are mixed-case bare names, stored separately from the
        /// qualified FileMode texts just above.
        /// </summary>
        public static StringAtom z1927 = new StringAtom("ForReading");
        public static StringAtom m950 = new StringAtom("OpenTextFile");
        public static Compound z1947 = null;
        /// <summary>
        /// This is the last field and, like the other Compound fields, it stays null unless code
        /// outside this class assigns it.
        /// </summary>
        public static Compound z1951 = null;
    }
}
