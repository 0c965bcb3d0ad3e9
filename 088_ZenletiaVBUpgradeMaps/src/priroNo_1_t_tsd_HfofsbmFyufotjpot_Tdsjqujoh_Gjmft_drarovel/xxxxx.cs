/*
 * Holds a set of shared static s-expression values: Compound fields that start out null, and
 * StringAtom and IntegerAtom fields that the static initializers build from fixed literals. The
 * string literals include qualified .NET names from System.IO, System.Diagnostics and Environment,
 * Scripting-style member names such as OpenTextFile, ReadLine and AtEndOfStream, and the
 * upper-case labels TYPEMAPS, DEFAULTPROPERTIES and ACTIVEXTOINTRINSIC. The class declares no
 * methods, constructors or instance fields, so other code reads these fields directly by name.
 * Because every field is static, all readers share the same instances.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel
{
	/// <summary>
	/// Serialization covers instance fields only, and this class declares none, so a serialized
	/// instance carries none of the values below.
	/// </summary>
	[System.Serializable()]
	public class xxxxx
	{
		/// <summary>
		/// Every Compound field in this block starts as null, and nothing in this class assigns
		/// one. Dereferencing a field before a value has been stored in it throws a
		/// NullReferenceException.
		/// </summary>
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
		/// <summary>
		/// Like the rest of the block, this field is public and not readonly. Any code can replace
		/// it, and every user of the class then sees the replacement.
		/// </summary>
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
		/// This is the last Compound field. The fields are declared in no numeric order of their
		/// suffixes, so a field cannot be located by its position here.
		/// </summary>
		public static Compound z143 = null;
		/// <summary>
		/// From here on, each StringAtom wraps one literal and is built by a static field
		/// initializer. The initializers run in textual order, but none reads another field, so the
		/// order does not change any value.
		/// </summary>
		public static StringAtom m1488 = new StringAtom("mapped");
		public static StringAtom z11345 = new StringAtom("blankLines");
		public static StringAtom m1330 = new StringAtom("WriteLine");
		public static StringAtom m1312 = new StringAtom("ToCharArray");
		public static StringAtom z11309 = new StringAtom("Write");
		public static StringAtom m1290 = new StringAtom("Line");
		public static StringAtom z11285 = new StringAtom("Skip");
		public static StringAtom m1280 = new StringAtom("SkipLine");
		public static StringAtom z11273 = new StringAtom("ReadToEnd");
		public static StringAtom z11255 = new StringAtom("ReadLine");
		/// <summary>
		/// A fully qualified method name is held as plain text. The atom only carries the name;
		/// nothing in this class resolves or calls it.
		/// </summary>
		public static StringAtom z11237 = new StringAtom("System.Text.Encoding.UTF8.GetString");
		public static StringAtom z11227 = new StringAtom("streamBuffer");
		public static StringAtom z11207 = new StringAtom("ToString");
		public static StringAtom z11205 = new StringAtom("Read");
		public static StringAtom m1186 = new StringAtom("Writer");
		/// <summary>
		/// Stored verbatim, including the hyphen and the trailing exclamation mark. Any code that
		/// matches against this atom must use exactly this spelling.
		/// </summary>
		public static StringAtom z11183 = new StringAtom("match-case!");
		public static StringAtom z11181 = new StringAtom("Close");
		/// <summary>
		/// An IntegerAtom built from a long literal, here -1. The L suffix makes the argument
		/// 64-bit, whatever the width of the value it is later compared with.
		/// </summary>
		public static IntegerAtom m1154 = new IntegerAtom(-1L);
		public static StringAtom m1152 = new StringAtom("Peek");
		public static StringAtom m1146 = new StringAtom("Reader");
		public static StringAtom m1136 = new StringAtom("AtEndOfStream");
		public static StringAtom m1054 = new StringAtom("GetDirectories");
		public static StringAtom z11045 = new StringAtom("Parent");
		public static StringAtom m1040 = new StringAtom("Size");
		public static StringAtom m1022 = new StringAtom("GetFiles");
		public static StringAtom m950 = new StringAtom("OpenTextFile");
		/// <summary>
		/// IntegerAtom fields are interspersed with the string atoms rather than grouped. The class
		/// holds five of them, with the values -1, 8, 2, 1 and 0.
		/// </summary>
		public static IntegerAtom m942 = new IntegerAtom(8L);
		/// <summary>
		/// FileMode members are kept as qualified text, for example "System.IO.FileMode.Append". No
		/// System.IO.FileMode enum value is created, so renaming or retyping these strings does not
		/// affect compilation.
		/// </summary>
		public static StringAtom z1939 = new StringAtom("System.IO.FileMode.Append");
		public static StringAtom m936 = new StringAtom("System.IO.FileMode.OpenOrCreate");
		public static StringAtom z1927 = new StringAtom("ForReading");
		public static StringAtom z1907 = new StringAtom("System.IO.Directory.Move");
		public static StringAtom m890 = new StringAtom("System.IO.File.Move");
		public static StringAtom z1873 = new StringAtom("System.IO.Path.GetTempFileName");
		public static StringAtom z1859 = new StringAtom("System.IO.Path.GetTempPath");
		public static IntegerAtom z1857 = new IntegerAtom(2L);
		public static StringAtom m854 = new StringAtom("SpecialFolderConst");
		public static StringAtom z1851 = new StringAtom("Environment.GetFolderPath");
		public static StringAtom m830 = new StringAtom("System.IO.Path.GetFullPath");
		public static StringAtom m814 = new StringAtom("System.IO.Path.GetDirectoryName");
		/// <summary>
		/// A type name is stored as a string. The class never creates a DirectoryInfo and never
		/// touches the file system.
		/// </summary>
		public static StringAtom m798 = new StringAtom("System.IO.DirectoryInfo");
		public static StringAtom z1781 = new StringAtom("FileVersion");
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
		/// This text has no "System." prefix, unlike most neighbouring names. A consumer comparing
		/// it with fully qualified names must allow for that.
		/// </summary>
		public static StringAtom z1461 = new StringAtom("FileSystem.CopyDirectory");
		/// <summary>
		/// The Visual Basic Computer type is named in full here, next to the shorter label in the
		/// field below. The two are separate atoms with separate text.
		/// </summary>
		public static StringAtom z1455 = new StringAtom("Microsoft.VisualBasic.Devices.Computer");
		public static StringAtom z1451 = new StringAtom("MyComputer");
		public static StringAtom m420 = new StringAtom("System.IO.File.Copy");
		public static StringAtom z1373 = new StringAtom("Object");
		/// <summary>
		/// The three FileAccess member names, Write, Read and ReadWrite, are followed by the bare
		/// enum type name, each in its own field.
		/// </summary>
		public static StringAtom m334 = new StringAtom("System.IO.FileAccess.Write");
		public static StringAtom z1329 = new StringAtom("System.IO.FileAccess.Read");
		public static StringAtom m324 = new StringAtom("System.IO.FileAccess.ReadWrite");
		public static StringAtom m318 = new StringAtom("System.IO.FileAccess");
		/// <summary>
		/// Eight FileAttributes member names follow, from Device down to Archive, each with the
		/// full System.IO.FileAttributes prefix. The unqualified enum name comes after the Alias
		/// atom.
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
		/// Environment.SpecialFolder member names are stored with the "Environment." prefix but
		/// without "System.". They are distinct text from the System.IO names above.
		/// </summary>
		public static StringAtom m262 = new StringAtom("Environment.SpecialFolder.Windows");
		public static StringAtom z1257 = new StringAtom("Environment.SpecialFolder.System");
		public static StringAtom m252 = new StringAtom("TemporaryFolder");
		public static StringAtom z1245 = new StringAtom("Environment.SpecialFolder");
		public static StringAtom z1217 = new StringAtom("Delete");
		public static StringAtom m200 = new StringAtom("IOMode");
		/// <summary>
		/// The qualified FileMode.Open name sits directly beside the bare word "Open". They are two
		/// separate atoms, so matching one never matches the other.
		/// </summary>
		public static StringAtom z1197 = new StringAtom("System.IO.FileMode.Open");
		public static StringAtom z1195 = new StringAtom("Open");
		public static StringAtom m178 = new StringAtom("Length");
		public static StringAtom z1159 = new StringAtom("Folder");
		public static StringAtom z1157 = new StringAtom("Scripting");
		public static StringAtom z1155 = new StringAtom("Directory");
		public static StringAtom m150 = new StringAtom("FullName");
		/// <summary>
		/// "Directory.FullName" is a dotted member path held as one string, not split into the
		/// separate "Directory" and "FullName" atoms declared nearby.
		/// </summary>
		public static StringAtom z1145 = new StringAtom("Directory.FullName");
		public static StringAtom z1143 = new StringAtom("System.IO.Path.Combine");
		public static StringAtom z1131 = new StringAtom("tempFile");
		public static StringAtom m126 = new StringAtom("MoveTo");
		public static StringAtom z1109 = new StringAtom("Name");
		/// <summary>
		/// The three timestamp property names, LastAccessTime, LastWriteTime and CreationTime, are
		/// stored as separate atoms in that order.
		/// </summary>
		public static StringAtom m100 = new StringAtom("LastAccessTime");
		public static StringAtom z195 = new StringAtom("LastWriteTime");
		public static StringAtom m90 = new StringAtom("CreationTime");
		public static StringAtom z185 = new StringAtom("CopyTo");
		public static StringAtom z157 = new StringAtom("FileAttribute");
		public static StringAtom z155 = new StringAtom("Attributes");
		public static StringAtom m48 = new StringAtom("Path");
		/// <summary>
		/// The three all-capital labels here and below, DEFAULTPROPERTIES, TYPEMAPS and
		/// ACTIVEXTOINTRINSIC, differ in case from every other literal in the class. Code that
		/// matches them by text must keep that casing.
		/// </summary>
		public static StringAtom z147 = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom m44 = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The only System.IO.FileInfo reference in the class is this string. The class creates no
		/// FileInfo object.
		/// </summary>
		public static StringAtom m42 = new StringAtom("System.IO.FileInfo");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
