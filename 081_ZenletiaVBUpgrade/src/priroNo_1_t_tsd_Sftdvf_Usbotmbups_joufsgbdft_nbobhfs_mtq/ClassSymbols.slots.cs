// Slots the rules read from ClassSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	partial class ClassSymbols
	{
		/// <summary>
		/// The atom's text is "CheckedOption", not the field name. Renaming the field leaves the
		/// value the rules see unchanged.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedOptionName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckedOption");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CheckedOptionValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CheckedOptionValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeclCountStep = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeclCountStep");
		/// <summary>
		/// The text is "DefaultInterface". The Name suffix exists only in the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultInterfaceName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultInterface");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ErrorMessage");
		/// <summary>
		/// Starts null and nothing here builds it. Code that reads it has to create the list on
		/// first use and store it, as RunGoalSequence does with TrueArgList.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ErrorMessageArgs = null;
		/// <summary>
		/// RuleClosure4 passes this atom to MakePropName when a getter becomes a get method. TRUE
		/// comes before it in the argument list and the property name after it.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GetterNamePrefix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GetterNamePrefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImplementsFlag = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ImplementsFlag");
		/// <summary>
		/// Null until first built, like ErrorMessageArgs.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ImplementsFlagList = null;
		/// <summary>
		/// Used as the second operand of GreaterThanOperator, with a property accessor's parameter
		/// count first. It is read only when GenerateCsharpGlobal is not FALSE. Because it is a
		/// string atom, what the comparison makes of this text decides between a plain interface
		/// property and the expanded form.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IndexerParamLimit = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IndexerParamLimit");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitialDeclCount = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitialDeclCount");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Keyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Keyword");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarkerChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarkerChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarkerCharacter = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarkerCharacter");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarkerFirstChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarkerFirstChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarkerSecondChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarkerSecondChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MarkerThirdChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MarkerThirdChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberSeparatorChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MemberSeparatorChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameSeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NameSeparator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrefixFirstChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrefixFirstChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrefixSecondChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrefixSecondChar");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertyGetPrefix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertyGetPrefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropertySetPrefix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropertySetPrefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReservedNamePrefix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReservedNamePrefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReservedNameSuffix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReservedNameSuffix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SeparatorChar");
		/// <summary>
		/// The text is "Separator", shorter than the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SeparatorString = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Separator");
		/// <summary>
		/// Passed to MakePropName in the same position as GetterNamePrefix, for setters that become
		/// void methods.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetterNamePrefix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetterNamePrefix");
		/// <summary>
		/// Once RunGoalSequence has run, this holds the one-element list (TRUE), and every later
		/// call reuses that same list, so it must not be altered. Two callers racing here may each
		/// build and store a list; both lists hold the same single TRUE.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TrueArgList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnmatchedError = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnmatchedError");
		/// <summary>
		/// These atoms and the ones below carry their field names as their text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m249260 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m249260");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m249266 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m249266");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m249830 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m249900 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m249900");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m249910 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m249910");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249121 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1249121");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249849 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1249849");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1249901 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1249901");
	}
}
