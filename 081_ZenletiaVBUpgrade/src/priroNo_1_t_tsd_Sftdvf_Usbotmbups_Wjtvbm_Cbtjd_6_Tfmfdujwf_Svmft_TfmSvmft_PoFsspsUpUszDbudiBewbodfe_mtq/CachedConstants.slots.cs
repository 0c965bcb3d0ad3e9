// Slots the rules read from CachedConstants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudiBewbodfe_mtq
{
	partial class CachedConstants
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CallArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CallArgument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConstantName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Constant");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExceptionNameArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExceptionNameSeed = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExceptionNameSeed");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ExceptionTypeArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GenericCallName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GenericCall");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MethodCallName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MethodCall");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QualifierName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Qualifier");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypedCallName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypedCall");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m178614 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m178614");
	}
}
