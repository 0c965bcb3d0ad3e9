/*
 * Holds a fixed set of s-expression atoms, plus slots for compound expressions, as public static
 * fields of one serializable class. Each StringAtom wraps the literal text of a name, many of them
 * System.IO and other .NET types, members and enum values written out in full. Five IntegerAtoms
 * wrap small integers. The atoms are created once, in declaration order, when the type is
 * initialized, and every reader then shares the same instances. The Compound fields all start null
 * and the class has no code that sets them, so the class only stores values and has no logic of
 * its own.
 */
using System;
using System.Runtime.Serialization.Formatters.Binary;
using System.Text;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
using Zenletia.Kablok.Runtime.parser.sexpressions; 
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefst_drarovel
{
	/// <summary>
	/// Marks the class for runtime serialization, such as the BinaryFormatter whose namespace is
	/// imported above. Static fields are never part of an instance's serialized state, and this
	/// class declares no instance fields, so serializing an instance writes no field data at all:
	/// none of the atoms or compounds travel with it. Deserializing restores nothing either; in the
	/// receiving process the static values come from that process's own type initialization.
	/// </summary>
	[Serializable]
	public class xxxxx
	{
		/// <summary>
		/// Empty public constructor. All state is static, so an instance carries nothing and no
		/// instance is needed to read any field. Constructing instances does not re-run the field
		/// initializers, which run once per type initialization in an application domain.
		/// </summary>
		public xxxxx()
		{
		}
/// <summary>
/// Atom over a zero-length verbatim literal. Like every field in the class it is public, static and
/// not readonly, so assigning to it from any code replaces the instance that every later reader in
/// the application domain sees.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"");
/// <summary>
/// First of the Compound fields, which run down to z143. Each is explicitly set to null, which is
/// also the default for a reference field, and none is readonly. The class holds no code that fills
/// them, so code that dereferences one must check for null or ensure a value was stored first;
/// otherwise the member access throws NullReferenceException. There is one shared copy of each, so
/// a single assignment is seen by every reader.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1634=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11605=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11603=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11537=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11531=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1530=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11489=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1450=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11423=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11419=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11415=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11411=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11405=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11403=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11331=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11313=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1310=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11291=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1286=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11281=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1274=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1256=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1238=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1236=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1208=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1206=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1182=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11153=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11129=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11127=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1076=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11055=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1050=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1046=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11035=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11031=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11027=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11023=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1010=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11009=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11007=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1951=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1947=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m946=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m940=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1937=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m934=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m928=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m926=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m908=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1891=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m860=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1855=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m852=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1815=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1799=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m782=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m764=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m748=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1731=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1715=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m710=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m708=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1691=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m674=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1643=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1609=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m600=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m582=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1537=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1535=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1521=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1489=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m462=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m456=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1421=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1401=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m376=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m374=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1335=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m330=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m320=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m314=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m304=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1299=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m294=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1289=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m284=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1279=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m274=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1269=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m268=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1263=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m258=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1253=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1247=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m218=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1201=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m198=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m196=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m160=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1151=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m146=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m144=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m142=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m110=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z191=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m86=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m58=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z149=null;
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m46=null;
/// <summary>
/// Last Compound field. These fields and the atoms below are declared with fully qualified type
/// names, so the declarations compile without relying on the using directives at the top.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143=null;
/// <summary>
/// Start of the atom fields, which run to the end of the class. Each StringAtom keeps the exact
/// text it was given. A dotted string such as System.IO.File.Copy is one atom holding the whole
/// qualified name as text, not a reference to the .NET member, so nothing here checks that the name
/// exists or resolves it. No initializer reads another field, so the order in which they run does
/// not change any value.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1604=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Item");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1488=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"mapped");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11345=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"blankLines");
/// <summary>
/// WriteLine, ToCharArray and Write match names of public .NET members, such as the writing methods
/// of TextWriter and String.ToCharArray. They are stored bare, without a type, so the atom alone
/// does not tell which type the member belongs to.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1330=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"WriteLine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1312=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ToCharArray");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11309=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Write");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1290=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Line");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11285=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Skip");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1280=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SkipLine");
/// <summary>
/// ReadToEnd and ReadLine, with Read and Peek further down, match reading methods of .NET
/// TextReader and StreamReader. Like the writing names above, they are stored without their
/// declaring type.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11273=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ReadToEnd");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11255=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ReadLine");
/// <summary>
/// Holds a whole call path in one string: namespace parts, a type, a static property and a method
/// joined by dots. Split at the dots it would give five parts (System, Text, Encoding, UTF8,
/// GetString), but the atom keeps the text whole and performs no decoding itself.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11237=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Text.Encoding.UTF8.GetString");
/// <summary>
/// streamBuffer, like blankLines above and tempFile further down, is in lower camel case, unlike
/// the capitalized .NET member names around it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11227=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"streamBuffer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11207=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ToString");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11205=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Read");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1186=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Writer");
/// <summary>
/// Contains a hyphen and an exclamation mark. Neither character may appear in a C# identifier, so
/// unlike most atoms in this class this text cannot be the name of a .NET member.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11183=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"match-case!");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11181=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Close");
/// <summary>
/// IntegerAtom holding -1. The L suffix makes the constructor argument a 64-bit long. It is the
/// only negative value among the five IntegerAtoms, whose values in declaration order are -1, 8, 2,
/// 1 and 0.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m1154=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Peek");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Reader");
/// <summary>
/// AtEndOfStream is not the .NET StreamReader property, which is named EndOfStream, so an exact
/// string comparison between the two texts does not match.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"AtEndOfStream");
/// <summary>
/// GetDirectories and GetFiles are method names found on both System.IO.Directory and
/// DirectoryInfo, and Parent is a DirectoryInfo property. Size is not a FileInfo member; in .NET a
/// file's byte count is Length, which has its own atom further down.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1054=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"GetDirectories");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11045=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Parent");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1040=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Size");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1022=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"GetFiles");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m950=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"OpenTextFile");
/// <summary>
/// IntegerAtom holding 8 as a long.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m942=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(8L);
/// <summary>
/// Append and OpenOrCreate here, and Create, CreateNew and Open further down, are all
/// System.IO.FileMode members. Each is stored as the full enum path, that is, the text a C#
/// expression would use, and not the numeric enum value.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1939=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileMode.Append");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m936=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileMode.OpenOrCreate");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1927=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ForReading");
/// <summary>
/// Directory.Move and File.Move are separate .NET methods, and their atoms differ only in the type
/// segment. A consumer that matched on the last segment alone could not tell them apart.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1907=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Directory.Move");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m890=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.File.Move");
/// <summary>
/// GetTempFileName and GetTempPath are System.IO.Path methods. The .NET GetTempFileName creates an
/// empty file when it is called, but storing its name here only creates a string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Path.GetTempFileName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1859=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Path.GetTempPath");
/// <summary>
/// IntegerAtom holding 2 as a long.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1857=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(2L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m854=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"SpecialFolderConst");
/// <summary>
/// Qualified as Environment.GetFolderPath, without the System prefix that most other names here
/// carry; the SpecialFolder atoms further down follow the same form. An exact comparison against
/// System.Environment.GetFolderPath would therefore not match.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1851=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Environment.GetFolderPath");
/// <summary>
/// GetFullPath and GetDirectoryName are System.IO.Path methods, and the next atom names the
/// DirectoryInfo type. All three are fully qualified.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Path.GetFullPath");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m814=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Path.GetDirectoryName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m798=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.DirectoryInfo");
/// <summary>
/// In .NET, FileVersionInfo.GetVersionInfo returns an object whose FileVersion property is a
/// string. Here the method and the property are two separate atoms, and nothing in the class links
/// them.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1781=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FileVersion");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.Diagnostics.FileVersionInfo.GetVersionInfo");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1763=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Path.GetFileName");
/// <summary>
/// IntegerAtom holding 1 as a long.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom m732=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m730=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Path.GetExtension");
/// <summary>
/// Holds the 37-character qualified name of the field (6 for System, 2 for IO, 4 for Path, 22 for
/// DirectorySeparatorChar, plus 3 dots), not the separator character itself, so it never equals a
/// backslash or a slash.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m714=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Path.DirectorySeparatorChar");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IndexOf");
/// <summary>
/// Substring and IndexOf are .NET String methods stored bare. GetPathRoot is fully qualified on
/// System.IO.Path.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1709=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Substring");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Path.GetPathRoot");
/// <summary>
/// The DriveInfo type name. The related GetDrives method is stored further down as its own fully
/// qualified string.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m690=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.DriveInfo");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1673=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Path.GetFileNameWithoutExtension");
/// <summary>
/// File.Exists and Directory.Exists are separate .NET methods. Each returns false rather than
/// throwing when its path is missing or refers to the other kind of entry.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m642=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.File.Exists");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Directory.Exists");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m608=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.DriveInfo.GetDrives");
/// <summary>
/// Directory.Delete and File.Delete are fully qualified, while DeleteFile and the later Delete are
/// bare words with no type.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Directory.Delete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1581=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.File.Delete");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DeleteFile");
/// <summary>
/// FileStream is the full type name, while CreateTextFile beside it is a bare name with no dot.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m536=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileStream");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m534=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CreateTextFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileMode.Create");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m520=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileMode.CreateNew");
/// <summary>
/// IntegerAtom holding 0 as a long, the last of the five IntegerAtoms.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom z1511=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
/// <summary>
/// CreateDirectory is a static method of System.IO.Directory, stored with its full qualification.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m488=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Directory.CreateDirectory");
/// <summary>
/// CopyDirectory is qualified only from FileSystem, without the Microsoft.VisualBasic.FileIO
/// namespace, while the next atom gives the Computer type with its full namespace. MyComputer is a
/// bare word.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1461=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FileSystem.CopyDirectory");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1455=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Microsoft.VisualBasic.Devices.Computer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MyComputer");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m420=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.File.Copy");
/// <summary>
/// The bare word Object, with no namespace, unlike the System-qualified type names around it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Object");
/// <summary>
/// Read, Write and ReadWrite are every member of the System.IO.FileAccess enum, and the enum's own
/// type name follows them. All four are stored as full dotted text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m334=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAccess.Write");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAccess.Read");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAccess.ReadWrite");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAccess");
/// <summary>
/// Device, System, ReadOnly, Normal, Hidden, Directory, Compressed and Archive are members of
/// System.IO.FileAttributes, whose type name appears after them. Alias, stored between them, is not
/// a FileAttributes member.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1313=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAttributes.Device");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAttributes.System");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1303=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAttributes.ReadOnly");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m298=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAttributes.Normal");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1293=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAttributes.Hidden");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m288=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAttributes.Directory");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1283=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAttributes.Compressed");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m278=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAttributes.Archive");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1273=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Alias");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1267=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileAttributes");
/// <summary>
/// Windows and System are members of Environment.SpecialFolder, whose type name follows.
/// TemporaryFolder is not a SpecialFolder member; .NET provides the temp directory through
/// Path.GetTempPath, which has its own atom above.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m262=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Environment.SpecialFolder.Windows");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1257=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Environment.SpecialFolder.System");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m252=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TemporaryFolder");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Environment.SpecialFolder");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1217=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Delete");
/// <summary>
/// IOMode and the bare Open are plain words with no dot, stored beside the fully qualified
/// FileMode.Open.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m200=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"IOMode");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1197=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileMode.Open");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1195=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Open");
/// <summary>
/// Length, Directory, FullName, Name, MoveTo, LastAccessTime, LastWriteTime, CreationTime, CopyTo
/// and Attributes, declared from here down, are all members of .NET FileInfo. Folder and Scripting
/// among them are not FileInfo members.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Length");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1159=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Folder");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Scripting");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1155=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Directory");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m150=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FullName");
/// <summary>
/// A two-step member chain in one string. Split at the dot it gives Directory and FullName, and
/// each of those also has its own atom beside it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1145=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Directory.FullName");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1143=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.Path.Combine");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"tempFile");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"MoveTo");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1109=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"LastAccessTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"LastWriteTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m90=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CreationTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z185=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"CopyTo");
/// <summary>
/// FileAttribute (singular), Attributes (the FileInfo property) and System.IO.FileAttributes (the
/// enum type) are three distinct strings. They differ by a trailing s and by qualification, so an
/// exact comparison never treats them as equal.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z157=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"FileAttribute");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z155=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Attributes");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m48=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"Path");
/// <summary>
/// DEFAULTPROPERTIES, TYPEMAPS and ACTIVEXTOINTRINSIC are the only atoms written wholly in
/// capitals, and they contain no dots. Default .NET string equality is ordinal and case-sensitive,
/// so they differ from any mixed-case spelling of the same letters.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z147=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"DEFAULTPROPERTIES");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m44=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"TYPEMAPS");
/// <summary>
/// The FileInfo type name, fully qualified. Its member names are stored as bare atoms further up.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"System.IO.FileInfo");
/// <summary>
/// Last field. With no static constructor, all initializers run together before the first static
/// field is read, so reading any field finds every atom already built unless code has since
/// replaced it.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(@"ACTIVEXTOINTRINSIC");
	}
}
