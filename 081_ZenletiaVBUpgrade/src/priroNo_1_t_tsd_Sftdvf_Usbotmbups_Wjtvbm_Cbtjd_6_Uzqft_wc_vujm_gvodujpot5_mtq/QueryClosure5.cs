/*
 * Implements several compiled rule closures in one class, where closureid (0 to 4) selects the
 * body that apply runs. Each body first matches its argument list into a fresh frame, then adjoins
 * that frame to the captured environment, then evaluates calls on values looked up there. Closure
 * 3 defines m49704 and passes a new closure 4, together with the value of z149737, to z149705.
 * Closure 4 rewrites the head it receives and folds the result back into m49704. Closure 1 splits
 * a compound into a head and a rest segment and passes a new closure 2 over that rest. The call
 * method resumes the deferred flatmap and interleave steps by label.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;	
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{   [System.SerializableAttribute()]
	public class QueryClosure5 : ClosureAtom {
		/// <summary>
		/// Matches an argument list of exactly one element and binds it to z149737 in a new frame.
		/// Any other length, including an empty list, yields the empty stream, which apply treats
		/// as a failed match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals) {
			Frame resultframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				resultframe = resultframe.addBinding(new Binding(SymbolCatalog.z149737, (Flowable) exp.car));
				return resultframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ExecuteQuery(Environment env, Globals globals) {
			// m49704 must exist before closure 4 runs. Closure 4 is built on this environment and
			// updates m49704 with setVariable. forceAllSolutions evaluates each step before the
			// next one reads it.
			env.defineVariable(SymbolCatalog.m49704, env.lookupVariable(SymbolCatalog.z149699).apply(Compound.nil, null, globals)).forceAllSolutions();
			env.lookupVariable(SymbolCatalog.z149705).apply(new QueryClosure5(4, env, globals).crossCons(env.lookupVariable(SymbolCatalog.z149737).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// By this point m49704 holds every update closure 4 made, and its final value goes
			// through m49738.
			return env.lookupVariable(SymbolCatalog.m49738).apply(env.lookupVariable(SymbolCatalog.m49704).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals) {
			Frame resultframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				resultframe = resultframe.addBinding(new Binding(SymbolCatalog.z149709, (Flowable) exp.car));
				return resultframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable Solve(Environment env, Globals globals) {
			return SolveGoal(env, globals);
		}
		public Flowable SolveGoal(Environment env, Globals globals) {
						// Only the head of the bound value is examined.
						Sexp iexpr = env.lookupVariable(SymbolCatalog.z149709).getHead();
			Flowable returnjoinfrontierflow = null;
			Frame goalframe = PairFrame.nil;
			// The first alternative needs a z149729 call whose arguments contain a (z149715
			// m49712) element followed by exactly one more element. Only the first frame of the
			// match stream is used.
			if (!((returnjoinfrontierflow = MatchFunctor(iexpr, goalframe, env, globals)) == KStream.theEmptyStream)) {
										env = env.adjoin((Frame) returnjoinfrontierflow.getHead());
				// Rebuilds the arguments as the segment before the marker, then the result of
				// calling z149731 with no arguments, then the trailing element. It applies z149729
				// to that list and folds the result into m49704 through m49730. Example: arguments
				// (a b (z149715 m49712) c) become (a b r c), where r is what z149731 returns.
				return env.setVariable(SymbolCatalog.m49704, env.lookupVariable(SymbolCatalog.m49730).apply(env.lookupVariable(SymbolCatalog.z149729).apply(env.lookupVariable(SymbolCatalog.m49726).crossAppend(env.lookupVariable(SymbolCatalog.z149731).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49716).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.m49704).crossCons(Compound.nil)), (Flowable) null, globals));
			} else if (!((returnjoinfrontierflow = AddHeadBinding(iexpr, PairFrame.nil, env, globals)) == KStream.theEmptyStream)) {
										env = env.adjoin((Frame) returnjoinfrontierflow.getHead());
				return env.setVariable(SymbolCatalog.m49704, env.lookupVariable(SymbolCatalog.m49730).apply(env.lookupVariable(SymbolCatalog.m49732).crossCons(env.lookupVariable(SymbolCatalog.m49704).crossCons(Compound.nil)), null, globals));
			} else {
								throw new OutOfTheLanguageException(Keywords.m49734);
			}
		}
		public Flowable AddHeadBinding(Sexp expr, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m49732, (Flowable) expr));
			return cframe;
		}
		public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			// wfeFunctorCheckExpression returns null unless exp is a call with functor z149729.
			// Otherwise, the arguments after the functor are scanned.
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149729)) != null) {
				return ProcessArguments(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			return ProcessSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Tries each position in the argument list, left to right, as the place of the marker
		/// operator. The SegmentAtom bound to m49726 starts at iseg, and its end moves to each new
		/// exp. At a match, it therefore marks the elements before the matched one.
		/// </summary>
		public Flowable ProcessSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			Frame oldcframe = cframe;
			Flowable returnjoinfrontierflow = null;
			SegmentAtom returnsegmentframe = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolCatalog.m49726, (Flowable) returnsegmentframe));
			while (exp != Compound.nil) {
				// At the first position that matches, its frames are interleaved with a promise
				// (label 3 in call). The promise resumes the scan from exp.cdr with the original
				// frame, so later positions are tried only on demand, each with its own
				// SegmentAtom.
				if (!((returnjoinfrontierflow = ProcessConjunction(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
					return (returnjoinfrontierflow.interleave(new GenericPromise(this, 3, exp, iseg, oldcframe, env, globals)));
				}
				exp = exp.cdr;
				returnsegmentframe.setEnd(exp);
			}
			// exp is nil here, so this returns the empty stream: no position matched.
			return ProcessConjunction(exp, cframe, env, globals);
		}
		public Flowable ProcessConjunction(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (exp != Compound.nil) {
				// The element must be the marker operator. Each resulting frame goes to
				// BindSingleItem (label 2) with the rest of the list.
				return MatchOperator(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, exp.cdr, env, globals));
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSingleItem(Compound exp, Frame cframe, Environment env, Globals globals) {
			// The rest must hold exactly one element, which is bound to m49716. A marker that
			// comes last, or that is followed by two or more elements, fails.
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49716, (Flowable) exp.car));
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchOperator(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.z149715)) != null) {
				return ValidateEmptyArguments(((Compound)exp).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ValidateEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// Accepts only the single argument m49712, so (z149715 m49712) matches, while
			// (z149715) and (z149715 m49712 x) do not.
			if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(Keywords.m49712)) {
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Closure 1's matcher takes one argument, which must be a compound. It binds the
		/// compound's first element to m49686, the remaining elements to SegmentKey, and the whole
		/// expression to z149693.
		/// </summary>
		public Flowable ProcessGoal(Compound exp, Environment env, Globals globals) {
			Frame resultframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				return ProcessGoalItems(exp.car, resultframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable ProcessGoalItems(Sexp exp, Frame cframe, Environment env, Globals globals) {
						Flowable rf = null;
			rf = CheckExpression(exp, cframe, env, globals);
			// Label 0 in call adds the z149693 binding to each frame that CheckExpression returns.
			return rf.flatmap(new GenericInternalFunction(this, 0, exp, env, globals));
		}
		public Flowable AddFrameBinding(Sexp exp, Frame cframe, Environment env, Globals globals) {
			cframe = cframe.addBinding(new Binding(SymbolCatalog.z149693, (Flowable) exp));
			return cframe;
		}
		public Flowable CheckExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
				return ProcessExpressionArguments((Compound)exp, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			}
		}
		public Flowable ProcessExpressionArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
			// An empty compound fails, so any frame that comes back carries the head binding.
			if (exp != Compound.nil) {
				cframe = cframe.addBinding(new Binding(SymbolCatalog.m49686, (Flowable) exp.car));
				exp = exp.cdr;
			} else {
				return KStream.theEmptyStream;
			}
			return BindSegmentRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
			// The segment runs from the element after the head to the end of the list.
			return cframe = cframe.addBinding(new Binding(SymbolCatalog.SegmentKey, (Flowable) new SegmentAtom(exp, Compound.nil)));
		}
		public Flowable RunSegmentQuery(Environment env, Globals globals) {
			// Hands a new closure 2 and the rest segment to z149681. Closure 2 passes the single
			// argument it receives to z149671.
			env.defineVariable(SymbolCatalog.m49680, env.lookupVariable(SymbolCatalog.z149681).apply(new QueryClosure5(2, env, globals).crossCons(env.lookupVariable(SymbolCatalog.SegmentKey).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			// z149675 is called with the head and the optimized environment. The function it
			// returns is applied to the list held in m49680, and the result is stored in m49674.
			env.defineVariable(SymbolCatalog.m49674, env.lookupVariable(SymbolCatalog.z149675).apply(env.lookupVariable(SymbolCatalog.m49686).crossCons(env.optimize().crossCons(Compound.nil)), null, globals).apply(env.lookupVariable(SymbolCatalog.m49680).crossAppend(Compound.nil), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m49674);
		}
		public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals) {
			Frame resultframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				resultframe = resultframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) exp.car));
				return resultframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable ApplyFilter(Environment env, Globals globals) {
			return env.lookupVariable(SymbolCatalog.z149671).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(Compound.nil), null, globals);
		}
		public Flowable BindOptimizedArgument(Compound exp, Environment env, Globals globals) {
			Frame resultframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) {
				resultframe = resultframe.addBinding(new Binding(SymbolCatalog.m49676, (Flowable) exp.car));
				return resultframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable RunOptimizedQuery(Environment env, Globals globals) {
			// Works like the second step of RunSegmentQuery, but uses the bound argument directly
			// and has no second application.
			env.defineVariable(SymbolCatalog.m49674, env.lookupVariable(SymbolCatalog.z149675).apply(env.lookupVariable(SymbolCatalog.m49676).crossCons(env.optimize().crossCons(Compound.nil)), null, globals)).forceAllSolutions();
			return env.lookupVariable(SymbolCatalog.m49674);
		}
		/// <summary>
		/// Resumes deferred work by label. state holds the values captured when the promise or
		/// internal function was created, and arg is the frame produced by the stream being
		/// flatmapped.
		/// </summary>
		public override Flowable call(int label, Object[] state, Sexp arg) {
			Flowable result = null;
			switch (label) {
				case 3:
					// Continues ProcessSegments one element further. It keeps the original segment
					// start and the frame from before the segment binding.
					result = ProcessSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
					break;

				case 2:
					result = BindSingleItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

				case 1:
					// Adjoins the frame to this closure's own captured environment, because state
					// holds only the globals.
					InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					result = RunSegmentQuery(InternalFunction.addjoinresult, (Globals)state[0]);
					break;

				case 0:
					result = AddFrameBinding((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
					break;

			}
			return result;
		}
		/// <summary>
		/// Selects the body that apply runs, and getcopy carries it over to the copy.
		/// </summary>
		public int closureid = 0;
		public QueryClosure5(int cid, Environment env, Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Each case tries its matcher. A non-empty result means the argument list fit, and its
		/// first frame is adjoined to the captured environment before the body runs.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) {
			Flowable result = null;
			Flowable returnjoinfrontierflow = null;
			switch (closureid) {
				case 4:
					returnjoinfrontierflow = BindFirstOperand(args, env, globals);
					if (!(returnjoinfrontierflow == KStream.theEmptyStream)) {
						result = Solve(env.adjoin((Frame) returnjoinfrontierflow.getHead()), globals);
					}
					break;

				case 2:
					returnjoinfrontierflow = BindFirstArgument(args, env, globals);
					if (!(returnjoinfrontierflow == KStream.theEmptyStream)) {
						result = ApplyFilter(env.adjoin((Frame) returnjoinfrontierflow.getHead()), globals);
					}
					break;

				case 3:
					returnjoinfrontierflow = BindSingleArgument(args, env, globals);
					if (!(returnjoinfrontierflow == KStream.theEmptyStream)) {
						result = ExecuteQuery(env.adjoin((Frame) returnjoinfrontierflow.getHead()), globals);
					}
					break;

				case 1:
					returnjoinfrontierflow = ProcessGoal(args, env, globals);
					if (!(returnjoinfrontierflow == KStream.theEmptyStream)) {
						// Unless exp is EndMarker, only the first goal frame is used. With
						// EndMarker, each frame is run lazily through label 1.
						if (!(exp == SymbolCatalog.EndMarker)) {
							result = RunSegmentQuery(env.adjoin((Frame) returnjoinfrontierflow.getHead()), globals);
						} else {
							result = returnjoinfrontierflow.flatmap(new GenericInternalFunction(this, 1, globals));
						}
					}
					break;

				case 0:
					returnjoinfrontierflow = BindOptimizedArgument(args, env, globals);
					if (!(returnjoinfrontierflow == KStream.theEmptyStream)) {
						result = RunOptimizedQuery(env.adjoin((Frame) returnjoinfrontierflow.getHead()), globals);
					}
					break;

			}
			// A failed match falls back on exp. EndMarker gives the empty stream, a symbol is
			// returned as the result, and anything else, including null, throws.
			if (returnjoinfrontierflow == KStream.theEmptyStream) {
				if (exp == SymbolCatalog.EndMarker) {
					result = KStream.theEmptyStream;
				} else if (exp is SymbolAtom) {
					result = exp;
				} else {
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		public override ClosureAtom getcopy(Environment env) {
			// The copy keeps the id but is bound to the given environment. The constructor ignores
			// globals, so passing null changes nothing.
			return new QueryClosure5(closureid, env, null);
		}
	}
}
