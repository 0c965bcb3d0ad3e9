/*
 * Builds a fixed set of Kablok s-expression atoms once, as static field initializers that run when
 * the class is first used, and exposes them as shared public fields. The atoms are error message
 * texts, name fragments such as prefixes, suffixes and separators, key strings, the integers zero
 * and one, and a dot character. Five compound fields sit beside them and start out null. No field
 * is readonly, so any caller can replace an atom or fill a compound, and every later reader then
 * sees that new object.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq
{
    /// <summary>
    /// The attribute marks the type as serializable, but the class declares only static fields;
    /// serializing an instance carries instance state, so none of these atoms travel with it.
    /// </summary>
    [global::System.Serializable()]
	public class SharedFilesBridgeStrings
	{
    	/// <summary>
    	/// Several error texts here end in a colon, as do the unexpected-member-kind and
    	/// unexpected-reference texts below; the unknown-member-name atom does not.
    	/// </summary>
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorInvokeParamListMismatch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error: Arguments do not match in create-invoke-param-list:");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorNewReferenceArgumentMismatch = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error: Arguments do not match in create-new-reference-argument-list-for-declaration:");
    	/// <summary>
    	/// Holds the text "_opt" as a string atom, kept apart from the underscore separator atom
    	/// further down.
    	/// </summary>
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OptionalSuffix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_opt");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DynamicTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("dynamic");
    	/// <summary>
    	/// Holds a namespace name as plain string text, not as a resolved type or assembly
    	/// reference.
    	/// </summary>
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CSharpNamespace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Microsoft.CSharp");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetInternalStructuresMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetInternalStructures");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetStructArrayFieldMethod = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetStructArrayField");
    	/// <summary>
    	/// A single-character string atom, distinct from the character atom type used for the dot
    	/// below.
    	/// </summary>
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InstanceMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("i");
    	/// <summary>
    	/// The integer atom takes a long, so this zero and the one below are 64-bit values.
    	/// </summary>
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Separator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("---");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorUnexpectedMemberKind = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected member-kind create-shared-files-bridge-reference:");
    	/// <summary>
    	/// Two key strings, "value" and "index", each kept as a single shared atom instance rather
    	/// than being created at each use.
    	/// </summary>
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("value");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("index");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorUnexpectedIndexReference = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unexpected reference received at \'change-index-for-struct-array-field\':");
    	/// <summary>
    	/// Stored as a CharacterAtom, not a one-character StringAtom, so it is a different atom
    	/// type from the string fragments around it.
    	/// </summary>
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom DotCharacter = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('.');
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneInteger = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BridgeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SharedFilesBridge");
    	/// <summary>
    	/// Name fragments: the text of SetArrayName is the Set text followed by the Array text, and
    	/// CallSetName is Call followed by Set, even though each is stored as its own complete
    	/// atom.
    	/// </summary>
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Set");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetPrefix = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Get");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetArray");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CallSetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CallSet");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CallName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Call");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreSeparator = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetItemName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetItem");
    	/// <summary>
    	/// Unlike the other error texts, this one is a single identifier-like word with no spaces
    	/// and no trailing colon.
    	/// </summary>
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnknownMemberNameError = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnknownSharedFilesBridgeMemberName");
    	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
   		/// <summary>
   		/// The five compound fields start as null and nothing in this class assigns them, so code
   		/// that reads one must allow for null until some other code has set it.
   		/// </summary>
   		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundA = null;
   		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundB = null;
   		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundC = null;
   		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundD = null;
   		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompoundE = null;
    }
}
