// Slots the rules read from MigrationConstants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_nbq_tfu_mtq
{
	partial class MigrationConstants
	{
		/// <summary>
		/// Each label is paired with a List slot named after it. The StringAtom holds the text, and
		/// the Compound is a cache that stays null until something assigns it, so every reader must
		/// allow for null.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlternationLabelOne = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternationLabelOne");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AlternationLabelOneList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlternationLabelThree = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternationLabelThree");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AlternationLabelThreeList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlternationLabelTwo = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternationLabelTwo");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AlternationLabelTwoList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlternationLabelZero = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternationLabelZero");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AlternationLabelZeroList = null;
		/// <summary>
		/// The two Alternation messages and the two Sequence messages have no List partner, so no
		/// compound is cached for them here.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlternationLowerMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternationLowerMessage");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlternationUpperMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternationUpperMessage");
		/// <summary>
		/// Each new StringAtom is a separate instance even when two slots carry equal text, so code
		/// that compares slots by reference tells them apart.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SequenceLabelOne = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SequenceLabelOne");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SequenceLabelOneList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SequenceLabelThree = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SequenceLabelThree");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SequenceLabelThreeList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SequenceLabelTwo = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SequenceLabelTwo");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SequenceLabelTwoList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SequenceLabelZero = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SequenceLabelZero");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SequenceLabelZeroList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SequenceMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SequenceMessage");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SequenceTailMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SequenceTailMessage");
	}
}
