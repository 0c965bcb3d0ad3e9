#pragma warning disable 0219

using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.VBUpgrade;


namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TRMENP_Joefy_drarovel
{

	/// <summary>
	/// Serialization covers instance fields only, and every field here is static. A serialized
	/// instance therefore carries none of these atoms or compounds, and deserializing one writes
	/// nothing back into them. Anything stored into the static slots at run time has to be captured
	/// some other way if it must survive a round trip.
	/// </summary>
	[System.Serializable()]
	public class xxxxx
	{

		/// <summary>
		/// The constructor takes no arguments and sets nothing, so an instance holds no state of
		/// its own. All data is reached through the type name. The static fields are initialized at
		/// most once by the runtime, however many instances are created, and a new instance never
		/// resets a slot that other code has changed.
		/// </summary>
		public xxxxx()
		{
		}

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

		/// <summary>
		/// ACTIVEXTOINTRINSIC is the first of four all-caps keywords in the class, along with
		/// TYPEMAPS, CLASSNOTSUPPORTED and INHERITANCE. Unlike the qualified names, none of them
		/// contains a dot, and none contains an underscore either, unlike the SQLDMO tokens.
		/// Spelling is therefore the only thing that tells these keywords apart from the other
		/// atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

		/// <summary>
		/// Like every Compound field in this class, this slot has an explicit null initializer and
		/// no other assignment here. It stays null until code outside the class stores something,
		/// so any reader must allow for null. Because the field is public, static and not readonly,
		/// one store replaces the single shared slot for every reader at once.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m44 = null;

		/// <summary>
		/// Opens the first group built around a fully qualified type name. The atoms that follow
		/// spell that same name plus a dot and a member name, with Compound slots and other tokens
		/// interleaved between them. Each group in the class follows this pattern: the type-name
		/// atom first, then its member atoms.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z143 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus");

		/// <summary>
		/// TYPEMAPS sits between the DatabaseStatus type name and that type's members. Declaration
		/// order therefore does not keep keywords apart from the names they appear near.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z147 = null;

		/// <summary>
		/// Underscore tokens like this one contain no dots and take the form of a prefix, an
		/// underscore and a word. Several sit inside the qualified-name groups with no qualified
		/// member of the same word beside them; no
		/// Microsoft.SqlServer.Management.Smo.DatabaseStatus.All atom exists, for example. Position
		/// alone therefore pairs no token with a qualified name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z153 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMODBStat_All");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m54 = null;

		/// <summary>
		/// Worked example of the prefix pattern: z143 is 49 characters long. Appending a dot and
		/// the 13-character EmergencyMode gives this 63-character string. Restoring, Offline,
		/// Suspect, Inaccessible, Normal and Standby below are built the same way on the same
		/// prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z159 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.EmergencyMode");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z165 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z169 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Restoring");

		/// <summary>
		/// Two Compound slots are declared back to back here, and again after Restoring. The number
		/// of slots next to an atom varies, so a slot's position does not tie it to any one atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m70 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z175 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z179 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Offline");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m80 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z185 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z189 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Suspect");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z195 = null;

		/// <summary>
		/// After this slot, the last three DatabaseStatus members (Inaccessible, Normal, Standby)
		/// are declared one after another with no slots between them. Each initializer takes only a
		/// literal and reads no other field. Static initializers run in textual order, but
		/// reordering these declarations would not change any value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m60 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m64 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Inaccessible");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m74 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Normal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m84 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseStatus.Standby");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m90 = null;

		/// <summary>
		/// LoginType group: the type name, then three qualified members, SqlLogin, WindowsUser and
		/// WindowsGroup. No underscore token is declared among them, so this group holds qualified
		/// names only.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m94 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m96 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m100 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.SqlLogin");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1101 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1105 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsUser");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m106 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m110 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.LoginType.WindowsGroup");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1111 = null;

		/// <summary>
		/// FileGrowthType group: the qualified members are None and Percent only. The related token
		/// SQLDMOGrowth_MB is declared much further down, next to DatabaseOptions rather than in
		/// this group, so a search by position here will not find it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1115 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m116 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1117 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m122 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m126 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.None");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1127 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGrowthType.Percent");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m132 = null;

		/// <summary>
		/// ShrinkMethod group: four qualified members, Default, EmptyFile, NoTruncate and
		/// TruncateOnly, declared in alphabetical order. The underscore token SQLDMO_SHRINK_TYPE
		/// and the bare method name Shrink appear later, beside the DataFile names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1137 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m138 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m142 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.Default");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1143 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1147 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.EmptyFile");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m148 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.NoTruncate");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1153 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ShrinkMethod.TruncateOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m158 = null;

		/// <summary>
		/// RecoveryModel group: the full type name, then BulkLogged, Full and Simple. This literal
		/// differs from the bare RecoveryModel atom declared among the DatabaseOptions names. The
		/// two hold different text and are separate objects, so code that wants one of them must
		/// pick the right field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m162 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1163 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m164 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m168 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.BulkLogged");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1173 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Full");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m174 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RecoveryModel.Simple");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1179 = null;

		/// <summary>
		/// Closes the RecoveryModel group with an underscore token ending in _Unknown rather than a
		/// qualified Unknown member. The ServerStatus and replication groups further down spell
		/// Unknown as a qualified member instead, so both forms occur in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1183 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMORECOVERY_Unknown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m184 = null;

		/// <summary>
		/// MediaTypes group: the type name, then six qualified members, All, CDRom, FixedDisk,
		/// Floppy, SharedFixedDisk and Tape, declared in alphabetical order with one slot after
		/// each.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m188 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1189 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m190 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m194 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.All");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1195 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1199 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.CDRom");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m200 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m204 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.FixedDisk");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1205 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1209 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Floppy");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m210 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m214 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.SharedFixedDisk");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1215 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1219 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.MediaTypes.Tape");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m220 = null;

		/// <summary>
		/// IndexType group: the type name and two qualified members, ClusteredIndex and
		/// NonClusteredIndex. A run of twelve SQLDMOIndex underscore tokens follows them, with no
		/// further qualified IndexType members in between.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m224 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1225 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m226 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m230 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.ClusteredIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1235 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexType.NonClusteredIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m236 = null;

		/// <summary>
		/// The twelve SQLDMOIndex tokens run from DRIIndex to Valid: DRIIndex, DRIPrimaryKey,
		/// DRIUniqueKey, DropExist, Hypothetical, IgnoreDupKey, NoRecompute, PadIndex, SortedData,
		/// SortedDataReorg, Unique, Valid. Each keeps its exact casing, for example the mixed DRI
		/// and Drop prefixes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m240 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1241 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1245 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIPrimaryKey");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m246 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m250 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DRIUniqueKey");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1251 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1255 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_DropExist");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m256 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m260 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Hypothetical");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1261 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1265 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_IgnoreDupKey");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m266 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m270 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_NoRecompute");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1169 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1271 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1275 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_PadIndex");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m276 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m280 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedData");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1281 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1285 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_SortedDataReorg");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m286 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m290 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Unique");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1291 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1295 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOIndex_Valid");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m296 = null;

		/// <summary>
		/// System.Type starts a block of data-type entries. SQLDMO_DType tokens are mixed with type
		/// keywords and one typeof atom; it is the only namespace outside Microsoft.SqlServer among
		/// the qualified names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m300 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Type");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1301 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m302 = null;

		/// <summary>
		/// Keywords here come in two casings: capitalized Long, Boolean, DateTime and Decimal, and
		/// lower-case string, single, double and int. Every atom holds its literal exactly as
		/// written, and this class folds no case. A lookup that compares text ordinally would treat
		/// Long and long as different.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1307 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBigInt");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m308 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1309 = null;

		/// <summary>
		/// typeof is the only atom in the data-type block that is neither a SQLDMO_DType token nor
		/// a type keyword. It sits between the BigInt entries and the Binary entries.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1311 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("typeof");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m312 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1317 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBinary");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1319 = null;

		/// <summary>
		/// SQLDMO_DTypeBit has no keyword atom next to it. Boolean is declared before it, after the
		/// Binary token, so neighbouring declarations do not form token-keyword pairs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m324 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeBit");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1325 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeChar");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m330 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("string");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1331 = null;

		/// <summary>
		/// DateTime and DateTime4 are two separate tokens. Only one DateTime keyword atom is
		/// declared, placed just after the first token.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m336 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTime");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m338 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1339 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1343 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateTime4");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m344 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m348 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat4");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1349 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("single");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m350 = null;

		/// <summary>
		/// Here the double keyword is declared before the Float8 token. For Float4 and single just
		/// above, the order is the other way round. Neither order matters to any value, since every
		/// initializer uses only a literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("double");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1355 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeFloat8");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1357 = null;

		/// <summary>
		/// The DateGUID and Image tokens stand without a keyword atom between them and the next
		/// token. Not every SQLDMO_DType token has a type word declared near it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m362 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeDateGUID");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1363 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1367 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeImage");

		/// <summary>
		/// Int1 is followed by the int keyword, and then Int2 and Int4 are declared with no keyword
		/// of their own. The single int atom is the only integer keyword in this block apart from
		/// Long.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m372 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt1");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1373 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("int");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m374 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1379 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt2");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m384 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeInt4");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1385 = null;

		/// <summary>
		/// Money and Money4 surround the single Decimal keyword. As with the other tokens, the
		/// suffix 4 belongs to the literal text of a separate token.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1389 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1391 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m396 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeMoney4");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1397 = null;

		/// <summary>
		/// Three Compound slots are declared in a row here, all null. This is the longest run of
		/// slots in the data-type block.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m368 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m380 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m402 = null;

		/// <summary>
		/// The remaining data-type tokens, NText, SQLVariant, Text, UChar, Unknown, UVarchar,
		/// UVarBinary and Varchar, have no keyword atoms among them. Note the casing: UVarchar has
		/// a lower-case c, while UVarBinary has an upper-case B.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1401 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeNText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m406 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeSQLVariant");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1407 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m412 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1411 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeText");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m416 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUChar");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1417 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1421 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUnknown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m422 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m426 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarchar");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1427 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1431 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeUVarBinary");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m432 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m436 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_DTypeVarchar");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1437 = null;

		/// <summary>
		/// CLASSNOTSUPPORTED is the third all-caps keyword. It comes between the last data-type
		/// token and the job outcome tokens, with no qualified name on either side of it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1441 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CLASSNOTSUPPORTED");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m442 = null;

		/// <summary>
		/// Job outcome entries are four underscore tokens, Failed, Succeeded, InProgress and
		/// Unknown. Unlike most other groups, no qualified type name opens this group.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m446 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Failed");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1447 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1451 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Succeeded");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m452 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1459 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_InProgress");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m460 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m464 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOJobOutcome_Unknown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1465 = null;

		/// <summary>
		/// ServerStatus group: the type name, then three SQLDMOSvc tokens (Continuing, Paused,
		/// Pausing), then five qualified members, Online, OnlinePending, Offline, OfflinePending
		/// and Unknown. The Offline member here differs from the DatabaseStatus Offline atom above
		/// only by the type segment.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1481 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m482 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1483 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1487 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Continuing");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m488 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m492 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Paused");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1493 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1497 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOSvc_Pausing");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m498 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m502 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Online");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1503 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1507 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OnlinePending");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m508 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m512 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Offline");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1513 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1517 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.OfflinePending");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m518 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m522 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ServerStatus.Unknown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1523 = null;

		/// <summary>
		/// This group's names fall under Microsoft.SqlServer.Replication rather than the Smo
		/// namespace. The type is followed by seven members, First, Fourth, Last, Second, Third,
		/// Unknown and Valid, declared alphabetically rather than in ordinal sequence.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1527 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m528 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1529 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1533 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.First");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m534 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m538 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Fourth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1539 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1543 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Last");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m544 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m548 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Second");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1549 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1553 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Third");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m554 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m558 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Unknown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1559 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1563 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleRelativeIntervals.Valid");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m564 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1569 = null;

		/// <summary>
		/// ScheduleFrequencySubDay group, also in the Replication namespace: five members, Hour,
		/// Minute, Once, Unknown and Valid, in alphabetical order.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m568 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m570 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m574 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Hour");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1575 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1579 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Minute");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m580 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m584 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Once");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1585 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1589 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Unknown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m590 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m594 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencySubDay.Valid");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1595 = null;

		/// <summary>
		/// ScheduleFrequencyType group: Continuously, Daily, Monthly, MonthlyRelative, Onetime,
		/// OnIdle and Unknown, then an underscore token, then Weekly. Onetime comes before OnIdle,
		/// which matches a case-insensitive order but not an ordinal one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1599 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m600 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1601 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1605 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Continuously");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m606 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m610 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Daily");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1611 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1615 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Monthly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m616 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m620 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.MonthlyRelative");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1621 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1625 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Onetime");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m626 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m630 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.OnIdle");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1631 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1635 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Unknown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m636 = null;

		/// <summary>
		/// In this group, the Valid case appears as an underscore token, declared between the
		/// qualified Unknown and Weekly members. The two replication groups above spell Valid as a
		/// qualified member instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m640 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOFreq_Valid");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1641 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1645 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Replication.ScheduleFrequencyType.Weekly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m646 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1651 = null;

		/// <summary>
		/// StepCompletionAction group: its namespace goes one segment deeper, to Smo.Agent. Four
		/// qualified members follow, GotoNextStep, GotoStep, QuitWithFailure and QuitWithSuccess,
		/// and the group closes with an underscore token.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m650 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m652 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m656 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoNextStep");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1657 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1661 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.GotoStep");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m662 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m666 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithFailure");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1667 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1671 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Agent.StepCompletionAction.QuitWithSuccess");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m672 = null;

		/// <summary>
		/// In this token, job begins with a lower-case j, while the earlier job outcome tokens use
		/// JobOutcome with an upper-case J. The literal must be kept exactly as written if it is
		/// compared by text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m676 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOjobStepAction_Unknown");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1677 = null;

		/// <summary>
		/// BackupActionType group: the qualified members Database, Files and Log, then a
		/// SQLDMOBackup_Differential token. No qualified Differential member is declared.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1681 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m682 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1683 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1687 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Database");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m688 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m692 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Files");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1693 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1697 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.BackupActionType.Log");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m698 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m702 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOBackup_Differential");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1703 = null;

		/// <summary>
		/// RestoreActionType group: two qualified members, Database and Files. No underscore token
		/// is declared with them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1707 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m708 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m712 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Database");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1713 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1717 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.RestoreActionType.Files");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m718 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1761 = null;

		/// <summary>
		/// The Column type name opens a block of bare names: INHERITANCE, an underscore-led token,
		/// then property names, Nullable, DataType, Length, Name, NumericPrecision, NumericScale
		/// and DRIDefault. The qualified DataType type name is mixed in among them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m760 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Column");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1765 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1767 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m762 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

		/// <summary>
		/// This token begins with an underscore, unlike every SQLDMO token in the class. Code that
		/// tells tokens apart by their first characters would have to handle this one separately.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m764 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1773 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nullable");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m778 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataType");

		/// <summary>
		/// The qualified DataType name sits directly after the bare DataType atom. The two literals
		/// differ, and each is its own object, so they are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1779 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m780 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1785 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Length");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m790 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m794 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericPrecision");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1795 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1799 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m800 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1813 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DRIDefault");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m814 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1831 = null;

		/// <summary>
		/// ColumnCollection group: the bare member names Count and Add follow the collection type
		/// name, separated by two slots.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m830 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ColumnCollection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m832 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m836 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m868 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m874 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m876 = null;

		/// <summary>
		/// SQLDMO is the bare six-character prefix that every underscore token in the class begins
		/// with, from SQLDMODBStat_All to SQLDMO_INDEX_TYPE. SQLObjectList shares only its first
		/// three letters. Column, declared next, is the unqualified form of the qualified Column
		/// name above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1873 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1875 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Column");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m916 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m918 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1841 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1869 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m920 = null;

		/// <summary>
		/// FileGroupCollection is followed by ItemById, with the FileGroup type and its Files and
		/// DBFiles names after that. The DBFiles spelling differs in case and plural from the
		/// DbFile atom declared later.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1915 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroupCollection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m964 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1983 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1957 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ItemById");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m958 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1963 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.FileGroup");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1965 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1973 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Files");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m976 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1977 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DBFiles");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m978 = null;

		/// <summary>
		/// DataFileCollection and DataFile open the file block. Four short names follow, DbFile,
		/// Growth, MaxSize and FileName, and then longer names, FileGrowth, GrowthType, MaximumSize
		/// and PhysicalName, each with a slot after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m982 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFileCollection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m984 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1991 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DataFile");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m992 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1993 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11005 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbFile");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11011 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Growth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11027 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxSize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11051 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1010 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGrowth");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1012 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1016 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GrowthType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11017 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1026 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaximumSize");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1028 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1050 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PhysicalName");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1052 = null;

		/// <summary>
		/// Size, the bare method name Shrink and the SQLDMO_SHRINK_TYPE token close the file block.
		/// This token uses all capitals after the prefix, unlike the mixed-case SQLDMO tokens
		/// elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1080 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Size");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11069 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Shrink");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1070 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11071 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_SHRINK_TYPE");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1072 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11081 = null;

		/// <summary>
		/// This is the only growth-unit token in the class, declared here rather than inside the
		/// FileGrowthType group near the top of the file.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1121 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMOGrowth_MB");

		/// <summary>
		/// DatabaseOptions is followed by ten bare names: AutoClose, AutoCreateStatistics,
		/// AutoShrink, AutoUpdateStatistics, ColumnsNullByDefault, NoMapMember, ReadOnly,
		/// RecursiveTriggersEnabled, SingleUser and RecoveryModel, with null slots between some of
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1120 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.DatabaseOptions");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11121 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11123 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11125 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11131 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoClose");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1132 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1136 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoCreateStatistics");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11137 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoShrink");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1142 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1146 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AutoUpdateStatistics");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11147 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1152 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ColumnsNullByDefault");

		/// <summary>
		/// NoMapMember is written in the same PascalCase form as the option names around it. Only
		/// its text, not its shape, sets it apart from them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11157 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMapMember");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11161 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1162 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1166 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecursiveTriggersEnabled");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1170 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SingleUser");

		/// <summary>
		/// This bare RecoveryModel atom holds a different literal from the qualified RecoveryModel
		/// type name near the top of the class. The two fields are separate objects.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11215 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecoveryModel");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1216 = null;

		/// <summary>
		/// ScriptingOptions is followed by three null slots and the bare name Text. Text differs
		/// from the SQLDMO_DTypeText token, which holds a longer literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1264 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.ScriptingOptions");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11265 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11267 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11269 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11279 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");

		/// <summary>
		/// The Index type opens the last named block: the bare names FileGroup, FillFactor,
		/// SpaceUsed and IndexType, the SQLDMO_INDEX_TYPE token, IndexedColumns, SQLObjectList,
		/// RecalculateSpaceUsage and Script.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1318 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.Index");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11319 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11321 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11323 = null;

		/// <summary>
		/// Bare FileGroup here and the qualified FileGroup type name declared earlier are different
		/// literals in separate fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11329 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FileGroup");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1332 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11333 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11337 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FillFactor");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1346 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpaceUsed");

		/// <summary>
		/// The bare IndexType atom is distinct from the qualified IndexType type name in the
		/// IndexType group. The SQLDMO_INDEX_TYPE token that follows is a third, separate spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1350 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexType");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11351 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLDMO_INDEX_TYPE");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1352 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1356 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexedColumns");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11357 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SQLObjectList");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1358 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11363 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RecalculateSpaceUsage");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1364 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m1390 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Script");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11391 = null;

		/// <summary>
		/// IndexCollection is the last qualified name in the class. Only null Compound slots follow
		/// it, so the declarations end without a member atom for this collection.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z11413 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.SqlServer.Management.Smo.IndexCollection");

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m1414 = null;

		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z11415 = null;

	}
}
