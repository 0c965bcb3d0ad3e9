/*
 * Sets up an evaluation environment and defines closures that the evaluator calls to evaluate an
 * expression and its arguments. EnvironmentInitializer binds a few symbols, including two clauses
 * for a depth-first evaluation symbol, and then runs the change-directory and change-drive
 * definitions. It forces each returned stream so the definitions take effect in that order.
 * SegmentJoinClosure picks a branch by closure id: 0 evaluates one expression in the optimized
 * environment, 1 splits an expression into functor and arguments and applies the functor to the
 * mapped arguments, and 2 evaluates one argument depth-first. Each branch builds a frame, adjoins
 * it to the closure's environment, and reads back the names its matcher bound. AppendClosure4
 * accepts only an empty argument list and then applies one bound variable to the spread contents
 * of another.
 */
using System;

using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout1_mtq
{
	/// <summary>
	/// Entry object whose initialize populates a fresh environment; the instance holds no state of
	/// its own.
	/// </summary>
	[Serializable()]
	public class EnvironmentInitializer : Zenletia.Kablok.Runtime.utils.FileBase
		{
public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			// Every definition returns a lazy stream, so forceAllSolutions is what actually
			// performs it. The primitives are registered before the change-directory and
			// change-drive symbols are defined.
			RegisterPrimitives(env, globals).forceAllSolutions();
			ChangeDirectoryConstructor.DefineChangeDirectory(SymbolNames.ChangeDirectorySymbol, env, globals).forceAllSolutions();
			ChangeDriveConstructor.DefineChangeDrive(SymbolNames.ChangeDriveSymbol, env, globals).forceAllSolutions();
			// The constant 1 reports completion; any failure surfaces as an exception from one of
			// the forced calls rather than through this value.
			return 1;
		}
		/// <summary>
		/// Binds the indentation symbol and both depth-first evaluation clauses in env. It then
		/// hands back the stream produced by calling the closure bound to the segment symbol with
		/// no arguments, so that symbol must already be bound when this runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RegisterPrimitives(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ 
			for (int i = 0; i < 46; i++) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			}
			env.defineVariable(SymbolNames.DeffIndentationSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)EmptyStrings.EmptyString).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			// The same symbol is defined twice in a row, first with closure id 0 and then with id
			// 1. The id selects the branch the closure runs; the second definition is added as a
			// further clause, so both are bound and tried in this order.
			env.defineVariable(SymbolNames.EvalDepthFirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MapSegmentClosure((int)0, env, globals)).forceAllSolutions();
			env.defineVariable(SymbolNames.EvalDepthFirstSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new MapSegmentClosure((int)1, env, globals)).forceAllSolutions();
			for (int i = 0; i < 6; i++) {
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
			}
			// Args is the empty compound and exp is null. The caller forces the returned stream,
			// so whatever the segment closure defines happens only then.
			return env.lookupVariable(SymbolNames.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	/// <summary>
	/// Closure whose apply dispatches on closureid among three matchers. Each matcher yields a
	/// stream of frames, and only when it succeeds is that frame adjoined to the captured
	/// environment and the branch body run.
	/// </summary>
	[Serializable()]
	public class SegmentJoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
/// <summary>
/// Must be 0, 1 or 2 for apply to do anything. For any other id, choices stays null, the fallback
/// is skipped and apply returns null.
/// </summary>
public int closureid = 0;
		public SegmentJoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
		 closureid = cid;
		}
		/// <summary>
		/// Exp is the caller's form or marker. When the matcher yields the empty stream, the
		/// CallXOperator marker turns the outcome into an empty stream (failure), a symbol is
		/// returned unchanged, and anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = null;
		if ( closureid == (int)(2 )) {

		choices = BindFirstArgument(args, env, globals);
		if ( !(System.Object.ReferenceEquals(choices, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
		// Only the first matching frame is used; here at most one can exist because
		// BindFirstArgument returns a single frame.
		return ApplyToFirstArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choices.getHead())), globals);
		}
		} else { if ( closureid == (int)(1 )) {

		choices = EvaluateSingleArgument(args, env, globals);
		if ( !(System.Object.ReferenceEquals(choices, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
		// Under CallXOperator every solution of the argument's evaluation is kept through flatmap
		// and label 1 of call. Otherwise only the head frame is used and any further solutions are
		// dropped.
		if ( !(System.Object.ReferenceEquals(exp, KablokSymbols.CallXOperator))) {
		return DefineJoinedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choices.getHead())), globals);
		} else {
		return choices.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)1, new object[]{globals}));
		}
		}
		} else { if ( closureid == (int)(0 )) {

		choices = ExtractHeadFrame(args, env, globals);
		if ( !(System.Object.ReferenceEquals(choices, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))) {
		return DefineOptimizedResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choices.getHead())), globals);
		}
		}}}
		if ( System.Object.ReferenceEquals(choices, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		if ( System.Object.ReferenceEquals(exp, KablokSymbols.CallXOperator)) {
		result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
		if ( !((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))) {
		throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		} else {
		result = exp;
		}
		}
		}
		return result;
		}

public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		// Accepts exactly one argument. For (a) it continues with a; for () or (a b) it returns
		// the empty stream, which sends apply to its fallback.
		if ( !((System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
		return FlatMapEvaluation(exp.car, cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
		/// <summary>
		/// Produces frames binding the functor and the argument segment, then extends each with the
		/// original expression via label 0 of call.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapEvaluation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		result = CheckAndEvaluate(exp, cframe, env, globals);
		// State order is exp, env, globals, matching how label 0 of call unpacks state[0..2].
		// Because C# passes exp by value, the expression stored here is the one passed in, not the
		// value wfeCheckExpression may return.
		return result.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, (int)0, new object[]{exp, env, globals}));
		}

/// <summary>
/// A null from wfeCheckExpression means the expression did not pass the check and yields the empty
/// stream. Otherwise the checked value is cast to Compound, so it must be a list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckAndEvaluate(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ if ( !(System.Object.ReferenceEquals((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)), null))) {
		return BindHeadAndRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp), cframe, env, globals);
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
		// The assignment returns the extended frame. For an exp of (a b), Rest is bound to a
		// segment atom over (a b) with nil as its end.
		return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Rest, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.OriginalStructure, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
		return cframe;
		}
		/// <summary>
		/// Splits a list into head and tail. For (f a b), Functor is bound to f and Rest to the
		/// segment (a b); for (f), Rest covers nil. An empty list fails with the empty stream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ if ( !((System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.Functor, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		exp = exp.cdr;
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		return BindSegment(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp, cframe, env, globals);
		}

/// <summary>
/// Runs after Functor and Rest are in env. It first maps a new id-2 closure over Rest through the
/// MapSegment binding and stores the result as NewRest.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineJoinedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ env.defineVariable(KablokSymbols.NewRest, env.lookupVariable(KablokSymbols.MapSegment).apply(new SegmentJoinClosure(2, env, globals).crossCons(env.lookupVariable(KablokSymbols.Rest).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
		// Must follow the NewRest definition, which it reads. Eval is applied to the functor and
		// the optimized environment, and the result is applied to NewRest spread as the argument
		// list through crossAppend.
		env.defineVariable(KablokSymbols.Result, env.lookupVariable(KablokSymbols.Eval).apply(env.lookupVariable(KablokSymbols.Functor).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).apply(env.lookupVariable(KablokSymbols.NewRest).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
		return env.lookupVariable(KablokSymbols.Result);
		}

/// <summary>
/// Same single-argument test as EvaluateSingleArgument, but it binds XSymbol to the argument
/// without evaluating it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ( !((System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		return cframe;
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
		/// <summary>
		/// Calls the depth-first evaluation binding with a one-element list holding the value bound
		/// to XSymbol.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		return env.lookupVariable(KablokSymbols.EvalDepthFirst).apply(env.lookupVariable(KablokSymbols.XSymbol).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

/// <summary>
/// Identical matcher to BindFirstArgument, used by branch 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractHeadFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		if ( !((System.Object.ReferenceEquals(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !(System.Object.ReferenceEquals(exp.cdr, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
		cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KablokSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
		return cframe;
		} else {
		return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
		/// <summary>
		/// Stores in Result the value of Eval applied to the expression bound to XSymbol and the
		/// optimized environment, then reads Result back as the return value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineOptimizedResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{ env.defineVariable(KablokSymbols.Result, env.lookupVariable(KablokSymbols.Eval).apply(env.lookupVariable(KablokSymbols.XSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).forceAllSolutions();
		return env.lookupVariable(KablokSymbols.Result);
		}

		/// <summary>
		/// Continuation target for GenericInternalFunction: label 0 extends a frame from
		/// FlatMapEvaluation, and label 1 handles one solution from branch 1 under CallXOperator.
		/// Any other label returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		if ( label == 1 ) {
		// The adjoined environment goes into a static field, so each call overwrites it; it is
		// read on the next line before any other call can replace it.
		Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)(arg.getHead()));
		result = DefineJoinedResult(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
		} else { if ( label == 0 ) {
		result = BindExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
		}}
		return result;
		}

		/// <summary>
		/// Keeps closureid so the copy dispatches to the same branch, while its environment becomes
		/// the one given.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		return new SegmentJoinClosure(closureid, env, null);
		}
}
}
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout2_mtq
{
	/// <summary>
	/// Single-branch closure: only id 0 has a matcher, and any other id makes apply return null.
	/// </summary>
	[Serializable()]
	public class AppendClosure4 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
		{
public int closureid = 0;
		public AppendClosure4(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
		 closureid = cid;
		}
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
		 Zenletia.Kablok.Runtime.evaluator.streams.Flowable choices = null;
		if ( closureid == (int)(0 )) {

		// Matches only a call with no arguments; any argument at all empties choices and goes to
		// the fallback below.
		if ( System.Object.ReferenceEquals(args, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
		choices = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
		return RunAppendDefinition(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(choices.getHead())), globals);
		} else {
		choices = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		}
		}
		// Same fallback as in SegmentJoinClosure: failure under CallXOperator, a symbol returned
		// unchanged, anything else an OutOfTheLanguageException.
		if ( System.Object.ReferenceEquals(choices, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
		if ( System.Object.ReferenceEquals(exp, KablokSymbols.CallXOperator)) {
		result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
		} else {
		if ( !((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))) {
		throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
		} else {
		result = exp;
		}
		}
		}
		return result;
		}

/// <summary>
/// Applies the value bound to StringSetCharAtResult to the contents of Expr spread as its
/// arguments, so both names must resolve in env or an enclosing scope.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAppendDefinition(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
		return env.lookupVariable(KablokSymbols.StringSetCharAtResult).apply(env.lookupVariable(KablokSymbols.Expr).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}

		/// <summary>
		/// Copies only the closure id and rebinds the copy to the given environment.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
		return new AppendClosure4(closureid, env, null);
		}
}
}
