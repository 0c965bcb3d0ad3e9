// Slots the rules read from CachedCompounds that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot_mtq
{
	partial class CachedCompounds
	{
		/// <summary>
		/// Starts null and nothing in this file assigns it, so code reading it must check for null
		/// or run after the step that fills it. Every field here is public and not readonly, so any
		/// code can replace one. Filling ByteArrayTargetArgs leaves the separate atom
		/// ByteArrayTargetText as it is.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ByteArrayTargetArgs = null;
		/// <summary>
		/// None of these initializers reads another field. C# leaves the order of field
		/// initializers unspecified across the partial files of one class, and that order does not
		/// matter here. Each atom is created once, when CachedCompounds is first initialized.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ByteArrayTargetText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ByteArrayTarget");
		/// <summary>
		/// No atom in this file has the text "CutUnsecureNamespace". The nearest atom is
		/// UnsecureNamespaceName, whose text is "UnsecureNamespace".
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CutUnsecureNamespaceArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DateFallbackArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateFallbackText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateFallback");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DateMemberArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateMemberAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateMember");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DateTargetArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateTargetText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTarget");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DecimalConvertArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DecimalConvertAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DecimalConvert");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DoubleConvertArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoubleConvertAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DoubleConvert");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GroupTag = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GroupTag");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound GroupTagArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdArgument");
		/// <summary>
		/// IdArguments is a Compound that starts null. IdArgument just above is an atom. The two
		/// names differ only by the trailing s.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdArguments = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MemberList = null;
		/// <summary>
		/// Despite its name, this is a StringAtom and not a Compound. It is created at type
		/// initialization and does not start null.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMatchCompound = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMatchCompound");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ObjTargetArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjTargetText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ObjTarget");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PairMarker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PairMarker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryTag = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryTag");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound QueryTagArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SingleConvertArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SingleConvertAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SingleConvert");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound StringTargetArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringTargetText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StringTarget");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TargetAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Target");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TargetList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeTagArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnsecureNamespaceName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnsecureNamespace");
		/// <summary>
		/// Most m-prefixed fields are atoms whose text is the field name. m9020 is a Compound that
		/// starts null.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8956 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m8956");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8974 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m8974");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8976 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m8976");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8996 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m8996");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m8998 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m8998");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m9020 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9592 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m9592");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9594 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m9594");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9602 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m9602");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9608 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m9608");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m9614 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m9614");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m9622 = null;
		/// <summary>
		/// Most z-prefixed fields are Compounds that start null. z19019 and z19621 are atoms whose
		/// text is the field name. The prefix alone does not tell the type.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z18957 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z18975 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z18977 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z18997 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z18999 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19019 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z19019");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z19593 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z19595 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z19603 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z19609 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z19615 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z19621 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z19621");
	}
}
