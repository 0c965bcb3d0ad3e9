/*
 * Gives a closure atom two entry points: apply, which runs one of six rule pairs chosen by
 * closureid, and call, which resumes a step chosen by an integer label. In apply, a match method
 * tries to bind the arguments against the environment. Only the first binding frame is adjoined to
 * the closure's environment and handed to the rule's body. If the match yields the empty stream,
 * the expression is returned, ended or rejected instead. In call, most labels forward to a single
 * method. Five labels start a chain that interleaves three match results and defers the later ones
 * through promises that point back at this closure.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
	public partial class ConditionalClosureAtom : ClosureAtom
	{

		/// <summary>
		/// The state array layout depends on the label. Labels 0 to 14 expect four entries: Sexp,
		/// Frame, Environment and Globals. Labels 15, 16 and 18 to 25 expect Environment and
		/// Globals. Labels 17 and 26 expect Compound, Environment and Globals, and they take arg as
		/// the Frame. A wrong layout or type fails on the cast with InvalidCastException.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result_1 = null;
			// A label outside 0 to 26 matches no case, so result_1 stays null and null is
			// returned.
			switch (label)
			{
				case 26:
				// The double cast through object lets a Sexp be cast to Frame. It succeeds only
				// when arg really is a Frame at runtime.
				result_1 = MatchCompoundFrame((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
				case 25:
				result_1 = ReduceFalseBranch(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 24:
				result_1 = SimplifyFalseCondition(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 23:
				result_1 = ReduceDeferredCondition(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 22:
				result_1 = SimplifyDeferredCondition(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 21:
				result_1 = ReduceIfTrue(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 20:
				result_1 = NormalizeFalse(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 19:
				result_1 = ReduceIfTruthy(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 18:
				result_1 = NormalizeNonFalse(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 17:
				result_1 = MatchSingleton((Compound) state[0], (Frame) (object) arg, (Environment) state[1], (Globals) state[2]);
				break;
				case 16:
				result_1 = AnalyzeConditional(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 15:
				result_1 = ReduceConditionalConstant(arg, (Environment) state[0], (Globals) state[1]);
				break;
				case 14:
				// Labels 14, 13 and 12 form one chain. For state [s, f, e, g], label 14 runs
				// MatchForm03 now and leaves label 13 for later. Label 13 runs MatchForm02 and
				// leaves label 12, which runs MatchForm01 and ends the chain. The chains 11-10-9,
				// 8-7-6, 5-4-3 and 2-1-0 follow the same pattern.
				Flowable matches14 = MatchForm03((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				ConditionalClosureAtom target14 = this;
				int nextLabel14 = 13;
				// The next step gets a fresh array with the same four values, so later changes to
				// one array do not reach the other.
				object[] nextState14 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
				// The promise holds this closure, the next label and the state, so the later match
				// is only described here and is not run yet.
				result_1 = matches14.interleave(new GenericPromise(target14, nextLabel14, nextState14));
				break;
				case 13:
				Flowable matches13 = MatchForm02((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				ConditionalClosureAtom target13 = this;
				int nextLabel13 = 12;
				object[] nextState13 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
				result_1 = matches13.interleave(new GenericPromise(target13, nextLabel13, nextState13));
				break;
				case 12:
				// This is the last link of its chain, so it returns the match directly with no
				// promise.
				result_1 = MatchForm01((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
				case 11:
				Flowable matches11 = MatchForm07((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				ConditionalClosureAtom target11 = this;
				int nextLabel11 = 10;
				object[] nextState11 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
				result_1 = matches11.interleave(new GenericPromise(target11, nextLabel11, nextState11));
				break;
				case 10:
				Flowable matches10 = MatchForm06((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				ConditionalClosureAtom target10 = this;
				int nextLabel10 = 9;
				object[] nextState10 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
				result_1 = matches10.interleave(new GenericPromise(target10, nextLabel10, nextState10));
				break;
				case 9:
				result_1 = MatchForm05((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
				case 8:
				Flowable matches8 = MatchForm11((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				ConditionalClosureAtom target8 = this;
				int nextLabel8 = 7;
				object[] nextState8 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
				result_1 = matches8.interleave(new GenericPromise(target8, nextLabel8, nextState8));
				break;
				case 7:
				Flowable matches7 = MatchForm10((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				ConditionalClosureAtom target7 = this;
				int nextLabel7 = 6;
				object[] nextState7 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
				result_1 = matches7.interleave(new GenericPromise(target7, nextLabel7, nextState7));
				break;
				case 6:
				result_1 = MatchForm09((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
				case 5:
				Flowable matches5 = MatchForm14((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				ConditionalClosureAtom target5 = this;
				int nextLabel5 = 4;
				object[] nextState5 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
				result_1 = matches5.interleave(new GenericPromise(target5, nextLabel5, nextState5));
				break;
				case 4:
				Flowable matches4 = MatchForm13((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				ConditionalClosureAtom target4 = this;
				int nextLabel4 = 3;
				object[] nextState4 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
				result_1 = matches4.interleave(new GenericPromise(target4, nextLabel4, nextState4));
				break;
				case 3:
				result_1 = MatchForm12((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
				case 2:
				Flowable matches2 = MatchForm17((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				ConditionalClosureAtom target2 = this;
				int nextLabel2 = 1;
				object[] nextState2 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
				result_1 = matches2.interleave(new GenericPromise(target2, nextLabel2, nextState2));
				break;
				case 1:
				Flowable matches1 = MatchForm16((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				ConditionalClosureAtom target1 = this;
				int nextLabel1 = 0;
				object[] nextState1 = new object[]{(Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]};
				result_1 = matches1.interleave(new GenericPromise(target1, nextLabel1, nextState1));
				break;
				case 0:
				result_1 = MatchForm15((Sexp) state[0], (Frame) state[1], (Environment) state[2], (Globals) state[3]);
				break;
			}
			return result_1;
		}

		/// <summary>
		/// This selects which rule pair apply runs. It is also copied by getcopy so that a rebound
		/// copy keeps the same rule.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// The globals argument is accepted but not stored; only env goes to the base class.
		/// </summary>
		public ConditionalClosureAtom(int cid, Environment env, Globals globals): base (env)
		{
			closureid = cid;
		}

		/// <summary>
		/// The args are matched against the captured env, not against any environment passed in.
		/// Globals is passed through to both the matcher and the rule body.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable partialResult = null;
			// Each case pairs one matcher with one body. The order of the cases does not matter
			// because each closureid value appears once.
			switch (closureid)
			{
				case 4:
				partialResult = MatchFourPartRule(args, env, globals);
				// This is an identity check against the shared empty-stream instance. The cast to
				// object avoids any overloaded equality.
				if ((object) partialResult != (object) KStream.theEmptyStream)
				{
					// Only the head of the match stream is used, so later alternative bindings are
					// ignored. The new frame is adjoined to env and the body runs in that extended
					// environment.
					result = DispatchFirstRule(env.adjoin((Frame) (object) partialResult.getHead()), globals);
				}
				break;
				case 3:
				partialResult = MatchFivePartRule(args, env, globals);
				if ((object) partialResult != (object) KStream.theEmptyStream)
				{
					result = DispatchSecondRule(env.adjoin((Frame) (object) partialResult.getHead()), globals);
				}
				break;
				case 2:
				partialResult = MatchSingleBinding(args, env, globals);
				if ((object) partialResult != (object) KStream.theEmptyStream)
				{
					result = ForwardInitialization(env.adjoin((Frame) (object) partialResult.getHead()), globals);
				}
				break;
				case 5:
				partialResult = MatchFourthRule(args, env, globals);
				if ((object) partialResult != (object) KStream.theEmptyStream)
				{
					result = DispatchFourthRule(env.adjoin((Frame) (object) partialResult.getHead()), globals);
				}
				break;
				case 1:
				partialResult = MatchThirdRule(args, env, globals);
				if ((object) partialResult != (object) KStream.theEmptyStream)
				{
					result = DispatchThirdRule(env.adjoin((Frame) (object) partialResult.getHead()), globals);
				}
				break;
				case 0:
				partialResult = BindFiveFields(args, env, globals);
				if ((object) partialResult != (object) KStream.theEmptyStream)
				{
					result = ExecuteRule(env.adjoin((Frame) (object) partialResult.getHead()), globals);
				}
				break;
				default:
				break;
			}
			// This fallback runs only after a failed match. For example, if closureid is 0 and
			// BindFiveFields returns the empty stream, ExecuteRule is skipped and exp decides the
			// result.
			if ((object) partialResult == (object) KStream.theEmptyStream)
			{
				// The end marker turns a failed match into an empty result rather than an error.
				if ((object) exp == (object) SymbolCatalog.EndMarker)
				{
					result = KStream.theEmptyStream;
				}
				else
				{
					// A symbol that matches no rule is returned unchanged, as its own value.
					if (exp is SymbolAtom)
					{
						result = exp;
					}
					else
					{
						// Anything else, such as a compound expression that fits no rule, is
						// reported as outside the language.
						throw new OutOfTheLanguageException(exp);
					}
				}
			}
			return result;
		}

		/// <summary>
		/// This produces the same rule closure bound to a different environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			// Passing null for globals has no effect here, since the constructor ignores that
			// parameter.
			return new ConditionalClosureAtom(closureid, env, null);
		}
	}
}
