/*
 * Implements a closure atom for the Kablok runtime whose integer closureid selects one of six
 * behaviours in apply, and whose call method resumes deferred stream steps by label number.
 * RunProgram (id 2) defines working variables and may rewrite the value of m82488 through a
 * closure of id 3. It then either returns a combined m82778 call or runs EvalDefinitions, which
 * hands closures of ids 4 and 5 to runtime functions; closure 5 pattern-matches and rewrites the
 * value held in m82234. The Match* methods are matchers that return theEmptyStream on failure or a
 * stream of Frames whose bindings are later adjoined to an environment, and they search list
 * positions with SegmentAtoms whose end moves forward. Work that must continue for each solution
 * is packed into a GenericInternalFunction or GenericPromise holding this closure, a label and a
 * state array, which is handed back to call.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq
{
	/// <summary>
	/// Serializable closure atom: all instances share one code body and differ only in closureid
	/// and in the environment given to the base constructor, which is the env that apply and call
	/// read. This class creates instances with ids 1, 3, 4 and 5, and getcopy copies an instance
	/// with its id kept.
	/// </summary>
	[Serializable()]
	public class EvaluationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Body for closure id 2, run when it is applied to an empty argument list. It first
		/// defines m83966 and m82234 as Compound.nil in env, before any later step reads or sets
		/// them. Each statement ends in forceAllSolutions so its side effects take place now, in
		/// this order, rather than whenever a lazy stream happens to be read. The value it returns
		/// is either the result of EvalDefinitions or the result of an m82778 call, depending on
		/// the two-part condition computed below.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunProgram(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m83966, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m82234, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();
			// Stores in z183967 the result of calling the ResultKey function with no arguments.
			// EvalDefinitions later passes z183967 to z183745 to build m84012, so this assignment
			// has to happen before that method runs.
			env.setVariable(SymbolCatalog.z183967, env.lookupVariable(SymbolCatalog.ResultKey).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Calls m83932 with no arguments only for its effect. The next statement replaces
			// m82488 with the result of a closure of id 3 applied to m82488's value, but only when
			// TestOperandPresence finds a no-argument z183895 form inside the segment held there.
			// The test comes first because closure 3 is applied with exp null: if its own match
			// failed, apply's fallback would reach OutOfTheLanguageException, since null is not a
			// SymbolAtom. When the test returns FALSE the conditional yields Compound.nil and
			// m82488 is left as it was.
			env.lookupVariable(SymbolCatalog.m83932).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			((object) TestOperandPresence(env, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil : env.setVariable(SymbolCatalog.m82488, (new EvaluationClosure(3, env, globals)).apply(env.lookupVariable(SymbolCatalog.m82488).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// condition ends with a non-FALSE head only when two tests both pass: m84110 applied
			// to the current m82488 must give a non-FALSE head, and the the_sexecuting stream
			// built below, or its fallback, must give a non-FALSE head as well.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
			// m84110 is applied to a one-element list holding m82488's value, read after the
			// possible rewrite above, so the test sees the rewritten value.
			if ((object) env.lookupVariable(SymbolCatalog.m84110).apply(env.lookupVariable(SymbolCatalog.m82488).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// The value of z183587 is run through MUtils.the_sexecuting with m84106, and each
				// result is passed to EvalIfFalse under label 26. A non-FALSE result is kept as it
				// is. A FALSE result makes EvalIfFalse evaluate a second expression, so condition
				// is FALSE only when both expressions give FALSE. A symbolic result raises
				// UnknownErrorException.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m84106, env.lookupVariable(SymbolCatalog.z183587));
				ClosureAtom target = this;
				// The label and state order must agree with call case 26, which reads state[0] as
				// the Environment and state[1] as the Globals.
				int label = 26;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				condition = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				// When m84110 gives FALSE, the the_sexecuting stream is never built, so its side
				// effects do not occur on this path.
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			// A FALSE condition continues with EvalDefinitions and returns that method's m82234.
			// Otherwise z184105 is called with three arguments: a fresh the_sexecuting of z183587
			// with m84106, the value of m82488 and the value of z183641. The elements of that
			// result, spread onto nil by crossAppend, become the argument list of m82778. The
			// the_sexecuting expression is evaluated again here rather than taken from the
			// condition's stream.
			return (object) condition.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? this.EvalDefinitions(env, globals) : (env.lookupVariable(SymbolCatalog.m82778)).apply((env.lookupVariable(SymbolCatalog.z184105)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m84106, env.lookupVariable(SymbolCatalog.z183587)).crossCons(env.lookupVariable(SymbolCatalog.m82488).crossCons(env.lookupVariable(SymbolCatalog.z183641).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Continuation for label 26. A symbolic arg means the test did not reduce to a value and
		/// raises UnknownErrorException. A non-FALSE arg is returned as the answer. A FALSE arg
		/// triggers a second test: z183623 is run through the_sexecuting with z184109 and called
		/// with z183641's value, and each result goes through ReturnIfNotFalse under label 25.
		/// Example: a first result of TRUE yields TRUE without the second expression; a first
		/// result of FALSE and a second result of X yields X.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalIfFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				// Builds the fallback stream only in the FALSE branch, so z183623 is not run
				// through the_sexecuting when the first result already settles the test.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z184109, env.lookupVariable(SymbolCatalog.z183623)).apply(env.lookupVariable(SymbolCatalog.z183641).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				ClosureAtom target = this;
				int label = 25;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				// Each result of the fallback is checked by ReturnIfNotFalse, so a symbolic value
				// from the second expression also raises rather than reaching the condition.
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Continuation for label 25. A symbolic arg raises UnknownErrorException. Every other
		/// value comes back as the same object: the FALSE branch returns Globals.FALSE, which is
		/// identical to arg there. Its only effect on the stream is therefore the symbolic check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfNotFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Runs when RunProgram's condition is FALSE, and returns the final value of m82234. In
		/// order, it calls z182619 with a closure of id 4 and z183641's value; defines m84012 from
		/// z183745 applied to z183967; sets m82234 from one of three expressions chosen by tests on
		/// m84012; and, when two guards allow, calls z182241 with a closure of id 5 and z183647's
		/// value. Closure 5 runs MatchAndRewrite, which reads and may overwrite m82234 each time it
		/// is applied to one argument, so m82234 is assigned before that step and read only after
		/// it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			(env.lookupVariable(SymbolCatalog.z182619)).apply((new EvaluationClosure(4, env, globals)).crossCons(env.lookupVariable(SymbolCatalog.z183641).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).forceAllSolutions();
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.m84012, (env.lookupVariable(SymbolCatalog.z183745)).apply(env.lookupVariable(SymbolCatalog.z183967).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// targetEnv and targetSymbol are fixed before newValue is chosen, and the assignment
			// happens once, after whichever of the three branches below has produced newValue.
			Zenletia.Kablok.Runtime.evaluator.environments.Environment targetEnv = env;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom targetSymbol = SymbolCatalog.m82234;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable newValue;
			// First branch: m83264 is applied to m84012, and z184013 is applied to that result and
			// KnownSymbols.OneValue. A non-FALSE head sends m84012's elements, spread onto nil by
			// crossAppend, as the argument list of m82778.
			if ((object) (env.lookupVariable(SymbolCatalog.z184013)).apply((env.lookupVariable(SymbolCatalog.m83264)).apply(env.lookupVariable(SymbolCatalog.m84012).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((KnownSymbols.OneValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				newValue = (env.lookupVariable(SymbolCatalog.m82778)).apply(env.lookupVariable(SymbolCatalog.m84012).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable notEmpty;
				// Otherwise z182397 is applied to m84012, and notEmpty is set to the opposite: a
				// non-FALSE result gives FALSE and a FALSE result gives TRUE.
				if ((object) (env.lookupVariable(SymbolCatalog.z182397)).apply(env.lookupVariable(SymbolCatalog.m84012).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					notEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				}
				else
				{
					notEmpty = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				// With notEmpty FALSE, meaning z182397 accepted m84012, newValue is ResultKey
				// called with no arguments. With notEmpty TRUE, newValue is z182371 applied to
				// m84012. Example: if z184013 gives FALSE and z182397 gives TRUE, m82234 receives
				// ResultKey(); if both give FALSE, it receives z182371(m84012).
				newValue = (object) notEmpty.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? (env.lookupVariable(SymbolCatalog.ResultKey)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals) : (env.lookupVariable(SymbolCatalog.z182371)).apply(env.lookupVariable(SymbolCatalog.m84012).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
			// forceAllSolutions makes the assignment happen now. The closure 5 step below reaches
			// m82234 through MatchAndRewrite and needs this value to be in place first.
			targetEnv.setVariable(targetSymbol, newValue).forceAllSolutions();
			// notDefined is the opposite of z182397 applied to z183647. The statement after the
			// if/else calls z182241 with closure 5 and z183647's value only when notDefined is
			// TRUE and m84104's value has a non-FALSE head. In every other case the conditional
			// produces TRUE and nothing else runs. Its result is forced so that any rewrites of
			// m82234 finish before the return below.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable notDefined;
			if ((object) (env.lookupVariable(SymbolCatalog.z182397)).apply(env.lookupVariable(SymbolCatalog.z183647).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue;
				falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				notDefined = falseValue;
			}
			else
			{
				notDefined = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			((object) ((object) notDefined.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(SymbolCatalog.m84104)).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (env.lookupVariable(SymbolCatalog.z182241)).apply((new EvaluationClosure(5, env, globals)).crossCons(env.lookupVariable(SymbolCatalog.z183647).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals)).forceAllSolutions();
			// Returns m82234 as it stands after any rewriting by closure 5, which can differ from
			// the newValue assigned above.
			return env.lookupVariable(SymbolCatalog.m82234);
		}
		
		/// <summary>
		/// Argument binder for closure id 5. The test reads as "exp is not nil and exp.cdr is nil",
		/// so it passes only for a one-element list. For (a) it returns a fresh frame binding
		/// z184021 to a. For () or (a b) it returns theEmptyStream, which apply treats as arguments
		/// that did not fit. LookupMatchEnv and LookupAlternativeEnv later read z184021 from the
		/// environment built on this frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z184021, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}
		/// <summary>
		/// Body for closure id 5. It passes to MatchAndRewrite the environment that already holds
		/// the z184021 binding from BindSingleArgument.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchAndRewrite(env, globals);
		}
		
		/// <summary>
		/// Tries two patterns on the head of m82234, in order, and uses only the first frame each
		/// matcher yields. The first pattern is a z183365 form with a SegmentAtom argument that
		/// wraps a z183275 form of three arguments. The second is an m82778 form with such a
		/// z183365 form among its elements. On a match, the frame's bindings are adjoined to env, a
		/// check on m84034 decides whether to rewrite, and m82234 is set to a copy in which the
		/// z183275 form's third argument is replaced. When neither pattern matches, z184101 is
		/// called with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAndRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			// Only the head of m82234 is matched, so any further values in that stream play no
			// part here.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.m82234).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			// The failure test is identity with theEmptyStream. Any other stream counts as a
			// match, and only its getHead() frame is used below, so later split positions are not
			// examined by this method.
			if ((object) (result = this.MatchTopLevelWfe(head, frame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The adjoined frame binds z182309 (arguments before the matched one), m84020,
				// z184029, z182883, m84034 and z182313 (arguments after it), all as set by the
				// MatchAlternatives chain.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				// check is m82600 applied to m84034's value. Each result goes through
				// MatchNotSymbolicFalse under label 14, which falls back to z182397 applied to
				// m84034 when the first result is FALSE. The rewrite goes ahead when either
				// function gives a non-FALSE head.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = env.lookupVariable(SymbolCatalog.m82600);
				check = check.apply(env.lookupVariable(SymbolCatalog.m84034).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = check;
				ClosureAtom target = this;
				int label = 14;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				check = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome;
				// The rewrite runs only on a non-FALSE head of check. A symbolic check value never
				// reaches this test, because labels 14 and 13 raise UnknownErrorException for it.
				if ((object) check.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable rewritten = env.lookupVariable(SymbolCatalog.z183365);
					// Rebuilds the z183365 form. Its arguments are the elements of the z182309
					// segment, then a new z183275 form, then the elements of the z182313 segment.
					// The new form keeps m84020 and z184029 as its first two arguments. Its third
					// is m82282 applied to m82944 applied to two values: z182279 applied to
					// z182883, and z182279 applied to KnownSymbols.CompoundSlot22. CompoundSlot22
					// is built on first use as a one-element Compound of
					// KnownSymbols.CreateInstanceName and reused afterwards. m84034's value does
					// not appear in the result.
					rewritten = rewritten.apply(env.lookupVariable(SymbolCatalog.z182309).crossAppend(env.lookupVariable(SymbolCatalog.z183275).apply(env.lookupVariable(SymbolCatalog.m84020).crossCons(env.lookupVariable(SymbolCatalog.z184029).crossCons(env.lookupVariable(SymbolCatalog.m82282).apply(env.lookupVariable(SymbolCatalog.m82944).apply(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182279).apply(KnownSymbols.CompoundSlot22 == null ? KnownSymbols.CompoundSlot22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((KnownSymbols.CreateInstanceName), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : KnownSymbols.CompoundSlot22, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182313).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					// The stream from setVariable becomes the outcome. When the check fails,
					// outcome is TRUE and m82234 keeps its value.
					outcome = env.setVariable(SymbolCatalog.m82234, rewritten);
				}
				else
				{
					outcome = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				return outcome;
			}
			else if ((object) (result = this.MatchSegmentFirst(head, frame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// Second pattern, tried only when the first gave no frame. Its frame adds m84096
				// and m84086, the elements of the outer m82778 form before and after the matched
				// z183365 element, to the same inner bindings as the first pattern. The adjoined
				// env is what the check and the rebuild below read.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable check = env.lookupVariable(SymbolCatalog.m82600);
				check = check.apply(env.lookupVariable(SymbolCatalog.m84034).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = check;
				ClosureAtom target = this;
				// Same check as in the first branch, but resumed through label 24
				// (EvalIfFalseRule) and then 23, which repeat the logic of labels 14 and 13.
				int label = 24;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				check = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable outcome;
				if ((object) check.getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable rewritten = env.lookupVariable(SymbolCatalog.m82778);
					// Rebuilds the outer m82778 form from the m84096 elements, the rebuilt z183365
					// form (built exactly as in the first branch) and the m84086 elements. Only
					// the inner z183275 form's third argument therefore changes; everything around
					// it keeps its place.
					rewritten = rewritten.apply(env.lookupVariable(SymbolCatalog.m84096).crossAppend(env.lookupVariable(SymbolCatalog.z183365).apply(env.lookupVariable(SymbolCatalog.z182309).crossAppend(env.lookupVariable(SymbolCatalog.z183275).apply(env.lookupVariable(SymbolCatalog.m84020).crossCons(env.lookupVariable(SymbolCatalog.z184029).crossCons(env.lookupVariable(SymbolCatalog.m82282).apply(env.lookupVariable(SymbolCatalog.m82944).apply(env.lookupVariable(SymbolCatalog.z182279).apply(env.lookupVariable(SymbolCatalog.z182883).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182279).apply(KnownSymbols.CompoundSlot22 == null ? KnownSymbols.CompoundSlot22 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((KnownSymbols.CreateInstanceName), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) : KnownSymbols.CompoundSlot22, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.z182313).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.m84086).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
					outcome = env.setVariable(SymbolCatalog.m82234, rewritten);
				}
				else
				{
					outcome = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
				return outcome;
			}
			else
			{
				// Neither pattern matched. An empty PairFrame is adjoined so that z184101 is
				// called in a fresh scope over env. Its result is returned, and m82234 is not set
				// on this path.
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) result.getHead());
				return env.lookupVariable(SymbolCatalog.z184101).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
			}
		}
		
		/// <summary>
		/// Continuation for label 24 from the second MatchAndRewrite branch. A symbolic arg raises
		/// UnknownErrorException and a non-FALSE arg is returned. A FALSE arg leads to z182397
		/// applied to m84034, with each result checked by ReturnIfNotFalseAlt under label 23.
		/// Example: m82600 gives FALSE and z182397 gives TRUE, so the check's head is TRUE and the
		/// rewrite runs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalIfFalseRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.m84034).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				ClosureAtom target = this;
				int label = 23;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Continuation for label 23, with the same contract as ReturnIfNotFalse. A symbolic value
		/// raises UnknownErrorException, and any other value comes back unchanged, because the
		/// FALSE branch returns the identical Globals.FALSE object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnIfNotFalseAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Entry of the second pattern. WfeHelper.wfeFunctorCheckExpression is asked about m82778,
		/// and a null return fails with theEmptyStream. A non-null return is cast to Compound, and
		/// its cdr, the elements after the head, is searched by MatchSegmentCdr.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m82778)) != null)
			{
				return this.MatchSegmentCdr(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes exp as both the list and iseg, the segment start, so the first prefix tried is
		/// empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentCdr(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchSegmentAll(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Searches the list starting at exp for an element accepted by MatchRestOfExpression. The
		/// cells from iseg up to that element form a segment bound to m84096, and exp advances one
		/// cell per failure. On the first hit it returns that match interleaved with a
		/// GenericPromise for label 22, which calls this method again from exp.cdr with the
		/// original startFrame, so later split points are produced only on demand. Example with
		/// elements (a b c) where only b matches: a fails, the segment becomes (a), b succeeds, and
		/// the result pairs m84096 = (a) with b's bindings.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			// The new SegmentAtom spans from iseg to exp. On the first call these are the same
			// cell, so the segment starts with no elements.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The segment is bound into cframe once, and later setEnd calls change that same
			// object, so the m84096 binding grows as the loop advances. startFrame keeps the frame
			// without this binding, and the resumed search adds its own fresh segment to it.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m84096, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				// A result not identical to theEmptyStream counts as a hit and ends the loop by
				// returning. Positions after it are reached only through the promise.
				if ((object) (matched = this.MatchRestOfExpression(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
					ClosureAtom target = this;
					int label = 22;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					// state holds exp, iseg, startFrame, env and globals in the order call case 22
					// reads them. The search resumes at state[0].cdr, so the element just matched
					// is not tried again.
					return source.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
				}
				exp = exp.cdr;
				// setEnd moves the bound segment's end to the new exp, so the prefix now includes
				// the element that failed.
				segment.setEnd(exp);
			}
			// After the loop exp is nil, and MatchRestOfExpression returns theEmptyStream for nil,
			// so a list with no matching element yields no frames.
			return this.MatchRestOfExpression(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp against the z183365 pattern through MatchFirstFunctor. Each
		/// resulting frame then goes to BindSegmentFrom under label 21, which binds the cells after
		/// the element. A nil exp gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestOfExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.MatchFirstFunctor(exp.car, cframe, env, globals);
				ClosureAtom target = this;
				int label = 21;
				object[] state = new object[3];
				// exp.cdr is saved before the inner match runs, so the label 21 step binds exactly
				// the elements after this one, whatever frames the inner match produced.
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes exp as both arguments. BindSegmentFrameTail does not read iseg and binds m84086
		/// to a SegmentAtom from exp to nil, covering every remaining element. Example: remaining
		/// cells (d e) bind m84086 to a segment of d and e; nil binds an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentFrameTail(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Returns the extended frame, which becomes this step's result in the flatmap that called
		/// it; it is the last binding step of the second pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrameTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m84086, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Requires the element to pass wfeFunctorCheckExpression for z183365, the same functor
		/// MatchTopLevelWfe checks. Here it is applied to an element inside the outer m82778 form,
		/// and a non-null result's cdr goes to MatchFunctorArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z183365)) != null)
			{
				return this.MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the inner split search with an empty prefix by passing exp as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchFunctorSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Same split search as MatchSegmentAll, one level deeper. The prefix of the z183365 form's
		/// arguments is bound to z182309, each position is tried with MatchFunctorRest, and further
		/// positions are produced on demand through label 20, which resumes one cell past the
		/// current exp with startFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182309, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				if ((object) (matched = this.MatchFunctorRest(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
					ClosureAtom target = this;
					int label = 20;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					return source.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return this.MatchFunctorRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp with MatchSegmentAtomItem. Each frame then goes to label 19,
		/// where BindFunctorSegment binds the arguments after the element to z182313. An empty list
		/// gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.MatchSegmentAtomItem(exp.car, cframe, env, globals);
				ClosureAtom target = this;
				int label = 19;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes exp as both arguments. BindFunctorSegmentTail binds z182313 to a SegmentAtom from
		/// exp to nil, the arguments after the matched one, and does not read iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindFunctorSegmentTail(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182313, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The element must itself be a SegmentAtom; anything else fails with theEmptyStream. Its
		/// segmentValue, a Compound, is what MatchSingleSegment inspects.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtomItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.MatchSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a segment holding exactly one element (exp not nil and exp.cdr nil) and
		/// matches that element with MatchWfeHead. Example: a segment of (f) continues with f,
		/// while an empty segment or (f g) fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.MatchWfeHead(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires a z183275 form. The cdr of the non-null result from wfeFunctorCheckExpression,
		/// its argument list, goes to MatchWfeArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z183275)) != null)
			{
				return this.MatchWfeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one argument. The first is bound to m84020 by BindCaptureFrame, and
		/// FilterMatchResults keeps or drops that frame according to z182381. Each surviving frame
		/// continues with the remaining arguments in MatchSequenceRest under label 18. An empty
		/// argument list gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The binding comes before the filter because LookupMatchEnv reads m84020 from the
				// environment built on this frame.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.FilterMatchResults(this.BindCaptureFrame(exp.car, cframe, env, globals), env, globals);
				ClosureAtom target = this;
				int label = 18;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the second argument of the z183275 form with MatchWithFrame and passes the list
		/// after it to BindFirstElement under label 17. An argument list that ends after the first
		/// argument fails here with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.MatchWithFrame(exp.car, cframe, env, globals);
				ClosureAtom target = this;
				int label = 17;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument to remain after the second and binds it to m84034, so the
		/// z183275 form needs exactly three arguments in all. Example: arguments c, a z183359 form
		/// of d, then e bind m84034 to e; two arguments, or four, fail with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m84034, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the element with MatchWfeCheckedFrame, then binds it to z184029 through label
		/// 16. state[0] holds exp before MatchWfeCheckedFrame strips its head, so z184029 receives
		/// the whole z183359 form rather than its argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWithFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			matched = this.MatchWfeCheckedFrame(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
			ClosureAtom target = this;
			int label = 16;
			object[] state = new object[3];
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
		}
		
		/// <summary>
		/// Adds a binding of z184029 to the complete element and returns the extended frame as this
		/// flatmap step's result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedSlot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z184029, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires a z183359 form and hands the cdr of the non-null result, its argument list, to
		/// BindSlotElement.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWfeCheckedFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z183359)) != null)
			{
				return this.BindSlotElement(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when the z183359 form has exactly one argument, binding it to z182883. The
		/// rewrite in MatchAndRewrite later passes that value to z182279.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSlotElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182883, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Keeps or drops a frame according to z182381. An empty input stays empty. The frame is
		/// adjoined to env and LookupMatchEnv evaluates the test, and an empty test result drops
		/// the frame. A single-value result drops the frame when it is FALSE and otherwise returns
		/// the frame unchanged. A result with several values goes through label 15, which yields
		/// the frame once for each non-FALSE value: two TRUE values give the same frame twice, and
		/// TRUE then FALSE give it once.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterMatchResults(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable join;
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			join = null;
			// matchresult is the frame from BindCaptureFrame and is cast to Frame for adjoin. The
			// test therefore sees m84020 from this frame and z184021 from env.
			join = this.LookupMatchEnv(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if ((object) join == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			// For a single-value result, join itself is compared with Globals.FALSE, relying on
			// such a stream being the value object.
			if (join.isSingletonStream())
			{
				if ((object) join == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					join = matchresult;
				}
			}
			else
			{
				// state[0] keeps the frame so that call case 15 can return it for each non-FALSE
				// value of join.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = join;
				ClosureAtom target = this;
				int label = 15;
				object[] state = new object[1];
				state[0] = matchresult;
				join = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			return join;
		}
		
		/// <summary>
		/// Applies z182381 to the captured m84020 value and to the z184021 value bound when closure
		/// 5 was applied. Because of that lookup, this matcher chain works only inside an
		/// environment that binds z184021, as MatchAndRewrite's environment does.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupMatchEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.m84020).crossCons(env.lookupVariable(SymbolCatalog.z184021).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Binds m84020 to the first argument of the z183275 form and returns the extended frame
		/// for FilterMatchResults to test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCaptureFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m84020, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Continuation for label 14 from the first MatchAndRewrite branch, with the same logic as
		/// EvalIfFalseRule. A symbolic arg raises UnknownErrorException and a non-FALSE arg is
		/// returned. A FALSE arg falls back to z182397 applied to m84034, with each result checked
		/// by ReturnFalseOrArg under label 13.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNotSymbolicFalse(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.m84034).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
				ClosureAtom target = this;
				int label = 13;
				object[] state = new object[2];
				state[0] = env;
				state[1] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Continuation for label 13. A symbolic arg raises UnknownErrorException, and every other
		/// value, FALSE included, comes back as the same object.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalseOrArg(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (arg.symbolicP())
			{
				throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
			}
			if ((object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			else
			{
				return arg;
			}
		}
		
		/// <summary>
		/// Entry of the first MatchAndRewrite pattern. m82234's head must pass
		/// wfeFunctorCheckExpression for z183365, and the cdr of the non-null result, its argument
		/// list, is searched by MatchTopLevelArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelWfe(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z183365)) != null)
			{
				return this.MatchTopLevelArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the search with an empty prefix by passing exp as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchAlternatives(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search over the z183365 form's arguments, parallel to MatchFunctorSegment. The
		/// prefix is bound to z182309, each position is tried with MatchAlternativesRest, and later
		/// positions come on demand through label 12 with startFrame. Example with arguments (p s
		/// q) where only s matches: z182309 covers (p), s supplies the inner bindings, and z182313
		/// covers (q).
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The segment is bound into cframe before the loop. setEnd then changes the same
			// object, so the binding follows the loop without a new frame being built.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182309, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				if ((object) (matched = this.MatchAlternativesRest(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
					ClosureAtom target = this;
					int label = 12;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					// state order (exp, iseg, startFrame, env, globals) matches call case 12,
					// which resumes at state[0].cdr so the matched argument is skipped.
					return source.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
				}
				exp = exp.cdr;
				// After p fails, exp moves to s and setEnd makes the bound z182309 segment cover
				// (p).
				segment.setEnd(exp);
			}
			// exp is nil here, and MatchAlternativesRest returns theEmptyStream for nil, so a form
			// with no matching argument yields no frames.
			return this.MatchAlternativesRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries the element at exp with MatchAlternativeSegment. Each frame then goes to label 11,
		/// where BindSegmentRoot binds the following elements to z182313. nil gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativesRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.MatchAlternativeSegment(exp.car, cframe, env, globals);
				ClosureAtom target = this;
				int label = 11;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes exp as both arguments. BindSegmentSlot binds z182313 to a SegmentAtom from exp to
		/// nil and does not read iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRoot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindSegmentSlot(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSlot(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182313, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// The element must be a SegmentAtom, whose segmentValue holds the candidate. Elements that
		/// are not SegmentAtoms fail with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.MatchAlternativeItem(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Accepts only a one-element segment (exp not nil and exp.cdr nil) and matches its element
		/// with MatchAlternativeWfe.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.MatchAlternativeWfe(exp.car, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires a z183275 form and hands the cdr of the non-null result, its argument list, to
		/// MatchAlternativeTail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeWfe(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z183275)) != null)
			{
				return this.MatchAlternativeTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Needs at least one argument. The first is bound to m84020 by BindCaptureSlot and
		/// filtered by MatchAlternativeResults. Each surviving frame continues through label 10 to
		/// MatchAlternativeTailRest with the remaining arguments. This mirrors MatchWfeArgs in the
		/// second pattern.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// The capture comes before the filter because LookupAlternativeEnv reads m84020
				// from the adjoined frame.
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.MatchAlternativeResults(this.BindCaptureSlot(exp.car, cframe, env, globals), env, globals);
				ClosureAtom target = this;
				int label = 10;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the second argument with MatchAlternativeHead and hands the list after it to
		/// BindAlternativeFirst under label 9. A list with no second argument gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeTailRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.MatchAlternativeHead(exp.car, cframe, env, globals);
				ClosureAtom target = this;
				int label = 9;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Requires exactly one argument after the second and binds it to m84034, so this pattern
		/// also needs a z183275 form of exactly three arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m84034, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Matches the element with MatchAlternativeFunctor, then binds the unstripped element,
		/// saved in state[0], to z184029 under label 8.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			matched = this.MatchAlternativeFunctor(exp, cframe, env, globals);
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
			ClosureAtom target = this;
			int label = 8;
			object[] state = new object[3];
			// exp is saved before MatchAlternativeFunctor reassigns its own copy, so z184029 gets
			// the whole z183359 form.
			state[0] = exp;
			state[1] = env;
			state[2] = globals;
			return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
		}
		
		/// <summary>
		/// Adds a binding of z184029 to the whole element and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSlot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z184029, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		
		/// <summary>
		/// Requires a z183359 form and hands the cdr of the non-null result, its argument list, to
		/// BindAlternativeSlotTwo.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z183359)) != null)
			{
				return this.BindAlternativeSlotTwo(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for exactly one argument, binding it to z182883, the value the rewrite
		/// passes to z182279.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSlotTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182883, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Same filter as FilterMatchResults, for the first pattern. An empty input or an empty
		/// test result drops the frame. A single FALSE drops it and any other single value keeps
		/// it. A result with several values goes through label 7 and yields the frame once for each
		/// non-FALSE value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeResults(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable join;
			if ((object) matchresult == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			join = null;
			// The frame from BindCaptureSlot is adjoined to env so that the test sees both m84020
			// and z184021.
			join = this.LookupAlternativeEnv(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) matchresult), globals);
			if ((object) join == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			if (join.isSingletonStream())
			{
				if ((object) join == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					join = matchresult;
				}
			}
			else
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = join;
				ClosureAtom target = this;
				int label = 7;
				object[] state = new object[1];
				state[0] = matchresult;
				// state[0] carries the frame to call case 7, which returns it for each non-FALSE
				// value.
				join = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			return join;
		}
		
		/// <summary>
		/// Applies z182381 to the values of m84020 and z184021, the same test as LookupMatchEnv.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupAlternativeEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.m84020).crossCons(env.lookupVariable(SymbolCatalog.z184021).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		/// <summary>
		/// Binds m84020 to the first argument of the z183275 form and returns the extended frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCaptureSlot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m84020, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Argument binder for closure id 4. A single argument is bound to m82236 in a new frame.
		/// Any other count gives theEmptyStream, and apply's fallback then decides the result.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m82236, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}
		
		/// <summary>
		/// Body for closure id 4. The argument bound to m82236 is run through the_sexecuting with
		/// z184009, and the result is called with no arguments. EvalDefinitions hands this closure
		/// to z182619 together with z183641's value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteOperandRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.z184009, env.lookupVariable(SymbolCatalog.m82236)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Returns TRUE when the head of m82488 is a SegmentAtom with, at some position, an element
		/// that MatchOperandFunctor accepts: a z183895 form with no arguments. It returns FALSE
		/// otherwise. The frames found are discarded; only whether the stream is theEmptyStream
		/// matters. Example: a segment of x, a z183895 form with no arguments, and y gives TRUE; a
		/// segment whose z183895 form has an argument gives FALSE.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestOperandPresence(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.m82488).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) (result = this.MatchOperandAtom(head, frame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// The head must be a SegmentAtom, whose segmentValue is searched by MatchOperandSegment;
		/// any other head fails with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.MatchOperandSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the split search with an empty prefix by passing exp as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchOperandSegmentArgs(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search like MatchSegmentAll. The prefix is bound to z183969, each position is
		/// tried with MatchOperandRest, and later positions come on demand through label 6 with
		/// startFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandSegmentArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// setEnd changes this bound segment as exp advances, so the z183969 binding always
			// covers the cells skipped so far.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z183969, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				if ((object) (matched = this.MatchOperandRest(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
					ClosureAtom target = this;
					int label = 6;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					return source.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, and MatchOperandRest gives theEmptyStream for nil.
			return this.MatchOperandRest(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp with MatchOperandFunctor and binds the following elements to
		/// m83970 through label 5 and BindOperandSegmentFrame. nil gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.MatchOperandFunctor(exp.car, cframe, env, globals);
				ClosureAtom target = this;
				int label = 5;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes exp as both arguments. BindOperandSegment binds m83970 to a SegmentAtom from exp
		/// to nil and does not read iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindOperandSegment(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m83970, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Requires a z183895 form and checks its argument list with OperandRestEmpty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z183895)) != null)
			{
				return this.OperandRestEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only when the argument list is nil, and then returns the incoming frame
		/// unchanged; a z183895 form with any argument fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OperandRestEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument binder and matcher for closure id 3. With exactly one argument it starts from
		/// an empty PairFrame and matches that argument through MatchOperandAtomItem, the same
		/// pattern TestOperandPresence tests for. Each frame binds z183969 to the elements before a
		/// no-argument z183895 element and m83970 to those after it, and the first frame comes from
		/// the earliest such position. Any other argument count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
			{
				return this.MatchOperandAtomItem(exp.car, frame, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// The argument must be a SegmentAtom; its segmentValue is searched, and any other value
		/// fails with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandAtomItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.MatchOperandSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Starts the search with an empty prefix by passing exp as iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchOperandAll(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search with the prefix bound to z183969. Each position is tried with
		/// MatchOperandTail, and later positions come on demand through label 3 with startFrame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The bound segment is the same object that setEnd later extends, so the prefix grows
			// in place as exp advances.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z183969, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				if ((object) (matched = this.MatchOperandTail(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
					ClosureAtom target = this;
					int label = 3;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					return source.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, and MatchOperandTail gives theEmptyStream for nil.
			return this.MatchOperandTail(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp with MatchOperandFunctorItem and binds the following elements
		/// to m83970 through label 2 and BindOperandRest. nil gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.MatchOperandFunctorItem(exp.car, cframe, env, globals);
				ClosureAtom target = this;
				int label = 2;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes exp as both arguments. BindOperandSegmentAlt binds m83970 to a SegmentAtom from
		/// exp to nil and does not read iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindOperandSegmentAlt(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegmentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m83970, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Requires a z183895 form; its argument list is checked by OperandFrameEmpty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctorItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.z183895)) != null)
			{
				return this.OperandFrameEmpty(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for an empty argument list, and returns the incoming frame unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable OperandFrameEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Builds the replacement value for closure 3. ResultKey is called with the elements of the
		/// z183969 segment, then the result of calling z183895 with no arguments, then the elements
		/// of the m83970 segment. Example: for a segment of x, a no-argument z183895 form, and y,
		/// the call is ResultKey(x, z183895(), y), so only the matched element changes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConcatenateOperands(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(SymbolCatalog.ResultKey).apply(env.lookupVariable(SymbolCatalog.z183969).crossAppend(env.lookupVariable(SymbolCatalog.z183895).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons(env.lookupVariable(SymbolCatalog.m83970).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Body for closure id 0, run with an empty argument list. TestNonEmptyOperand looks for a
		/// no-argument m82574 form inside the segment held by m82488, and condition is its
		/// opposite. When such a form exists the method returns TRUE and does nothing else.
		/// Otherwise z182241 is called with a closure of id 1 and z183641's value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTruthyOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
			// A TRUE test gives a FALSE condition, which leads to the TRUE return below without
			// calling z182241.
			if ((object) this.TestNonEmptyOperand(env, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				condition = falseValue;
			}
			else
			{
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			// A new closure of id 1 is created over env each time this branch runs, so it sees the
			// bindings of the current call.
			return (object) condition.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : (env.lookupVariable(SymbolCatalog.z182241)).apply((new EvaluationClosure(1, env, globals)).crossCons(env.lookupVariable(SymbolCatalog.z183641).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals);
		}
		
		/// <summary>
		/// Returns TRUE when the head of m82488 is a SegmentAtom containing, at any position, an
		/// m82574 form with no arguments, and FALSE otherwise. The frames themselves are discarded.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestNonEmptyOperand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.m82488).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) (result = this.MatchOperandSegmentItem(head, frame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// The head must be a SegmentAtom, whose segmentValue is searched by
		/// MatchOperandSegmentRest; any other head fails with theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandSegmentItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return this.MatchOperandSegmentRest(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) ((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp)).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.MatchOperandSegmentAll(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Split search with the prefix bound to z182309. Each position is tried with
		/// MatchOperandRestList, and later positions come on demand through label 1, which reads
		/// state[1] with a direct cast rather than as.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandSegmentAll(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182309, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) segment));
			while (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) )
			{
				if ((object) (matched = this.MatchOperandRestList(exp, cframe, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matched;
					ClosureAtom target = this;
					int label = 1;
					object[] state = new object[5];
					state[0] = exp;
					state[1] = iseg;
					state[2] = startFrame;
					state[3] = env;
					state[4] = globals;
					return source.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable) new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
				}
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// exp is nil here, and MatchOperandRestList gives theEmptyStream for nil.
			return this.MatchOperandRestList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp with MatchOperandWfe and binds the following elements to
		/// z182313 through label 0 and BindOperandSegmentTail. nil gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandRestList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = this.MatchOperandWfe(exp.car, cframe, env, globals);
				ClosureAtom target = this;
				int label = 0;
				object[] state = new object[3];
				state[0] = exp.cdr;
				state[1] = env;
				state[2] = globals;
				return source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Passes exp as both arguments. BindOperandTailFrame binds z182313 to a SegmentAtom from
		/// exp to nil and does not read iseg.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindOperandTailFrame(exp, exp, cframe, env, globals);
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182313, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Requires an m82574 form; its argument list goes to MatchOperandWfeArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandWfe(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m82574)) != null)
			{
				return this.MatchOperandWfeArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Succeeds only for an empty argument list, returning the frame unchanged; an m82574 form
		/// with arguments does not count.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandWfeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		/// <summary>
		/// Argument binder for closure id 1. A single argument is bound to m83936 in a new frame,
		/// and any other count gives theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object) exp == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object) exp.cdr == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m83936, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car));
                return frame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
		}
		
		/// <summary>
		/// Body for closure id 1. It returns TRUE unless the head of m83936 is an m82904 form; in
		/// that case ApplyOperandRewrite decides whether to replace m82488.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotFalseOrExpand(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return (object) this.TestOperandNotEmpty(env, globals).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : this.ApplyOperandRewrite(env, globals);
		}
		
		/// <summary>
		/// Returns TRUE when the head of m83936 passes the m82904 functor check. Any argument list
		/// is accepted, because BindOperandTwoSegment only binds it to z182245, and that frame is
		/// discarded here.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestOperandNotEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.m83936).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if ((object) (result = this.MatchOperandTwo(head, frame, env, globals)) != (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
			}
			else
			{
				result = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
		}
		
		/// <summary>
		/// Requires an m82904 form; its argument list goes to MatchOperandTwoArgs, which cannot
		/// fail after this check.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandTwo(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object) (exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolCatalog.m82904)) != null)
			{
				return this.MatchOperandTwoArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
			}
			else
			{
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return this.BindOperandTwoSegment(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Binds z182245 to a SegmentAtom covering the whole argument list from exp to nil; iseg is
		/// not read.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandTwoSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z182245, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		
		/// <summary>
		/// Defines z183781 as m82378 applied to three values: z182379's value,
		/// KnownSymbols.DotSeparator, and the result of running m83936's value through
		/// the_sexecuting with m83686 and calling it with no arguments. It then replaces m82488
		/// only when m83938 has a non-FALSE head and m82600 applied to m82388(z183781, z183937)
		/// gives FALSE. In every other case it returns TRUE and leaves m82488 unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyOperandRewrite(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.z183781, (env.lookupVariable(SymbolCatalog.m82378)).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons((KnownSymbols.DotSeparator).crossCons(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m83686, env.lookupVariable(SymbolCatalog.m83936)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals))).forceAllSolutions();
			// The definition of z183781 is forced first because the inner test reads it.
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable condition;
			// The inner test is inverted: a FALSE result from m82600 makes condition TRUE.
			// Example: m83938 non-FALSE and m82600 FALSE lead to the rewrite; m83938 FALSE skips
			// the inner test entirely.
			if ((object) env.lookupVariable(SymbolCatalog.m83938).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				if ((object) (env.lookupVariable(SymbolCatalog.m82600)).apply((env.lookupVariable(SymbolCatalog.m82388)).apply(env.lookupVariable(SymbolCatalog.z183781).crossCons(env.lookupVariable(SymbolCatalog.z183937).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).getHead() != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
				{
					Zenletia.Kablok.Runtime.evaluator.streams.Flowable falseValue;
					falseValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
					condition = falseValue;
				}
				else
				{
					condition = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
				}
			else
			{
				condition = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
			}
			// The new m82488 is ResultKey called with m82574() first, followed by the elements of
			// m83336 applied to the old m82488 and to ResultKey(z182439()). The old value is read
			// while the argument list is built, before setVariable stores the new one.
			return (object) condition.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.m82488, (env.lookupVariable(SymbolCatalog.ResultKey)).apply((env.lookupVariable(SymbolCatalog.m82574)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((env.lookupVariable(SymbolCatalog.m83336)).apply(env.lookupVariable(SymbolCatalog.m82488).crossCons((env.lookupVariable(SymbolCatalog.ResultKey)).apply((env.lookupVariable(SymbolCatalog.z182439)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null, globals));
		}
		/// <summary>
		/// Continuation dispatcher. The GenericInternalFunction and GenericPromise objects built in
		/// this class carry this closure, a label and a state array, and each label is resumed
		/// here. arg is the value or Frame produced by the preceding stream, and each case reads
		/// state in the order its creator wrote it. Labels 22, 20, 12, 6, 3 and 1 resume split
		/// searches; labels 15 and 7 filter frames; the others continue matching or evaluating. A
		/// label with no case returns null.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable callresult = null;
			bool isFalse;
			switch (label)
			{
				// Labels 26 to 23, 14 and 13 are the boolean steps. arg is a result value, and
				// state holds env then globals.
				case 26:
				callresult = this.EvalIfFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
				case 25:
				callresult = this.ReturnIfNotFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
				case 24:
				callresult = this.EvalIfFalseRule(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
				case 23:
				callresult = this.ReturnIfNotFalseAlt(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
				// Resumes MatchSegmentAll one cell past state[0], with the original iseg and
				// startFrame, so the next split point is tried only when the interleaved stream
				// asks for more results.
				case 22:
				callresult = this.MatchSegmentAll((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[1])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				case 21:
				// Frame-extending labels (21, 19, 18, 17, 16 and their counterparts 11, 10, 9, 8,
				// 5, 2, 0) receive the previous step's frame as arg, while state holds the list or
				// element to continue with, env and globals.
				callresult = this.BindSegmentFrom(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 20:
				callresult = this.MatchFunctorSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[1])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				case 19:
				callresult = this.BindFunctorSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 18:
				callresult = this.MatchSequenceRest(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 17:
				callresult = this.BindFirstElement(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 16:
				callresult = this.BindNamedSlot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				// Filter step from FilterMatchResults. A non-FALSE value from z182381 yields the
				// frame saved in state[0], and a FALSE value returns theEmptyStream at once,
				// bypassing callresult.
				case 15:
				isFalse = (object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if (!isFalse)
				{
					callresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 14:
				callresult = this.MatchNotSymbolicFalse(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
				case 13:
				callresult = this.ReturnFalseOrArg(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
				break;
				case 12:
				callresult = this.MatchAlternatives((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[1])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				case 11:
				callresult = this.BindSegmentRoot(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 10:
				callresult = this.MatchAlternativeTailRest(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                    break;
				case 9:
				callresult = this.BindAlternativeFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 8:
				callresult = this.BindAlternativeSlot((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 7:
				isFalse = (object) arg == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
				if (!isFalse)
				{
					callresult = (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) state[0];
				}
				else
				{
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 6:
				callresult = this.MatchOperandSegmentArgs((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[1])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				case 5:
				callresult = this.BindOperandSegmentFrame(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				// Reached when closure 3 is applied with exp equal to m82258, once for each frame
				// from BindOperandFirst. The frame's head is adjoined to the closure's own env,
				// and the environment is stored in the static field InternalFunction.addjoinresult
				// before ConcatenateOperands reads it back. state[0] holds the globals saved by
				// apply.
				case 4:
				Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead());
				callresult = this.ConcatenateOperands(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
				break;
				case 3:
				callresult = this.MatchOperandAll((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, (((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[1])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound), (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				case 2:
				callresult = this.BindOperandRest(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
				case 1:
				callresult = this.MatchOperandSegmentAll((((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound).cdr, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
				break;
				case 0:
				callresult = this.BindOperandSegmentTail(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])) as Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound, (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
				break;
			}
			return callresult;
		}
		/// <summary>
		/// Selects which case apply runs. It is set by the constructor and copied by getcopy, and
		/// apply has cases for ids 0 to 5; any other id leaves result null.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// Passes env to the ClosureAtom base and stores only the id. The globals parameter is not
		/// read, which is why getcopy can pass null.
		/// </summary>
		public EvaluationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Entry point when the runtime applies this closure to the argument list args. The
		/// closureid switch picks a binder and a body: ids 5, 4, 3 and 1 need exactly one argument,
		/// and ids 2 and 0 need none. temp records the binder's result. If temp is theEmptyStream
		/// the arguments did not fit, and the tail below decides the result from exp. Example:
		/// closure 4 applied to (a b) with exp equal to m82258 returns theEmptyStream.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable temp = null;
			bool flag;
			switch (closureid)
			{
				// The frame's head is adjoined to the captured env, so z184021 is visible to
				// MatchAndRewrite and the two Lookup*Env methods.
				case 5:
				temp = this.BindSingleArgument(args, env, globals);
				flag = (object) temp == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!flag)
				{
					result = this.ApplyMatchRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
				}
				break;
				case 4:
				temp = this.BindOperandFrame(args, env, globals);
				flag = (object) temp == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!flag)
				{
					result = this.ExecuteOperandRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
				}
				break;
				// Closure 3's binder is itself the matcher, so temp can hold one frame for each
				// matching position.
				case 3:
				temp = this.BindOperandFirst(args, env, globals);
				flag = (object) temp == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!flag)
				{
					// When exp is not m82258, only the first frame, the earliest match, is used.
					// When exp is m82258, every frame is processed through label 4, giving one
					// ConcatenateOperands result per matching position.
					flag = (object) exp == (object) SymbolCatalog.m82258;
					if (!flag)
					{
						result = this.ConcatenateOperands(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
					}
					else
					{
						Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = temp;
						ClosureAtom target = this;
						int label = 4;
						object[] state = new object[1];
						state[0] = globals;
						result = source.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction) new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface) target, label, state));
					}
				}
				break;
				case 1:
				temp = this.BindOperandPairFrame(args, env, globals);
				flag = (object) temp == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				if (!flag)
				{
					result = this.CheckNotFalseOrExpand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
				}
				break;
				// Ids 2 and 0 accept only an empty argument list. An empty PairFrame is adjoined
				// so the body runs in a fresh scope over the captured env, and non-empty args set
				// temp to theEmptyStream for the tail to handle.
				case 2:
				flag = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if (!flag)
				{
					temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this.RunProgram(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
				}
				else
				{
					temp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
				case 0:
				flag = !((object) args == (object) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
				if (!flag)
				{
					temp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
					result = this.CheckTruthyOperand(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) temp.getHead()), globals);
				}
				else
				{
					temp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				break;
			}
			// Shared fallback for arguments that did not fit. It is reached only when temp is
			// theEmptyStream; an id with no case leaves temp null and skips it.
			flag = !((object) temp == (object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
			if (!flag)
			{
				// An exp equal to m82258 turns the failed call into theEmptyStream rather than an
				// error.
				flag = !((object) exp == (object) SymbolCatalog.m82258);
				if (!flag)
				{
					result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else
				{
					// A SymbolAtom exp is returned unchanged. Any other exp, null included, raises
					// OutOfTheLanguageException carrying exp.
					flag = !((object) exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
					if (!flag)
					{
						result = exp;
					}
					else
					{
						throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Makes a closure with the same closureid over a different env. null is passed for
		/// globals, which the constructor does not read.
		/// </summary>
		public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new EvaluationClosure(this.closureid, env, null);
		}
	}
}
