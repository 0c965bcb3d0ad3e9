/*
 * Installs a set of expression forms into an interpreter environment. initialize first runs
 * DefineVariables, which binds an indentation symbol to ListCache's empty string atom and binds
 * EvalDepthFirst to ConjunctionClosure objects, then returns the result of applying the Segment
 * binding. After that, initialize calls one registration helper per form, giving each a
 * LispSymbols symbol plus the shared env and globals. It passes each returned value to
 * forceAllSolutions before making the next call, so registrations happen in source order against
 * the same env and globals.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.symbols;
using Object = System.Object;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Interpreter
{
/// <summary>
/// Serializable lets formatter-based serialization include module instances; the class declares no
/// fields of its own, so only state inherited from FileBase is involved.
/// </summary>
[System.Serializable]
 public class ExpressionFormsModule : FileBase {

	/// <summary>
	/// Takes no input beyond env and globals and returns the constant 1 once every call below has
	/// finished; a failing registration surfaces as an exception rather than a different return
	/// value.
	/// </summary>
	public int initialize(Environment env, Globals globals) {
		// Runs before any registration, so every form registered below is installed into an env
		// that already holds these bindings and in which the Segment application has been forced.
		this.DefineVariables(env, globals).forceAllSolutions();
		SingleArgConstructor.Register(LispSymbols.VbCallExplicit, env, globals).forceAllSolutions();
		((Sexp)new PropertySpecialForm(env, globals)).forceAllSolutions();
		// The helpers differ in class and method name (Register, Install, Define, DefineX), but
		// each takes the same symbol, env and globals triple and returns a value that must be
		// forced here for its work to complete.
		ArgPairConstructor.Register(LispSymbols.Bitshr, env, globals).forceAllSolutions();
		TupleConstructor.Register(LispSymbols.NamedParameter, env, globals).forceAllSolutions();
		PairConstructor.Register(LispSymbols.AttributeObjectInitializer, env, globals).forceAllSolutions();
		UnaryConstructor.Register(LispSymbols.Addressof, env, globals).forceAllSolutions();
		SingleItemForm.DefineSingleItemForm(LispSymbols.CharConstant, env, globals).forceAllSolutions();
		AlternativeForm.DefineAlternativeForm(LispSymbols.HexValue, env, globals).forceAllSolutions();
		ConditionalForm2.DefineConditionalForm(LispSymbols.OctValue, env, globals).forceAllSolutions();
		SegmentPatternForm.DefineSegmentPattern(LispSymbols.LngValue, env, globals).forceAllSolutions();
		SingleArgumentAliasForm.RegisterSingleArgumentAliasForm(LispSymbols.DoWhile, env, globals).forceAllSolutions();
		SingleArgumentForm.RegisterSingleArgumentForm(LispSymbols.DoUntil, env, globals).forceAllSolutions();
		EmptyArgumentForm.RegisterEmptyArgumentForm(LispSymbols.Infinit, env, globals).forceAllSolutions();
		TwoArgumentForm.RegisterTwoArgumentForm(LispSymbols.VbGetImplicitField, env, globals).forceAllSolutions();
		ThreeArgumentForm.RegisterThreeArgumentForm(LispSymbols.VbSetImplicitField, env, globals).forceAllSolutions();
		SegmentPairTypeConstructor.Install(LispSymbols.VbImplicitFuncall, env, globals).forceAllSolutions();
		SegmentTypeConstructor.Install(LispSymbols.VbImplicitCall, env, globals).forceAllSolutions();
		TwoArgTypeConstructor.Define(LispSymbols.VbScalarAssignment, env, globals).forceAllSolutions();
		ThreeArgTypeConstructor.Install(LispSymbols.Coerce, env, globals).forceAllSolutions();
		// The four append constructors are registered in the order Fourth, Third, Second, then
		// plain, each against its own comparison symbol.
		FourthAppendConstructor.DefineFourthAppend(LispSymbols.StrcompLess, env, globals).forceAllSolutions();
		ThirdAppendConstructor.DefineThirdAppend(LispSymbols.StrcompLessEqual, env, globals).forceAllSolutions();
		SecondAppendConstructor.DefineSecondAppend(LispSymbols.StrcompGreater, env, globals).forceAllSolutions();
		AppendConstructor.DefineAppend(LispSymbols.StrcompGreaterEqual, env, globals).forceAllSolutions();
		ItemPatternType.DefineItemPattern(LispSymbols.VarcompGreater, env, globals).forceAllSolutions();
		ListPatternType.DefineListPattern(LispSymbols.VarcompGreaterEqual, env, globals).forceAllSolutions();
		TailPatternType.DefineTailPattern(LispSymbols.VarcompNotEqual, env, globals).forceAllSolutions();
		SegmentPatternType.DefineSegmentPattern(LispSymbols.VarcompEqual, env, globals).forceAllSolutions();
		((Sexp)new PairTypeProperty(env, globals)).forceAllSolutions();
		((Sexp)new ObjectTypeProperty(env, globals)).forceAllSolutions();
		PairPatternType.DefinePairPattern(LispSymbols.Xor, env, globals).forceAllSolutions();
		CrossConsPatternConstructor.DefineCrossConsPattern(LispSymbols.BackslashMinus, env, globals).forceAllSolutions();
		ConsPatternConstructor.DefineConsPattern(LispSymbols.Power, env, globals).forceAllSolutions();
		PairPatternConstructor.DefinePairPattern(LispSymbols.Mod, env, globals).forceAllSolutions();
		SegmentPatternConstructor.DefineSegmentPattern(LispSymbols.VbAddressOf, env, globals).forceAllSolutions();
		// Five form classes from here on share a DefineInstance factory, each called with its own
		// symbol and the shared env and globals.
		ConditionalForm.DefineInstance(LispSymbols.VbIs, env, globals).forceAllSolutions();
		ListTailForm.DefineInstance(LispSymbols.VbIsObject, env, globals).forceAllSolutions();
		ListHeadForm.DefineInstance(LispSymbols.VbIsNumeric, env, globals).forceAllSolutions();
		PairRightForm.DefineInstance(LispSymbols.VbIsNothing, env, globals).forceAllSolutions();
		PairLeftForm.DefineInstance(LispSymbols.VbTo, env, globals).forceAllSolutions();
		BinaryArgConstructor.DefineBinary(LispSymbols.VbLike, env, globals).forceAllSolutions();
		SingleArgConstructor2.DefineConstructor(LispSymbols.DateValue, env, globals).forceAllSolutions();
		// This is the only return; callers cannot use the value to tell which registrations ran.
		return 1;
	}

	/// <summary>
	/// Returns a Flowable instead of forcing it itself; initialize is the caller that forces it, so
	/// calling this on its own leaves that result unforced.
	/// </summary>
	public Flowable DefineVariables(Environment env, Globals globals) {
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)env.defineVariable(LispSymbols.DeffIdentation, (Flowable)ListCache.EmptyString)).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)env.defineVariable(LispSymbols.EvalDepthFirst, (Flowable)new ConjunctionClosure(0, env, globals))).forceAllSolutions();
		((Sexp)env.defineVariable(LispSymbols.EvalDepthFirst, (Flowable)new ConjunctionClosure(1, env, globals))).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		((Sexp)Compound.nil).forceAllSolutions();
		// Segment is looked up in env when this line runs, after the definitions above, and is
		// applied with the empty Compound.nil as its argument list, null as its second argument,
		// and the shared globals.
		return env.lookupVariable(LispSymbols.Segment).apply((Compound)Compound.nil, (Flowable)null, globals);
	}
}
}
