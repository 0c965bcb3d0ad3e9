/*
 * Holds process-wide values as public static fields of one class. One set of fields is Compound
 * references that start as null. The other set is StringAtom values, each built once from a fixed
 * string when the class is initialized. The class has no methods, so it never assigns the Compound
 * fields itself. Whatever code stores into them decides when they stop being null, and readers
 * must handle null until then.
 */
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The attribute affects instance serialization only. Every field here is static, so none of
	/// these values are written out or restored with a serialized instance.
	/// </summary>
	[System.Serializable]
	public class InteropStrings
	{
		/// <summary>
		/// Slots 23 through 35 start as null and nothing in this class assigns them. A read before
		/// some caller stores a Compound returns null. Because the fields are static and writable,
		/// a store by one caller is seen by every other caller.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot23=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot24=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot25=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot26=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot27=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot28=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot29=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot30=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot31=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot32=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot33=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot34=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundSlot35=null;
		/// <summary>
		/// These three named slots follow the same rule as the numbered ones: null at start, shared
		/// by all callers once assigned.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DataColumnCollectionCompound=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ControlExtenderCompound=null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ActiveXIntrinsicCompound=null;
		/// <summary>
		/// Each atom is created once during static initialization, and every reader gets that same
		/// instance. The fields are not readonly, so an assignment replaces the atom for all
		/// callers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TableDefCollectionHelperName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TableDefCollectionHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetTableDefsName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetTableDefs");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateTableDefName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateTableDef");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DaoDatabaseHelperName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DAODatabaseHelper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefreshName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Refresh");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RemoveName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Remove");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Count");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AddName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Add");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMapsName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VbControlExtenderIntrinsicName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InheritanceName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");
		/// <summary>
		/// Unlike the single identifiers around it, this atom's text is a dotted, fully qualified
		/// .NET type name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataColumnCollectionName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Data.DataColumnCollection");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActiveXToIntrinsicName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// This atom wraps a zero-length string and is the only one here with no text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
