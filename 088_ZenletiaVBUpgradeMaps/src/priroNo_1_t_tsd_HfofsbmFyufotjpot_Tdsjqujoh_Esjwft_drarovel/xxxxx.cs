/*
 * Holds a fixed set of s-expression atoms as public static fields of one class, along with a set
 * of Compound slots. Most atoms are strings naming .NET members from System.IO, System.Text,
 * System.Diagnostics, Environment and Microsoft.VisualBasic.Devices, next to script-style file
 * names such as OpenTextFile, ReadLine and AtEndOfStream and a few integers. The static
 * initializers build each atom once, in textual order, before the first use of a static field of
 * the class. From then on every reader in the process shares that one instance. The Compound
 * fields are never assigned here, so any read returns null until some code stores a value.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Esjwft_drarovel {
    /// <summary>
    /// The attribute marks instances for runtime serialization, but static fields are never part of
    /// a serialized object. Serializing an instance of this class therefore records none of the
    /// atoms or compounds; they keep whatever values the current process holds.
    /// </summary>
    [Serializable]
    public class xxxxx {
        /// <summary>
        /// The constructor does nothing and no field belongs to an instance. Creating an object is
        /// not needed to reach any value here, because every field is read through the type name.
        /// </summary>
        public xxxxx() {
        }
        /// <summary>
        /// The explicit null matches the default a static reference field gets anyway. These fields
        /// are public and not readonly, so any code can replace one, and that single assignment is
        /// seen by every later reader in the process. Renaming or removing a field breaks any code
        /// that refers to it by name.
        /// </summary>
        public static Compound m1830 = null;
        public static Compound m1824 = null;
        public static Compound z11823 = null;
        public static Compound m1782 = null;
        public static Compound z11777 = null;
        public static Compound m1772 = null;
        public static Compound z11767 = null;
        public static Compound m1762 = null;
        public static Compound z11757 = null;
        public static Compound m1752 = null;
        public static Compound z11751 = null;
        public static Compound m1746 = null;
        public static Compound z11741 = null;
        public static Compound z11733 = null;
        public static Compound z11727 = null;
        public static Compound z11719 = null;
        public static Compound m1710 = null;
        public static Compound z11705 = null;
        public static Compound m1698 = null;
        public static Compound m1696 = null;
        public static Compound z11675 = null;
        public static Compound m1674 = null;
        public static Compound m1672 = null;
        public static Compound m1634 = null;
        public static Compound z11605 = null;
        public static Compound z11603 = null;
        public static Compound z11537 = null;
        public static Compound z11531 = null;
        public static Compound m1530 = null;
        public static Compound z11489 = null;
        public static Compound m1450 = null;
        public static Compound z11423 = null;
        public static Compound z11419 = null;
        public static Compound z11415 = null;
        public static Compound z11411 = null;
        public static Compound z11405 = null;
        public static Compound z11403 = null;
        public static Compound z11331 = null;
        public static Compound z11313 = null;
        public static Compound m1310 = null;
        public static Compound z11291 = null;
        public static Compound m1286 = null;
        public static Compound z11281 = null;
        public static Compound m1274 = null;
        public static Compound m1256 = null;
        public static Compound m1238 = null;
        public static Compound m1236 = null;
        public static Compound m1208 = null;
        public static Compound m1206 = null;
        public static Compound m1182 = null;
        public static Compound z11153 = null;
        public static Compound z11129 = null;
        public static Compound z11127 = null;
        public static Compound m1076 = null;
        public static Compound z11055 = null;
        public static Compound m1050 = null;
        public static Compound m1046 = null;
        public static Compound z11035 = null;
        public static Compound z11031 = null;
        public static Compound z11027 = null;
        public static Compound z11023 = null;
        public static Compound z11017 = null;
        public static Compound m1010 = null;
        public static Compound z11009 = null;
        public static Compound z11007 = null;
        /// <summary>
        /// No initializer among the Compound fields reads another field, so reordering these
        /// declarations does not change their starting values; each still begins as null.
        /// </summary>
        public static Compound z1951 = null;
        public static Compound z1947 = null;
        public static Compound m946 = null;
        public static Compound m940 = null;
        public static Compound z1937 = null;
        public static Compound m934 = null;
        public static Compound m928 = null;
        public static Compound m926 = null;
        public static Compound m908 = null;
        public static Compound z1891 = null;
        public static Compound m874 = null;
        public static Compound m860 = null;
        public static Compound z1855 = null;
        public static Compound m852 = null;
        public static Compound z1831 = null;
        public static Compound z1815 = null;
        public static Compound z1799 = null;
        public static Compound m782 = null;
        public static Compound m780 = null;
        public static Compound m764 = null;
        public static Compound m748 = null;
        public static Compound z1731 = null;
        public static Compound z1715 = null;
        public static Compound z1713 = null;
        public static Compound m710 = null;
        public static Compound m708 = null;
        public static Compound z1691 = null;
        public static Compound m674 = null;
        public static Compound z1643 = null;
        public static Compound m626 = null;
        public static Compound z1609 = null;
        public static Compound m600 = null;
        public static Compound m582 = null;
        public static Compound m580 = null;
        public static Compound z1537 = null;
        public static Compound z1535 = null;
        public static Compound m528 = null;
        public static Compound z1521 = null;
        public static Compound z1489 = null;
        public static Compound m462 = null;
        public static Compound m456 = null;
        public static Compound m452 = null;
        public static Compound z1421 = null;
        public static Compound z1401 = null;
        public static Compound m376 = null;
        public static Compound m374 = null;
        public static Compound z1335 = null;
        public static Compound m330 = null;
        public static Compound z1325 = null;
        public static Compound m320 = null;
        public static Compound z1319 = null;
        public static Compound m314 = null;
        public static Compound z1309 = null;
        public static Compound m304 = null;
        public static Compound z1299 = null;
        public static Compound m294 = null;
        public static Compound z1289 = null;
        public static Compound m284 = null;
        public static Compound z1279 = null;
        public static Compound m274 = null;
        public static Compound z1269 = null;
        public static Compound m268 = null;
        public static Compound z1263 = null;
        public static Compound m258 = null;
        public static Compound z1253 = null;
        public static Compound z1247 = null;
        public static Compound m246 = null;
        public static Compound m218 = null;
        public static Compound z1201 = null;
        public static Compound m198 = null;
        public static Compound m196 = null;
        public static Compound z1179 = null;
        public static Compound m160 = null;
        public static Compound m158 = null;
        public static Compound z1151 = null;
        public static Compound m146 = null;
        public static Compound m144 = null;
        public static Compound m142 = null;
        public static Compound m132 = null;
        public static Compound m110 = null;
        public static Compound z1101 = null;
        public static Compound m96 = null;
        public static Compound z191 = null;
        public static Compound m86 = null;
        public static Compound m58 = null;
        public static Compound z149 = null;
        public static Compound m46 = null;
        /// <summary>
        /// This is the last Compound slot. Everything after it is built eagerly with new, so
        /// touching any static field of the class first constructs every atom below.
        /// </summary>
        public static Compound z143 = null;
        /// <summary>
        /// Each DriveType member atom is constructed from the fully qualified text exactly as
        /// written. Editing the literal changes the value for every user of the field, because only
        /// one instance exists.
        /// </summary>
        public static StringAtom z11781 = new StringAtom("System.IO.DriveType.Ram");
        public static StringAtom m1776 = new StringAtom("System.IO.DriveType.CDRom");
        public static StringAtom z11771 = new StringAtom("System.IO.DriveType.Network");
        public static StringAtom m1766 = new StringAtom("System.IO.DriveType.Fixed");
        public static StringAtom z11761 = new StringAtom("System.IO.DriveType.Removable");
        public static StringAtom m1756 = new StringAtom("System.IO.DriveType.Unknown");
        /// <summary>
        /// The bare type name System.IO.DriveType sits next to its six qualified members (Ram,
        /// CDRom, Network, Fixed, Removable, Unknown), so both forms are available as separate
        /// atoms.
        /// </summary>
        public static StringAtom m1750 = new StringAtom("System.IO.DriveType");
        /// <summary>
        /// Unlike the atoms above, these are unqualified member names for drive properties, such as
        /// VolumeLabel, TotalSize, SerialNumber, IsReady and AvailableFreeSpace. DriveType appears
        /// both bare and as DriveTypeConst, giving two distinct atoms.
        /// </summary>
        public static StringAtom z11745 = new StringAtom("VolumeLabel");
        public static StringAtom m1740 = new StringAtom("TotalSize");
        public static StringAtom m1732 = new StringAtom("SerialNumber");
        public static StringAtom m1726 = new StringAtom("RootDirectory");
        public static StringAtom m1718 = new StringAtom("IsReady");
        public static StringAtom m1714 = new StringAtom("TotalFreeSpace");
        public static StringAtom z11709 = new StringAtom("DriveFormat");
        public static StringAtom m1704 = new StringAtom("DriveTypeConst");
        public static StringAtom m1702 = new StringAtom("DriveType");
        public static StringAtom z11681 = new StringAtom("AvailableFreeSpace");
        public static StringAtom m1604 = new StringAtom("Item");
        /// <summary>
        /// This lower-case text, like blankLines, streamBuffer and tempFile further down, is a
        /// plain identifier rather than a library member name.
        /// </summary>
        public static StringAtom m1488 = new StringAtom("mapped");
        public static StringAtom z11345 = new StringAtom("blankLines");
        /// <summary>
        /// The reading and writing names that follow (WriteLine, Write, ReadLine, ReadToEnd, Read,
        /// Skip, SkipLine, Line, Close, Peek) are bare member names with no type qualifier.
        /// </summary>
        public static StringAtom m1330 = new StringAtom("WriteLine");
        public static StringAtom m1312 = new StringAtom("ToCharArray");
        public static StringAtom z11309 = new StringAtom("Write");
        public static StringAtom m1290 = new StringAtom("Line");
        public static StringAtom z11285 = new StringAtom("Skip");
        public static StringAtom m1280 = new StringAtom("SkipLine");
        public static StringAtom z11273 = new StringAtom("ReadToEnd");
        public static StringAtom z11255 = new StringAtom("ReadLine");
        /// <summary>
        /// The whole call path, including the UTF8 property, is held as one string, not split into
        /// separate atoms.
        /// </summary>
        public static StringAtom z11237 = new StringAtom("System.Text.Encoding.UTF8.GetString");
        public static StringAtom z11227 = new StringAtom("streamBuffer");
        public static StringAtom z11207 = new StringAtom("ToString");
        public static StringAtom z11205 = new StringAtom("Read");
        public static StringAtom m1186 = new StringAtom("Writer");
        /// <summary>
        /// This is the only atom here whose text has a hyphen and a trailing exclamation mark, so
        /// it does not read as a .NET member name.
        /// </summary>
        public static StringAtom z11183 = new StringAtom("match-case!");
        public static StringAtom z11181 = new StringAtom("Close");
        /// <summary>
        /// This is the first of five integer atoms, holding -1, 8, 2, 1 and 0, which are placed
        /// among the strings. They are built and shared the same way as the string atoms.
        /// </summary>
        public static IntegerAtom m1154 = new IntegerAtom(-1);
        public static StringAtom m1152 = new StringAtom("Peek");
        public static StringAtom m1146 = new StringAtom("Reader");
        public static StringAtom m1136 = new StringAtom("AtEndOfStream");
        /// <summary>
        /// GetDirectories, GetFiles, Parent and Size are unqualified member names, matched in form
        /// by OpenTextFile and CreateTextFile nearby.
        /// </summary>
        public static StringAtom m1054 = new StringAtom("GetDirectories");
        public static StringAtom z11045 = new StringAtom("Parent");
        public static StringAtom m1040 = new StringAtom("Size");
        public static StringAtom m1022 = new StringAtom("GetFiles");
        public static StringAtom m950 = new StringAtom("OpenTextFile");
        public static IntegerAtom m942 = new IntegerAtom(8);
        /// <summary>
        /// The FileMode members are spread across several fields: Append, OpenOrCreate, Create,
        /// CreateNew and Open. Each is fully qualified.
        /// </summary>
        public static StringAtom z1939 = new StringAtom("System.IO.FileMode.Append");
        public static StringAtom m936 = new StringAtom("System.IO.FileMode.OpenOrCreate");
        public static StringAtom z1927 = new StringAtom("ForReading");
        /// <summary>
        /// Moves for directories and for files are separate atoms, as are the two temporary-path
        /// helpers that follow.
        /// </summary>
        public static StringAtom z1907 = new StringAtom("System.IO.Directory.Move");
        public static StringAtom m890 = new StringAtom("System.IO.File.Move");
        public static StringAtom z1873 = new StringAtom("System.IO.Path.GetTempFileName");
        public static StringAtom z1859 = new StringAtom("System.IO.Path.GetTempPath");
        public static IntegerAtom z1857 = new IntegerAtom(2);
        public static StringAtom m854 = new StringAtom("SpecialFolderConst");
        /// <summary>
        /// Environment.GetFolderPath is qualified only from Environment, while the System.IO.Path
        /// helpers around it carry the full namespace.
        /// </summary>
        public static StringAtom z1851 = new StringAtom("Environment.GetFolderPath");
        public static StringAtom m830 = new StringAtom("System.IO.Path.GetFullPath");
        public static StringAtom m814 = new StringAtom("System.IO.Path.GetDirectoryName");
        public static StringAtom m798 = new StringAtom("System.IO.DirectoryInfo");
        public static StringAtom z1781 = new StringAtom("FileVersion");
        /// <summary>
        /// The version lookup call path and the FileVersion property name are kept as two atoms
        /// rather than one dotted string.
        /// </summary>
        public static StringAtom z1779 = new StringAtom("System.Diagnostics.FileVersionInfo.GetVersionInfo");
        public static StringAtom z1763 = new StringAtom("System.IO.Path.GetFileName");
        public static IntegerAtom m732 = new IntegerAtom(1);
        public static StringAtom m730 = new StringAtom("System.IO.Path.GetExtension");
        public static StringAtom m714 = new StringAtom("System.IO.Path.DirectorySeparatorChar");
        public static StringAtom m712 = new StringAtom("IndexOf");
        public static StringAtom z1709 = new StringAtom("Substring");
        public static StringAtom z1707 = new StringAtom("System.IO.Path.GetPathRoot");
        /// <summary>
        /// The DriveInfo type name and its GetDrives method are separate atoms, each fully
        /// qualified.
        /// </summary>
        public static StringAtom m690 = new StringAtom("System.IO.DriveInfo");
        public static StringAtom z1673 = new StringAtom("System.IO.Path.GetFileNameWithoutExtension");
        public static StringAtom m642 = new StringAtom("System.IO.File.Exists");
        public static StringAtom z1625 = new StringAtom("System.IO.Directory.Exists");
        public static StringAtom m608 = new StringAtom("System.IO.DriveInfo.GetDrives");
        /// <summary>
        /// Deletes for directories and for files are fully qualified, while the DeleteFile name
        /// beside them is bare.
        /// </summary>
        public static StringAtom z1599 = new StringAtom("System.IO.Directory.Delete");
        public static StringAtom z1581 = new StringAtom("System.IO.File.Delete");
        public static StringAtom z1579 = new StringAtom("DeleteFile");
        public static StringAtom m536 = new StringAtom("System.IO.FileStream");
        public static StringAtom m534 = new StringAtom("CreateTextFile");
        public static StringAtom z1527 = new StringAtom("System.IO.FileMode.Create");
        public static StringAtom m520 = new StringAtom("System.IO.FileMode.CreateNew");
        public static IntegerAtom z1511 = new IntegerAtom(0);
        public static StringAtom m488 = new StringAtom("System.IO.Directory.CreateDirectory");
        /// <summary>
        /// CopyDirectory is qualified only from FileSystem. The full
        /// Microsoft.VisualBasic.Devices.Computer type name and the bare name MyComputer sit beside
        /// it as their own atoms.
        /// </summary>
        public static StringAtom z1461 = new StringAtom("FileSystem.CopyDirectory");
        public static StringAtom z1455 = new StringAtom("Microsoft.VisualBasic.Devices.Computer");
        public static StringAtom z1451 = new StringAtom("MyComputer");
        public static StringAtom m420 = new StringAtom("System.IO.File.Copy");
        public static StringAtom z1373 = new StringAtom("Object");
        /// <summary>
        /// The FileAccess type name is held together with its three members: Write, Read and
        /// ReadWrite.
        /// </summary>
        public static StringAtom m334 = new StringAtom("System.IO.FileAccess.Write");
        public static StringAtom z1329 = new StringAtom("System.IO.FileAccess.Read");
        public static StringAtom m324 = new StringAtom("System.IO.FileAccess.ReadWrite");
        public static StringAtom m318 = new StringAtom("System.IO.FileAccess");
        /// <summary>
        /// Eight FileAttributes members follow: Device, System, ReadOnly, Normal, Hidden,
        /// Directory, Compressed and Archive. The bare type name comes after them, with Alias
        /// between.
        /// </summary>
        public static StringAtom z1313 = new StringAtom("System.IO.FileAttributes.Device");
        public static StringAtom m308 = new StringAtom("System.IO.FileAttributes.System");
        public static StringAtom z1303 = new StringAtom("System.IO.FileAttributes.ReadOnly");
        public static StringAtom m298 = new StringAtom("System.IO.FileAttributes.Normal");
        public static StringAtom z1293 = new StringAtom("System.IO.FileAttributes.Hidden");
        public static StringAtom m288 = new StringAtom("System.IO.FileAttributes.Directory");
        public static StringAtom z1283 = new StringAtom("System.IO.FileAttributes.Compressed");
        public static StringAtom m278 = new StringAtom("System.IO.FileAttributes.Archive");
        public static StringAtom z1273 = new StringAtom("Alias");
        public static StringAtom z1267 = new StringAtom("System.IO.FileAttributes");
        /// <summary>
        /// The SpecialFolder members Windows and System are qualified from Environment, as is the
        /// type name. TemporaryFolder is bare.
        /// </summary>
        public static StringAtom m262 = new StringAtom("Environment.SpecialFolder.Windows");
        public static StringAtom z1257 = new StringAtom("Environment.SpecialFolder.System");
        public static StringAtom m252 = new StringAtom("TemporaryFolder");
        public static StringAtom z1245 = new StringAtom("Environment.SpecialFolder");
        public static StringAtom z1217 = new StringAtom("Delete");
        public static StringAtom m200 = new StringAtom("IOMode");
        public static StringAtom z1197 = new StringAtom("System.IO.FileMode.Open");
        public static StringAtom z1195 = new StringAtom("Open");
        public static StringAtom m178 = new StringAtom("Length");
        public static StringAtom z1159 = new StringAtom("Folder");
        public static StringAtom z1157 = new StringAtom("Scripting");
        /// <summary>
        /// Directory, FullName and Directory.FullName are three different atoms, and the dotted
        /// form is kept as a single string.
        /// </summary>
        public static StringAtom z1155 = new StringAtom("Directory");
        public static StringAtom m150 = new StringAtom("FullName");
        public static StringAtom z1145 = new StringAtom("Directory.FullName");
        public static StringAtom z1143 = new StringAtom("System.IO.Path.Combine");
        public static StringAtom z1131 = new StringAtom("tempFile");
        public static StringAtom m126 = new StringAtom("MoveTo");
        public static StringAtom z1109 = new StringAtom("Name");
        /// <summary>
        /// The three timestamp property names are unqualified, like MoveTo, CopyTo and Name around
        /// them.
        /// </summary>
        public static StringAtom m100 = new StringAtom("LastAccessTime");
        public static StringAtom z195 = new StringAtom("LastWriteTime");
        public static StringAtom m90 = new StringAtom("CreationTime");
        public static StringAtom z185 = new StringAtom("CopyTo");
        public static StringAtom z157 = new StringAtom("FileAttribute");
        public static StringAtom z155 = new StringAtom("Attributes");
        /// <summary>
        /// TYPEMAPS, DEFAULTPROPERTIES and ACTIVEXTOINTRINSIC are the only upper-case atoms. Path
        /// and the fully qualified FileInfo type name are interleaved with them.
        /// </summary>
        public static StringAtom m48 = new StringAtom("Path");
        public static StringAtom z147 = new StringAtom("DEFAULTPROPERTIES");
        public static StringAtom m44 = new StringAtom("TYPEMAPS");
        public static StringAtom m42 = new StringAtom("System.IO.FileInfo");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
