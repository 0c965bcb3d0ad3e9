/*
 * Defines the symbol atoms that the rule code binds, looks up and compares, each obtained once
 * from SymbolTable.getSymbol at type initialization. Names starting with a colon act as keywords
 * such as :def and :nop, while the others name variables in match frames or environments.
 * SchemeRuleClosure uses these fields directly, for example handle-name, code, d and decl as frame
 * keys. The fields are public static but not readonly, so replacing one changes every later lookup
 * and comparison that reads it.
 */
using System;

using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;


namespace Zenletia.VBUpgrade.LogicRules
{
	[Serializable]
	public class Symbols
	{
		/// <summary>
		/// Key for the whole matched :def form, set by DeclMatcher.AddDeclBinding and read by
		/// SchemeRuleClosure.GetDecl.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
		/// <summary>
		/// Looked up in the environment and applied with no arguments by ApplyNop and
		/// ApplyHandleCrossProduct, so the environment must bind it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopKeywordSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		/// <summary>
		/// Its bound value is placed at the front of the argument list built in
		/// ApplyHandleCrossProduct, and it also keys the SchMatcherInternalFunction steps.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SchSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
		/// <summary>
		/// Looked up and applied to the argument list built in ApplyHandleCrossProduct.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
		/// <summary>
		/// Bound first by every matcher in SchemeRuleClosure; DeclMatcher and SegmentMatcher
		/// compare the element after :def to its first value with equalp.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandleNameSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handle-name");
		/// <summary>
		/// Bound to the second argument in BindCodeSegment and BindHandleAndCode and read back by
		/// GetCode.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CodeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveHandleDeclSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-handle-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeywordSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntPtrNameSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("intptr-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarNameSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildTryFinallySymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-try-finally");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetHandleDeclSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-handle-decl");
		/// <summary>
		/// SchemeRuleClosure.apply tests exp against this with ==, a reference comparison, so only
		/// this same atom instance selects the all-matches path and the empty-stream result on
		/// failure.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FreeStatSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("free-stat");
		/// <summary>
		/// Functor that DeclMatcher and SegmentMatcher require through
		/// WfeHelper.wfeFunctorCheckExpression.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeywordSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		/// <summary>
		/// Short name d; holds the SegmentAtom of the elements after the handle in a :def form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("d");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyCodeSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finally-code");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinallyKeywordSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchesSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("catches");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CatchesKeywordSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TryKeywordSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeywordSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicateSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeywordSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddTryForAsAnySymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-try-for-as-any");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManagerSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegisterRuleSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("register-rule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherHandleDeclsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-handle-decls");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherDeclsSymbol
			= Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-decls");
	}
}
