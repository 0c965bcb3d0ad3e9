// Slots the rules read from CompoundCache that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_usbotgpsnbujpot0_mtq
{
	partial class CompoundCache
	{
		/// <summary>
		/// These slots hold no reference to one another, so it does not matter in what order they
		/// start, even though C# leaves the order of field initializers across partial class files
		/// unspecified. A new initializer that reads a slot declared in another file of
		/// CompoundCache could see null or a default value. The text here is "Atom", not the field
		/// name. Renaming the field leaves the atom unchanged, but editing the string changes what
		/// every rule reading this slot gets.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AtomLiteral = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Atom");
		/// <summary>
		/// Like every Compound slot in this file, this one starts null and stays null until some
		/// code assigns it, so a rule that reads it first gets null. The field is public, static
		/// and not readonly, so one assignment from anywhere is seen by every reader.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BlankLineArgs = null;
		/// <summary>
		/// Here the text equals the field name, so renaming the field without editing the string
		/// makes the two differ.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BlankLineValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BlankLineValue");
		/// <summary>
		/// The text "BoundId" is shorter than the field name. The same holds for CharMember,
		/// FirstInverse, Leading, ListEnd, Lookup, PairId, SecondInverse and Symbol below. Keep
		/// each string as it stands when renaming the field.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoundIdSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BoundId");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharAlternative = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharAlternative");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharFailure = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharFailure");
		/// <summary>
		/// Text "CharMember", not the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharMemberName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharMember");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharSubtrahend = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharSubtrahend");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CsharpCharResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CsharpCharResult");
		/// <summary>
		/// Text "FirstInverse". It differs from SecondInverseName's "SecondInverse" only in the
		/// first word, and each is a separate instance.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstInverseName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstInverse");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InitValueArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InitValueArgument");
		/// <summary>
		/// Starts null. It sits next to InitValueArgument, but nothing here fills it from that
		/// atom.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InitValueArguments = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegerLimit = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IntegerLimit");
		/// <summary>
		/// Text "Leading", without the Atom suffix of the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeadingAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Leading");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListEndSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ListEnd");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LoadErrorMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LoadErrorMessage");
		/// <summary>
		/// Starts null, like BlankLineArgs, ThrowArguments and UserTypeArguments.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound LookupArguments = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LookupSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lookup");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MainClassSuffix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MainClassSuffix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NilResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NilResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PairIdSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PairId");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondInverseName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondInverse");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialCharValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpecialCharValue");
		/// <summary>
		/// Text "Symbol", not "SymbolLiteral"; compare AtomLiteral, whose text is "Atom".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SymbolLiteral = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ThrowArguments = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThrowMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThrowMessage");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UserTypeArguments = null;
		/// <summary>
		/// From here on, each atom's text is exactly its field name, so renaming one of these
		/// fields without its string leaves the old text in place. Every initializer builds its own
		/// StringAtom, so no two slots share an instance.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14806 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m14806");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m14934 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m14934");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15750 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m15750");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m15948 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m15948");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16844 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m16844");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16846 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m16846");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16848 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m16848");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16850 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m16850");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16852 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m16852");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16862 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m16862");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16884 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m16884");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16886 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m16886");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16888 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m16888");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m16890 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m16890");
		/// <summary>
		/// Null until assigned, as are m17468, m17472, m17484 and m17690 below.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m17466 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m17468 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m17472 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17478 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m17478");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m17484 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17622 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m17622");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17628 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m17628");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17632 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m17632");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m17652 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m17652");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m17690 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18358 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m18358");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18368 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m18368");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18548 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m18548");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18554 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m18554");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18556 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m18556");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18558 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m18558");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18560 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m18560");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18562 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m18562");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18564 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m18564");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m18586 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m18586");
		/// <summary>
		/// Null until assigned, as are z115971, z117479 and z117653 below.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z114935 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z115971 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116575 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116575");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116843 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116843");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116845 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116845");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116847 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116847");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116849 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116849");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116851 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116851");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116863 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116863");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116873 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116873");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116883 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116883");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116885 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116885");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116887 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116887");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116889 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116889");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z116891 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z116891");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117169 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z117169");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117465 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z117465");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117467 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z117467");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117471 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z117471");
		/// <summary>
		/// Starts null, even though the neighbouring z117471 and z117483 are atoms. Changing a slot
		/// between Compound and StringAtom changes its type for every reader.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z117479 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z117483 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z117483");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z117653 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118055 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z118055");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118555 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z118555");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118557 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z118557");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118559 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z118559");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118561 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z118561");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z118563 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z118563");
	}
}
