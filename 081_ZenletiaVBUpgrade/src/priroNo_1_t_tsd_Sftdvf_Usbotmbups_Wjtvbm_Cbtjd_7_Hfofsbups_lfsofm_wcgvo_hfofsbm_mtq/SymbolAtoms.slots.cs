// Slots the rules read from SymbolAtoms that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_wcgvo_hfofsbm_mtq
{
	partial class SymbolAtoms
	{
		/// <summary>
		/// In this block the field name and the symbol text differ: AllSolutions asks getSymbol for
		/// "all-solutions", in lower case with hyphens. A lookup by text must use the hyphenated
		/// form. Renaming the field leaves the symbol's text unchanged.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AllSolutions = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("all-solutions");
		/// <summary>
		/// A member that another table declares under the same name takes that table's value. These
		/// literals must stay letter-for-letter equal to it, or the two slots stop naming the same
		/// text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AltFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alt-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgumentsSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arguments-segment");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptyFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorArguments = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor-arguments");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeldSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("held-segment");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerBuilder = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-builder");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerRule = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-rule");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JoinList = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("join-list");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MiddleBuilder = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("middle-builder");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OuterBuilder = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("outer-builder");
		/// <summary>
		/// ReplacementBuilder maps to "replacement-builder". The pairing of Pascal-case field and
		/// hyphenated text is only by convention, so a new entry must spell both out by hand.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReplacementBuilder = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("replacement-builder");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-segment");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetSegment = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-segment");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TestPredicate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("test-predicate");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThirdFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("third-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TransformTarget = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("transform-target");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WrapList = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wrap-list");
		/// <summary>
		/// From here on the text is the field's own name again, so m13924 asks for "m13924", unlike
		/// the hyphenated block above.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13924 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13924");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13926 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13926");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13930 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13930");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13936 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13936");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13948 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13948");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13950 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13950");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13954 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13954");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13958 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13958");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13964 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13964");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13988 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13988");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m13992 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m13992");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14002 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m14002");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14004 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m14004");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14012 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m14012");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14014 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m14014");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14016 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m14016");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14024 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m14024");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m14034 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m14034");
		/// <summary>
		/// The z-prefixed symbols follow the same rule: z113921 asks for "z113921". No initializer
		/// in this file reads another field, so the order of these lines does not change any
		/// argument passed to getSymbol.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113921 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z113921");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113925 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z113925");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113931 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z113931");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113935 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z113935");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113943 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z113943");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113955 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z113955");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113957 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z113957");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113963 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z113963");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113971 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z113971");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z113991 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z113991");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114001 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z114001");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114003 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z114003");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114015 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z114015");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114027 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z114027");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114031 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z114031");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114041 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z114041");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z114051 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z114051");
	}
}
