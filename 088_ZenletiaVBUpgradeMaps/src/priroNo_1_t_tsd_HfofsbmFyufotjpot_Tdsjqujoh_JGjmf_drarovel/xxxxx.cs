/*
 * Holds a flat set of public static atoms for the Kablok s-expression runtime, with no methods.
 * The string atoms name members of a scripting file-system API, such as OpenTextFile, ReadLine and
 * AtEndOfStream, next to System.IO, Environment and Visual Basic runtime names, such as
 * FileStream, File.Copy and the FileMode values; a few integer atoms sit among them. The string
 * and integer atoms get their values from field initializers when the type is first initialized.
 * The Compound fields have no initializer and stay null until something assigns them. Every reader
 * of a field shares the same static copy.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_JGjmf_drarovel
{
	using System;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// Runtime serialization writes instance fields only, and every field in this class is static,
	/// so a serialized instance carries none of these atoms; after deserialization the values are
	/// whatever the static fields already hold in that process.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Although this field is declared before the block of Compound fields, it is still set
		/// during type initialization, which runs static field initializers in the order they
		/// appear in the class text.
		/// </summary>
		public static StringAtom z11345 = new StringAtom("blankLines");
		/// <summary>
		/// The Compound fields from here down to z143 are declared without an initializer, so each
		/// reads as null until assigned, and dereferencing one before then throws a
		/// NullReferenceException.
		/// </summary>
		public static Compound m1450;
		public static Compound z11423;
		public static Compound z11419;
		public static Compound z11415;
		public static Compound z11411;
		public static Compound z11405;
		public static Compound z11403;
		public static Compound z11331;
		public static Compound z11313;
		public static Compound m1310;
		public static Compound z11291;
		public static Compound m1286;
		public static Compound z11281;
		public static Compound m1274;
		public static Compound m1256;
		public static Compound m1238;
		public static Compound m1236;
		public static Compound m1208;
		public static Compound m1206;
		public static Compound m1182;
		public static Compound z11153;
		public static Compound z11129;
		public static Compound z11127;
		public static Compound m1076;
		public static Compound z11055;
		public static Compound m1050;
		public static Compound m1046;
		public static Compound z11035;
		public static Compound z11031;
		public static Compound z11027;
		public static Compound z11023;
		public static Compound z11017;
		public static Compound m1010;
		public static Compound z11009;
		public static Compound z11007;
		public static Compound z1951;
		public static Compound z1947;
		public static Compound m946;
		public static Compound m940;
		public static Compound z1937;
		public static Compound m934;
		public static Compound m928;
		public static Compound m926;
		public static Compound m908;
		public static Compound z1891;
		public static Compound m874;
		public static Compound m860;
		public static Compound z1855;
		public static Compound m852;
		public static Compound z1831;
		public static Compound z1815;
		public static Compound z1799;
		public static Compound m782;
		public static Compound m780;
		public static Compound m764;
		public static Compound m748;
		public static Compound z1731;
		public static Compound z1715;
		public static Compound z1713;
		public static Compound m710;
		public static Compound m708;
		public static Compound z1691;
		public static Compound m674;
		public static Compound z1643;
		public static Compound m626;
		public static Compound z1609;
		public static Compound m600;
		public static Compound m582;
		public static Compound m580;
		public static Compound z1537;
		public static Compound z1535;
		public static Compound m528;
		public static Compound z1521;
		public static Compound z1489;
		public static Compound m462;
		public static Compound m456;
		public static Compound m452;
		public static Compound z1421;
		public static Compound z1401;
		public static Compound m376;
		public static Compound m374;
		public static Compound z1335;
		public static Compound m330;
		public static Compound z1325;
		public static Compound m320;
		public static Compound z1319;
		public static Compound m314;
		public static Compound z1309;
		public static Compound m304;
		public static Compound z1299;
		public static Compound m294;
		public static Compound z1289;
		public static Compound m284;
		public static Compound z1279;
		public static Compound m274;
		public static Compound z1269;
		public static Compound m268;
		public static Compound z1263;
		public static Compound m258;
		public static Compound z1253;
		public static Compound z1247;
		public static Compound m246;
		public static Compound m218;
		public static Compound z1201;
		public static Compound m198;
		public static Compound m196;
		public static Compound z1179;
		public static Compound m160;
		public static Compound m158;
		public static Compound z1151;
		public static Compound m146;
		public static Compound m144;
		public static Compound m142;
		public static Compound m132;
		public static Compound m110;
		public static Compound z1101;
		public static Compound m96;
		public static Compound z191;
		public static Compound m86;
		public static Compound m58;
		public static Compound z149;
		public static Compound m46;
		public static Compound z143;
		/// <summary>
		/// From here on every field has an initializer again. None of the fields in the class is
		/// readonly, so assigning a new atom to one replaces it for every reader of the class, not
		/// only for the code that made the assignment.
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
		/// Full dotted names such as this one are each held as one string literal, while bare
		/// member names such as Read and ToString are separate atoms; nothing in the class links a
		/// dotted name to the member names near it.
		/// </summary>
		public static StringAtom z11237 = new StringAtom("System.Text.Encoding.UTF8.GetString");
		public static StringAtom z11227 = new StringAtom("streamBuffer");
		public static StringAtom z11207 = new StringAtom("ToString");
		public static StringAtom z11205 = new StringAtom("Read");
		public static StringAtom m1186 = new StringAtom("Writer");
		public static StringAtom z11183 = new StringAtom("match-case!");
		public static StringAtom z11181 = new StringAtom("Close");
		/// <summary>
		/// IntegerAtom is given long literals, as the L suffix shows, so this is a 64-bit -1. The
		/// integer atoms sit among the string atoms by declaration order only, and no field ties
		/// one to the string beside it.
		/// </summary>
		public static IntegerAtom m1154 = new IntegerAtom(-1L);
		public static StringAtom m1152 = new StringAtom("Peek");
		public static StringAtom m1146 = new StringAtom("Reader");
		public static StringAtom m1136 = new StringAtom("AtEndOfStream");
		public static StringAtom m1054 = new StringAtom("GetDirectories");
		public static StringAtom z11045 = new StringAtom("Parent");
		public static StringAtom m1040 = new StringAtom("Size");
		public static StringAtom m1022 = new StringAtom("GetFiles");
		/// <summary>
		/// Scripting-side names such as OpenTextFile and ForReading appear next to
		/// System.IO.FileMode names such as Append and OpenOrCreate. The class stores only the
		/// names, and nothing in it records which name corresponds to which.
		/// </summary>
		public static StringAtom m950 = new StringAtom("OpenTextFile");
		public static IntegerAtom m942 = new IntegerAtom(8L);
		public static StringAtom z1939 = new StringAtom("System.IO.FileMode.Append");
		public static StringAtom m936 = new StringAtom("System.IO.FileMode.OpenOrCreate");
		public static StringAtom z1927 = new StringAtom("ForReading");
		public static StringAtom z1907 = new StringAtom("System.IO.Directory.Move");
		public static StringAtom m890 = new StringAtom("System.IO.File.Move");
		/// <summary>
		/// Of the two temp-path names, System.IO.Path.GetTempFileName creates an empty file on disk
		/// each time it is called, while GetTempPath only returns the folder path, so any code that
		/// calls the first one also inherits that file-creation side effect.
		/// </summary>
		public static StringAtom z1873 = new StringAtom("System.IO.Path.GetTempFileName");
		public static StringAtom z1859 = new StringAtom("System.IO.Path.GetTempPath");
		public static IntegerAtom z1857 = new IntegerAtom(2L);
		public static StringAtom m854 = new StringAtom("SpecialFolderConst");
		public static StringAtom z1851 = new StringAtom("Environment.GetFolderPath");
		public static StringAtom m830 = new StringAtom("System.IO.Path.GetFullPath");
		public static StringAtom m814 = new StringAtom("System.IO.Path.GetDirectoryName");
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
		/// Microsoft.VisualBasic.Devices.Computer and its FileSystem.CopyDirectory member belong to
		/// the Microsoft.VisualBasic library rather than System.IO, so code that resolves these
		/// names needs that library available.
		/// </summary>
		public static StringAtom z1461 = new StringAtom("FileSystem.CopyDirectory");
		public static StringAtom z1455 = new StringAtom("Microsoft.VisualBasic.Devices.Computer");
		public static StringAtom z1451 = new StringAtom("MyComputer");
		public static StringAtom m420 = new StringAtom("System.IO.File.Copy");
		public static StringAtom z1373 = new StringAtom("Object");
		public static StringAtom m334 = new StringAtom("System.IO.FileAccess.Write");
		public static StringAtom z1329 = new StringAtom("System.IO.FileAccess.Read");
		/// <summary>
		/// In the System.IO.FileAccess enum, ReadWrite is the union of the Read and Write flags:
		/// Read is 1, Write is 2, and ReadWrite is 3.
		/// </summary>
		public static StringAtom m324 = new StringAtom("System.IO.FileAccess.ReadWrite");
		public static StringAtom m318 = new StringAtom("System.IO.FileAccess");
		/// <summary>
		/// System.IO.FileAttributes is a flags enum, so one real attribute value can hold several
		/// of these members at once, for example ReadOnly together with Hidden. One atom per member
		/// name cannot represent such a combination on its own.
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
		/// Environment.SpecialFolder.Windows and System are values of the SpecialFolder enum. They
		/// turn into actual paths only when passed to Environment.GetFolderPath, which is named by
		/// z1851.
		/// </summary>
		public static StringAtom m262 = new StringAtom("Environment.SpecialFolder.Windows");
		public static StringAtom z1257 = new StringAtom("Environment.SpecialFolder.System");
		public static StringAtom m252 = new StringAtom("TemporaryFolder");
		public static StringAtom z1245 = new StringAtom("Environment.SpecialFolder");
		public static StringAtom z1217 = new StringAtom("Delete");
		public static StringAtom m200 = new StringAtom("IOMode");
		/// <summary>
		/// Among the FileMode names, Open throws FileNotFoundException when the file is missing,
		/// and CreateNew throws IOException when the file already exists. OpenOrCreate and Create
		/// succeed in both cases, and Create truncates an existing file.
		/// </summary>
		public static StringAtom z1197 = new StringAtom("System.IO.FileMode.Open");
		public static StringAtom z1195 = new StringAtom("Open");
		public static StringAtom m178 = new StringAtom("Length");
		public static StringAtom z1159 = new StringAtom("Folder");
		public static StringAtom z1157 = new StringAtom("Scripting");
		public static StringAtom z1155 = new StringAtom("Directory");
		public static StringAtom m150 = new StringAtom("FullName");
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
		/// A System.IO.FileInfo caches properties such as Length, Attributes and LastWriteTime once
		/// they are first read, so later reads return the earlier state of the file unless Refresh
		/// is called.
		/// </summary>
		public static StringAtom m42 = new StringAtom("System.IO.FileInfo");
		public static StringAtom z147 = new StringAtom("DEFAULTPROPERTIES");
		public static StringAtom m44 = new StringAtom("TYPEMAPS");
		public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom m6 = new StringAtom("");
	}
}
