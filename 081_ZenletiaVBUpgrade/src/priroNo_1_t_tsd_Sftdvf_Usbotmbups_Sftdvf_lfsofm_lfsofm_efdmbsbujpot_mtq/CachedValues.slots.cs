// Slots the rules read from CachedValues that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
	partial class CachedValues
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessorPrefix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessorPrefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AccessorResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AccessorResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharDefaultValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CharDefaultValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameSeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NameSeparator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TrueArgumentList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TrueArguments = null;
	}
}
