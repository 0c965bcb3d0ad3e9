/*
 * Declares, as public static fields, the atoms of an s-expression table. The string atoms name
 * file-system members of the scripting model, such as OpenTextFile, GetFiles and Parent, alongside
 * .NET names from System.IO, System.Diagnostics and Microsoft.VisualBasic, and the labels
 * TYPEMAPS, DEFAULTPROPERTIES and ACTIVEXTOINTRINSIC. The atom fields are built by static
 * initializers when the class is first used. The many Compound fields start as null, and nothing
 * in this class assigns them. Because every field is static and none is readonly, all callers
 * share one copy, and any of them can replace a value for the rest of the process.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel
{
/// <summary>
/// Serialization of a [Serializable] type covers instance fields only, and this class has only
/// static ones, so a serialized instance carries none of these atoms.
/// </summary>
[Serializable()]
public class xxxxx
{
    /// <summary>
    /// Every Compound field from here down to z143 is declared null, and reading one before
    /// something assigns it yields null. Code that walks these fields has to set them first or
    /// check each one for null.
    /// </summary>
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
/// z143 is the last Compound field. The atoms after it get real values, and static initializers run
/// in declaration order, from m1054 down to m6.
/// </summary>
public static Compound z143 = null;
/// <summary>
/// The literals mix bare member names of the scripting model, such as GetDirectories and Parent,
/// with fully qualified .NET names further down, such as System.IO.File.Move. Editing a literal
/// changes only the text the atom carries.
/// </summary>
public static StringAtom m1054 = new StringAtom("GetDirectories");
public static StringAtom z11045 = new StringAtom("Parent");
public static StringAtom m1040 = new StringAtom("Size");
public static StringAtom m1022 = new StringAtom("GetFiles");
public static StringAtom m950 = new StringAtom("OpenTextFile");
/// <summary>
/// Integer atoms take long literals, hence the L suffix. The class holds four of them, with the
/// values 8, 2, 1 and 0, each in its own field.
/// </summary>
public static IntegerAtom m942 = new IntegerAtom(8L);
/// <summary>
/// FileMode members are stored as text, not as enum values, so the compiler checks none of them. A
/// misspelled member name still compiles.
/// </summary>
public static StringAtom z1939 = new StringAtom("System.IO.FileMode.Append");
public static StringAtom m936 = new StringAtom("System.IO.FileMode.OpenOrCreate");
/// <summary>
/// ForReading is a bare scripting constant name, unlike the fully qualified FileMode strings on
/// either side of it.
/// </summary>
public static StringAtom z1927 = new StringAtom("ForReading");
public static StringAtom z1907 = new StringAtom("System.IO.Directory.Move");
public static StringAtom m890 = new StringAtom("System.IO.File.Move");
public static StringAtom z1873 = new StringAtom("System.IO.Path.GetTempFileName");
public static StringAtom z1859 = new StringAtom("System.IO.Path.GetTempPath");
public static IntegerAtom z1857 = new IntegerAtom(2L);
public static StringAtom m854 = new StringAtom("SpecialFolderConst");
/// <summary>
/// Environment.GetFolderPath is written without the System prefix, unlike the System.IO names
/// around it, so its text differs from a fully qualified spelling.
/// </summary>
public static StringAtom z1851 = new StringAtom("Environment.GetFolderPath");
public static StringAtom m830 = new StringAtom("System.IO.Path.GetFullPath");
public static StringAtom m814 = new StringAtom("System.IO.Path.GetDirectoryName");
public static StringAtom m798 = new StringAtom("System.IO.DirectoryInfo");
public static StringAtom z1781 = new StringAtom("FileVersion");
/// <summary>
/// FileVersionInfo.GetVersionInfo is the static lookup that returns a FileVersionInfo object.
/// FileVersion, held separately in z1781, is a property read from that object.
/// </summary>
public static StringAtom z1779 = new StringAtom("System.Diagnostics.FileVersionInfo.GetVersionInfo");
public static StringAtom z1763 = new StringAtom("System.IO.Path.GetFileName");
public static IntegerAtom m732 = new IntegerAtom(1L);
public static StringAtom m730 = new StringAtom("System.IO.Path.GetExtension");
public static StringAtom m714 = new StringAtom("System.IO.Path.DirectorySeparatorChar");
public static StringAtom m712 = new StringAtom("IndexOf");
public static StringAtom z1709 = new StringAtom("Substring");
public static StringAtom z1707 = new StringAtom("System.IO.Path.GetPathRoot");
public static StringAtom m690 = new StringAtom("System.IO.DriveInfo");
public static StringAtom z1673 = new StringAtom("System.IO.Path.GetFileNameWithoutExtension");
public static StringAtom m642 = new StringAtom("System.IO.File.Exists");
public static StringAtom z1625 = new StringAtom("System.IO.Directory.Exists");
public static StringAtom m608 = new StringAtom("System.IO.DriveInfo.GetDrives");
public static StringAtom z1599 = new StringAtom("System.IO.Directory.Delete");
public static StringAtom z1581 = new StringAtom("System.IO.File.Delete");
public static StringAtom z1579 = new StringAtom("DeleteFile");
public static StringAtom m536 = new StringAtom("System.IO.FileStream");
public static StringAtom m534 = new StringAtom("CreateTextFile");
public static StringAtom z1527 = new StringAtom("System.IO.FileMode.Create");
public static StringAtom m520 = new StringAtom("System.IO.FileMode.CreateNew");
public static IntegerAtom z1511 = new IntegerAtom(0L);
public static StringAtom m488 = new StringAtom("System.IO.Directory.CreateDirectory");
/// <summary>
/// In Visual Basic, CopyDirectory belongs to the FileSystem object of the Computer class, which
/// explains why Microsoft.VisualBasic.Devices.Computer and MyComputer sit next to it. Unlike
/// System.IO.File.Copy, it copies a whole directory tree.
/// </summary>
public static StringAtom z1461 = new StringAtom("FileSystem.CopyDirectory");
public static StringAtom z1455 = new StringAtom("Microsoft.VisualBasic.Devices.Computer");
public static StringAtom z1451 = new StringAtom("MyComputer");
public static StringAtom m420 = new StringAtom("System.IO.File.Copy");
public static StringAtom z1373 = new StringAtom("Object");
public static StringAtom m334 = new StringAtom("System.IO.FileAccess.Write");
public static StringAtom z1329 = new StringAtom("System.IO.FileAccess.Read");
public static StringAtom m324 = new StringAtom("System.IO.FileAccess.ReadWrite");
/// <summary>
/// FileAccess is held both as a bare type name here and through its three members Read, Write and
/// ReadWrite, each fully qualified in the fields above.
/// </summary>
public static StringAtom m318 = new StringAtom("System.IO.FileAccess");
public static StringAtom z1313 = new StringAtom("System.IO.FileAttributes.Device");
public static StringAtom m308 = new StringAtom("System.IO.FileAttributes.System");
public static StringAtom z1303 = new StringAtom("System.IO.FileAttributes.ReadOnly");
public static StringAtom m298 = new StringAtom("System.IO.FileAttributes.Normal");
public static StringAtom z1293 = new StringAtom("System.IO.FileAttributes.Hidden");
public static StringAtom m288 = new StringAtom("System.IO.FileAttributes.Directory");
public static StringAtom z1283 = new StringAtom("System.IO.FileAttributes.Compressed");
public static StringAtom m278 = new StringAtom("System.IO.FileAttributes.Archive");
public static StringAtom z1273 = new StringAtom("Alias");
/// <summary>
/// z1267 names the FileAttributes type. The eight fields above it each name one of its members,
/// from Archive to Device, all written out in full.
/// </summary>
public static StringAtom z1267 = new StringAtom("System.IO.FileAttributes");
/// <summary>
/// Windows and System are qualified members of SpecialFolder, while TemporaryFolder is a bare name.
/// The .NET SpecialFolder enum has no temporary-folder member; the temp directory comes from
/// System.IO.Path.GetTempPath, which is held in z1859.
/// </summary>
public static StringAtom m262 = new StringAtom("Environment.SpecialFolder.Windows");
public static StringAtom z1257 = new StringAtom("Environment.SpecialFolder.System");
public static StringAtom m252 = new StringAtom("TemporaryFolder");
public static StringAtom z1245 = new StringAtom("Environment.SpecialFolder");
public static StringAtom z1217 = new StringAtom("Delete");
public static StringAtom m200 = new StringAtom("IOMode");
public static StringAtom z1197 = new StringAtom("System.IO.FileMode.Open");
/// <summary>
/// Open and IOMode are bare scripting names, while System.IO.FileMode.Open sits between them in its
/// qualified form. These are three separate atoms that share no text object.
/// </summary>
public static StringAtom z1195 = new StringAtom("Open");
public static StringAtom m178 = new StringAtom("Length");
public static StringAtom z1159 = new StringAtom("Folder");
public static StringAtom z1157 = new StringAtom("Scripting");
public static StringAtom z1155 = new StringAtom("Directory");
public static StringAtom m150 = new StringAtom("FullName");
/// <summary>
/// Directory.FullName is one dotted string in a single atom, not two atoms. FullName on its own is
/// held separately in m150.
/// </summary>
public static StringAtom z1145 = new StringAtom("Directory.FullName");
public static StringAtom z1143 = new StringAtom("System.IO.Path.Combine");
public static StringAtom z1131 = new StringAtom("tempFile");
public static StringAtom m126 = new StringAtom("MoveTo");
public static StringAtom z1109 = new StringAtom("Name");
public static StringAtom m100 = new StringAtom("LastAccessTime");
public static StringAtom z195 = new StringAtom("LastWriteTime");
public static StringAtom m90 = new StringAtom("CreationTime");
public static StringAtom z185 = new StringAtom("CopyTo");
public static StringAtom z157 = new StringAtom("FileAttribute");
public static StringAtom z155 = new StringAtom("Attributes");
public static StringAtom m48 = new StringAtom("Path");
/// <summary>
/// These upper-case labels are not API names, unlike the mixed-case member names elsewhere.
/// Together with System.IO.FileInfo in m42, they are among the last atoms initialized.
/// </summary>
public static StringAtom z147 = new StringAtom("DEFAULTPROPERTIES");
public static StringAtom m44 = new StringAtom("TYPEMAPS");
public static StringAtom m42 = new StringAtom("System.IO.FileInfo");
public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
public static StringAtom m6 = new StringAtom("");
    }
}
