// Slots the rules read from RuleSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_NTYNM_mtq
{
	partial class RuleSymbols
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementFormFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-form-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElementVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("element-var");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EndFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("end-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupHeadVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group-head-var");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GroupTermFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("group-term-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeadVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("head-var");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("last-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NestedFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nested-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrefixSegmentVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix-segment-var");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSegmentVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-segment-var");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RuleFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rule-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SingleVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("single-var");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TermFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("term-functor");
	}
}
