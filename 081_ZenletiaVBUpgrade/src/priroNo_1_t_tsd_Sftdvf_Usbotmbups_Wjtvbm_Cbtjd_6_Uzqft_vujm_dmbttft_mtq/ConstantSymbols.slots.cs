// Slots the rules read from ConstantSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_vujm_dmbttft_mtq
{
	partial class ConstantSymbols
	{
		/// <summary>
		/// These slots are StringAtom values created with new, not SymbolAtom values fetched from
		/// SymbolTable as in ClosureSymbols and WellKnownSymbols. Each field therefore owns a
		/// distinct instance whose text equals its name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m65438 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m65438");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m65672 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m65672");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66142 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m66142");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66146 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m66146");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66218 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m66218");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66374 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m66374");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m66376 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m66376");
		/// <summary>
		/// The literal repeats the field name, so the two must change together; renaming only the
		/// field keeps the old text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165167 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z165167");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165411 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z165411");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165427 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z165427");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165467 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z165467");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165487 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z165487");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165513 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z165513");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z165673 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z165673");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z166117 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z166117");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z166165 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z166165");
		/// <summary>
		/// z166351 is the only Compound slot here. It is null until assigned, and since the field
		/// is not readonly that assignment can happen after the class is loaded. Readers must allow
		/// for null.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z166351 = null;
		/// <summary>
		/// The two slots after the cache are ordinary strings again and hold their own names.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z166371 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z166371");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z166375 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z166375");
	}
}
