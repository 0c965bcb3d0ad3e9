// Slots the rules read from CachedConstants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
	partial class CachedConstants
	{
		/// <summary>
		/// Each StringAtom here is built once, when CachedConstants is first initialized, with text
		/// equal to its field name, so Argument04 carries the text "Argument04". The fields are
		/// public static and not readonly, so an assignment anywhere replaces the atom for every
		/// later reader. Code that already holds the earlier object keeps it, and an identity
		/// comparison between the two then fails.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Argument04 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Argument04");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Argument06 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Argument06");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Argument08 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Argument08");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Argument09 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Argument09");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Argument10 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Argument10");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Argument13 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Argument13");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Argument14 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Argument14");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Argument15 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Argument15");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Argument19 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Argument19");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Argument20 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Argument20");
		/// <summary>
		/// These Compound slots start null, and null means not built yet. Caches of this kind are
		/// filled on first read with the pattern slot ?? (slot = new Compound(...)), as SolveGoal
		/// does for its own caches. The first read builds the compound, and every later read gets
		/// that same object back. Resetting a slot to null only causes a rebuild on the next read.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArguments04 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArguments06 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArguments08 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArguments09 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArguments10 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArguments13 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArguments14 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArguments15 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedArguments20 = null;
		/// <summary>
		/// The EntryKey atoms follow the same rule: their text equals the field name and is fixed
		/// at type initialization. Each initializer calls new, so two fields with equal text would
		/// still be two distinct objects.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey02 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey02");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey03 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey03");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey04 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey04");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey05 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey05");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey06 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey06");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey07 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey07");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey08 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey08");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey09 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey09");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey10 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey10");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey13 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey13");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey14 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey14");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey15 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey15");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey18 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey18");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey19 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey19");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey20 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey20");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EntryKey21 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EntryKey21");
		/// <summary>
		/// FlowTail, PairTail and PredicateArgument are ordinary string atoms like the ones above,
		/// despite names that read like roles. Their text is exactly the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FlowTail = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FlowTail");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PairTail = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PairTail");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PredicateArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PredicateArgument");
		/// <summary>
		/// This run mixes StringAtom fields, which carry their own name as text, with Compound
		/// fields, which start null. The m or z prefix does not tell which is which, so check the
		/// declared type before reading a slot.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231946 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231946");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m231952 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231978 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231978");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m231982 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m231982");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m231996 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232012 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m232052 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m232052");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232054 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m232072 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m232154 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m232154");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m232270 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m232270");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m232294 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m232294");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m232312 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m232312");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m232324 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m232324");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m232352 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m232352");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m232372 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m232372");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m232396 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m232396");
		/// <summary>
		/// Within one part, field initializers run in textual order. Across the parts of a partial
		/// class that order is not defined. An initializer here must therefore not read a
		/// CachedConstants field declared in another part, because it could still be null or unset.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1231923 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1231923");
		/// <summary>
		/// Static fields are never serialized with an object. A SolveClosure stored with its rule
		/// tables carries none of these values, and after loading, each process sees only what its
		/// own type initialization and later reads produced.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231929 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1231951 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1231951");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1231983 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1231995 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1231995");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1232011 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1232011");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1232047 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1232047");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1232071 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1232071");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1232099 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1232099");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1232271 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1232313 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1232321 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1232321");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z1232351 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z1232351");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1232373 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1232397 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z1232401 = null;
	}
}
