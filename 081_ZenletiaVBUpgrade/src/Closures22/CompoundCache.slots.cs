// Slots the rules read from CompoundCache that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.Closures22
{
	partial class CompoundCache
	{
		/// <summary>
		/// Every field here is public, static and not readonly, so an assignment anywhere changes
		/// what every rule reading it sees. Each string atom's text is a fixed literal, often its
		/// field name without a suffix (BaseTypeName holds "BaseType"), so renaming a field does
		/// not change the text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BaseTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BaseType");
		/// <summary>
		/// The Compound caches here and below start null. A rule must assign one before reading
		/// through it, or the dereference throws NullReferenceException.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompareMethodArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Empty = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom((""+""));
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualCompOp = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EqualCompOp");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EqualsOperatorResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EqualsOperatorResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExpectedArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExpectedArgument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExpectedRightSideId = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExpectedRightSideId");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ForcedTypeArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForcedTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForcedType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GoalSeparatorText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GoalSeparator");
		/// <summary>
		/// Despite the Symbol suffix, GreaterEqualsSymbol, IsNotSymbol, LessEqualsSymbol and
		/// NotEqualsSymbol are string atoms, not SymbolAtom values from SymbolTable. A reference
		/// comparison with a symbol of the same text therefore fails.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GreaterEqualsSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GreaterEquals");
		/// <summary>
		/// ListClosure.BuildSecondBranch passes this text to StringAppend between the two formatted
		/// operands. That code adds no separator.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GreaterText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Greater");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdArgument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdList1 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdList2 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdList3 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdName1 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdName1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdName2 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdName2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdName3 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdName3");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdTokenArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdTokenAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdToken");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IsNotSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IsNot");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LessEqualsSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LessEquals");
		/// <summary>
		/// This has the same text as LessEqualsSymbol but is a separate atom. ListSetClosure uses
		/// this one as its operator text, so changing LessEqualsSymbol leaves that output as it is.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LessEqualsText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LessEquals");
		/// <summary>
		/// VectorClosure passes this text between its two formatted operands.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LessText = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Less");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberNameValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MemberNameValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoMatchForm = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoMatchForm");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotEqualsOperatorResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NotEqualsOperatorResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotEqualsSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NotEquals");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PmeTypeValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PmeTypeValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropAccessArg1 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropAccessArg1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PropAccessArg2 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PropAccessArg2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom QueryOperatorName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("QueryOperator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RefToTarget = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RefToTarget");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ResetArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ResetValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ResetValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RuleOperatorName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("RuleOperator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SetMemberNameArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SetObjectTypeArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SetPmeTypeArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrResult = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StrResult");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeMethodArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeMethodName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeMethod");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnknownOperator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnknownOperator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnmatchedExpression = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnmatchedExpression");
		/// <summary>
		/// These atoms hold their own field names as text. A rule that matches on the text depends
		/// on the literal, not on the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m71004 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m71004");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m71244 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m71244");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m71684 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m71686 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m71696 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m71700 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m71712 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m71712");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m71884 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m71884");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m71914 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171683 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z171683");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171689 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z171689");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z171913 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z171913");
	}
}
