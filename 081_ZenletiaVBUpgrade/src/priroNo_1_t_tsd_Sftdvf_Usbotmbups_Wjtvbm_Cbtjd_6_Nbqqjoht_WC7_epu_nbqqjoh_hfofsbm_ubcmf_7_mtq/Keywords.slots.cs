// Slots the rules read from Keywords that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_7_mtq
{
	partial class Keywords
	{
		/// <summary>
		/// Each field asks SymbolTable.getSymbol for the symbol under the quoted name, once, during
		/// Keywords type initialization. The quoted string is the key, not the field name. Renaming
		/// a field leaves its symbol unchanged, while editing the string selects a different symbol
		/// for every rule that reads the field.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constant-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentValueOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-value-operator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EntryOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("entry-operator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlowFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flow-functor");
		/// <summary>
		/// HeadVar and HeadVariable look up different strings, head-var and head-variable. They are
		/// separate lookups and must not be swapped for one another. Likewise, OperandVar and
		/// ValueVar use the short -var form, while ExpressionVariable, PredicateVariable,
		/// SegmentVariable and TargetVariable use -variable.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeadVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("head-var");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeadVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("head-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerMethodSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-method-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LookupOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("lookup-operator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OperandVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operand-var");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OuterMethodSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("outer-method-symbol");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PairFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pair-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PredicateVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("predicate-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReferenceOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reference-operator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SequenceFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sequence-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start-operator");
		/// <summary>
		/// TableHead and TableOperator are separate keys, table-head and table-operator, even
		/// though both names start with Table.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TableHead = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("table-head");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TableOperator = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("table-operator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TailFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("tail-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetVariable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-variable");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThirdFunctor = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("third-functor");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueVar = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value-var");
		/// <summary>
		/// From here on, each quoted name equals its field name, so m231874 looks up "m231874".
		/// Keep the field name and the string identical when adding entries. Another table that
		/// declares a member under the same name is meant to take this value, and a mismatch would
		/// break that pairing.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m231874 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m231874");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m231898 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m231898");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m231902 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m231902");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m231904 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m231904");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m231914 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m231914");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m231926 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m231926");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m231938 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m231938");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m231972 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m231972");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m231980 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m231980");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m231984 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m231984");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232010 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232010");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232014 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232014");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232046 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232046");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232048 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232048");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232050 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232050");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232070 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232070");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232086 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232086");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232098 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232098");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232100 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232100");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232102 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232102");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232272 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232272");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232322 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232322");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232398 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232398");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232400 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232400");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m232402 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m232402");
		/// <summary>
		/// The z-prefixed entries follow the same rule as the m-prefixed ones: field name and
		/// quoted key are the same text. Field initializer order is not defined across the parts of
		/// a partial class. No initializer here may read a Keywords field declared in another part.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231865 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231865");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231887 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231887");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231899 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231899");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231903 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231903");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231905 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231905");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231915 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231915");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231935 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231935");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231939 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231939");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231963 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231963");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231977 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231977");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1231981 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1231981");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232013 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232013");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232015 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232015");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232025 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232025");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232045 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232045");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232049 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232049");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232051 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232051");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232053 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232053");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232067 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232067");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232097 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232097");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232101 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232101");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232129 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232129");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232149 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232149");
		/// <summary>
		/// All of these getSymbol calls run inside the Keywords type initializer. If any of them
		/// throws, the first access to any Keywords member raises a TypeInitializationException,
		/// and Keywords stays unusable for the rest of the process. A failing lookup therefore
		/// shows up far from this line.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232305 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232305");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232323 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232323");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232379 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232379");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232395 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232395");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1232399 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1232399");
	}
}
