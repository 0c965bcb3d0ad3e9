/*
 * Holds shared values as Kablok runtime objects: string atoms naming ADO and System.Data members,
 * plus argument-list slots that start out null. Nothing here runs beyond field initialisers. The
 * StringAtom fields are created when the type is first initialised, and the Compound fields stay
 * null until other code assigns them. All fields are public, static and writable, so an assignment
 * anywhere is seen by every later reader in the process.
 */
namespace Zenletia.VBUpgrade.Maps.AdodbParameterDirection
{
	/// <summary>
	/// [Serializable] marks the type only; static fields are not part of an instance's serialized
	/// state, so none of the values below travel with a serialized ParameterMaps.
	/// </summary>
	[System.Serializable]
	public class ParameterMaps
	{
		/// <summary>
		/// Five slots named after the ADO directions whose atoms appear below, from unknown through
		/// input; none is assigned in this type, so any reader must allow for null before use.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParamUnknownArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReturnValueArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound OutputArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InputOutputArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InputArgs = null;
		/// <summary>
		/// Three numbered slots sharing the ParameterDirection stem; unlike the five above they
		/// have no matching member atom, and they too start null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParameterDirectionArgs3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParameterDirectionArgs2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ParameterDirectionArgs1 = null;
		/// <summary>
		/// Nineteen slots named, in the same order, after the nineteen DbType members that have
		/// atoms from DbTypeByteAtom through DbTypeObjectAtom; all start null.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ByteArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UInt16Args = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UInt32Args = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UInt64Args = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SByteArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Int16Args = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SingleArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GuidArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound Int32Args = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DoubleArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TimeArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DateArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DateTimeArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CurrencyArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound StringArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BooleanArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BinaryArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DecimalArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ObjectArgs = null;
		/// <summary>
		/// DbTypeArgs1 to 3 are numbered like ParameterDirectionArgs1 to 3 but use the DbType stem,
		/// and DbTypeMemberArgs shares its stem with the bare DbType atom further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DbTypeArgs3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DbTypeArgs2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DbTypeArgs1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DbTypeMemberArgs = null;
		/// <summary>
		/// ItemArgs, RemoveAtArgs and AddArgs share names with the bare Item, RemoveAt and Add
		/// atoms further down.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ItemArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound RemoveAtArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AddArgs = null;
		/// <summary>
		/// These three slots share names with the SqlParameterCollectionName,
		/// VbControlExtenderIntrinsic and ACTIVEXTOINTRINSIC atoms below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SqlParameterCollectionArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound VbControlExtenderIntrinsicArgs = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXToIntrinsicArgs = null;
		/// <summary>
		/// adParamUnknown is ADO's own name; System.Data.ParameterDirection has no unknown member,
		/// so no System.Data name stands beside it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParamUnknownAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("adParamUnknown");
		/// <summary>
		/// Despite the DbType prefix, these four atoms hold fully qualified
		/// System.Data.ParameterDirection member names, covering ReturnValue, Output, InputOutput
		/// and Input, the enum's four members.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeReturnValueAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.ReturnValue");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeOutputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Output");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInputOutputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.InputOutput");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInputAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection.Input");
		/// <summary>
		/// The enum type name alone, without a member; the four member atoms above repeat it as
		/// their prefix, so a change to the namespace must be made in all five strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ParameterDirectionAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.ParameterDirection");
		/// <summary>
		/// Nineteen fully qualified System.Data.DbType member names, each text being
		/// System.Data.DbType followed by a dot and the member.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeUInt64Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.UInt64");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSByteAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.SByte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt16Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int16");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeSingleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeGuidAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Guid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeInt32Atom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Int32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDoubleAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Time");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDateTimeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.DateTime");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeCurrencyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Currency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeStringAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBooleanAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeBinaryAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Binary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeDecimalAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeObjectAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType.Object");
		/// <summary>
		/// DbTypeAtom holds the qualified enum name, while DbType on the next line holds only the
		/// bare word, so the two texts differ and are not interchangeable.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbTypeAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DbType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DbType = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DbType");
		/// <summary>
		/// Bare member names with no type prefix, unlike the qualified atoms above: Item, RemoveAt
		/// and Add.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Item = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveAt = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RemoveAt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Add = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		/// <summary>
		/// Upper-case words rather than .NET names; their spelling and case are fixed here, and any
		/// edit changes what every reader sees.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TYPEMAPS = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsic = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom INHERITANCE = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// The only atom naming a System.Data class rather than an enum or an enum member: the full
		/// name of the SqlClient parameter collection.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SqlParameterCollectionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.SqlClient.SqlParameterCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ACTIVEXTOINTRINSIC = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		/// <summary>
		/// Three more list slots left null, with no atom of matching name in this type.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedActiveXDirectionList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedIntrinsicMarkerList = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedDirectionTypeList = null;
	}
}
