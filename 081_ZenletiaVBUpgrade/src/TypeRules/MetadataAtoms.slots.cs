// Slots the rules read from MetadataAtoms that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.TypeRules
{
	partial class MetadataAtoms
	{
		/// <summary>
		/// Each string atom here is built with new, so every field holds its own instance, created
		/// during type initialization. The quoted text drops the Atom suffix of the field name: the
		/// content is "AliasKey", not "AliasKeyAtom". The other key atoms follow the same pattern.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AliasKeyAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AliasKey");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CounterPrefixAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CounterPrefix");
		/// <summary>
		/// Nothing in this declaration assigns the Compound slots. Code that reads
		/// CounterPrefixList, or any other Compound field here, gets null until some other code
		/// stores a list.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CounterPrefixList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExcludedPrefixAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExcludedPrefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExcludedPrefixList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FalseArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Head");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdArgs1 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdArgs2 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdArgs3 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdArgs4 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdArgs5 = null;
		/// <summary>
		/// Unlike the key atoms, IdAtom1 to IdAtom5 carry their full field name as text, suffix
		/// included.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdAtom1 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdAtom1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdAtom2 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdAtom2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdAtom3 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdAtom3");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdAtom4 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdAtom4");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdAtom5 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdAtom5");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdKeyAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdKey");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Item");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeadingMarker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LeadingMarker");
		/// <summary>
		/// MethodNameAtom, ParamNameAtom and TargetTypeAtom are SymbolAtom values from getSymbol
		/// with hyphenated lower-case text. They are not StringAtom instances, even though their
		/// field names share the Atom suffix of the string fields.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodNameAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamNameAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SegmentMarker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SegmentMarker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SymbolKeyAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SymbolKey");
		/// <summary>
		/// TargetAtom's text is "Target", while TargetTypeAtom looks up the symbol "target-type".
		/// The two fields share only a prefix in their names.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TargetAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Target");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TargetAtomList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetTypeAtom = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-type");
		/// <summary>
		/// TrueArguments and TrueList are separate null slots, so filling one leaves the other
		/// null.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TrueArguments = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TrueList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueKeyAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ValueKey");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ValueKeyList = null;
	}
}
