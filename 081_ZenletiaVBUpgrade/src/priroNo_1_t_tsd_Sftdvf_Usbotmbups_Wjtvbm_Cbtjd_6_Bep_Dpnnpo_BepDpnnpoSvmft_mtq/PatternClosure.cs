/*
 * Implements a pattern-matching closure that tests its argument list against one of four fixed
 * rule shapes, chosen by closureid, and answers with a cached constant from CompoundCache. Each
 * Expand method returns a stream of frames, and KStream.theEmptyStream means no match.
 * Alternatives within a rule are combined lazily through interleave and GenericPromise objects.
 * Deferred work comes back through call, whose label picks the matcher or constant to run, so the
 * labels built in apply and in the Interleave methods must agree with the cases in call. On a
 * match, apply returns the constant once or for every matching frame; on no match it returns the
 * empty stream, returns a symbol unchanged, or throws.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq {
	[Serializable()]
	 
	public class PatternClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// The globals argument is not stored; closureid alone decides which rule apply uses.
		/// </summary>
		public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
			closureid = cid;
		}
		/// <summary>
		/// Selects the rule: 3 uses ExpandFirst with ConstantA, 2 uses ExpandSecond with ConstantB,
		/// 1 uses ExpandThird with ConstantC, and 0 uses ExpandFifth with ConstantD.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// exp acts as a mode flag here: Symbols.CallXOperator asks for one result per matching
		/// frame as a stream, and any other value asks for a single result.
		/// </summary>
		public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
			Flowable theresult = null;
			Flowable unifyresult = null;
			bool ifcheck;
			switch (closureid) {
				case 3: 
						// ExpandFirst yields either the empty stream or the single frame
						// PairFrame.nil, so the result holds at most one solution.
						unifyresult = ExpandFirst(args, env, globals);
						ifcheck = unifyresult != KStream.theEmptyStream;
						if (ifcheck) {
							ifcheck = exp == Symbols.CallXOperator;
							if (!ifcheck) {
								// Only the head frame is used, adjoined to env, even though the
								// constant returned does not read that environment.
								theresult = ConstantA(env.adjoin((Frame)(object)unifyresult.getHead()), globals);
							} else {
								// Label 7 routes each frame back through call, which adjoins it
								// and returns ConstantA; labels 6, 5 and 3 below do the same for
								// the other rules.
								theresult = (unifyresult).flatmap(new GenericInternalFunction(this, 7, new object[]{globals}));
							};
						};
						break;
				case 2: 
						unifyresult = ExpandSecond(args, env, globals);
						ifcheck = unifyresult != KStream.theEmptyStream;
						if (ifcheck) {
							ifcheck = exp == Symbols.CallXOperator;
							if (!ifcheck) {
								theresult = ConstantB(env.adjoin((Frame)(object)unifyresult.getHead()), globals);
							} else {
								theresult = (unifyresult).flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
							};
						};
						break;
				case 1: 
						unifyresult = ExpandThird(args, env, globals);
						ifcheck = unifyresult != KStream.theEmptyStream;
						if (ifcheck) {
							ifcheck = exp == Symbols.CallXOperator;
							if (!ifcheck) {
								theresult = ConstantC(env.adjoin((Frame)(object)unifyresult.getHead()), globals);
							} else {
								theresult = (unifyresult).flatmap(new GenericInternalFunction(this, 5, new object[]{globals}));
							};
						};
						break;
				case 0: 
						unifyresult = ExpandFifth(args, env, globals);
						ifcheck = unifyresult != KStream.theEmptyStream;
						if (ifcheck) {
							ifcheck = exp == Symbols.CallXOperator;
							if (!ifcheck) {
								theresult = ConstantD(env.adjoin((Frame)(object)unifyresult.getHead()), globals);
							} else {
								theresult = (unifyresult).flatmap(new GenericInternalFunction(this, 3, new object[]{globals}));
							};
						};
						break;
			};
			// This check runs again after the switch, and only an empty match stream enters the
			// fallback below.
			ifcheck = unifyresult != KStream.theEmptyStream;
			if (!ifcheck) {
				// Example: args with two elements fails the one-element test, so when exp equals
				// CallXOperator the result is the empty stream.
				ifcheck = exp != Symbols.CallXOperator;
				if (!ifcheck) {
					theresult = KStream.theEmptyStream;
				} else {
					// A failed match whose exp is a symbol returns that symbol as its own result;
					// any other expression raises OutOfTheLanguageException.
					ifcheck = !(exp is SymbolAtom);
					if (!ifcheck) {
						theresult = exp;
					} else {
						throw new OutOfTheLanguageException(exp);
					};
				};
			};
			return theresult;
		}
		/// <summary>
		/// A copy keeps the rule number but binds to the given environment; globals is passed as
		/// null because the constructor ignores it.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) {
			return new PatternClosure(closureid, env, null);
		}
		/// <summary>
		/// Labels 7, 6, 5 and 3 receive a frame in arg from flatmap, while labels 4, 2, 1 and 0
		/// ignore arg and read exp, frame, environment and globals from state, in that order.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) {
			Flowable ifresult = null;
			switch (label) {
				case 7: 
						// The adjoined environment is written to the static
						// InternalFunction.addjoinresult before use, so this value is shared
						// across every closure instance.
						InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
						ifresult = ConstantA(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
				case 6: 
						InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
						ifresult = ConstantB(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
				case 5: 
						InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
						ifresult = ConstantC(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
				case 4: 
						ifresult = CheckKeywordOrFrame((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
				case 3: 
						InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
						ifresult = ConstantD(InternalFunction.addjoinresult, (Globals)state[0]);
						break;
				case 2: 
						// Label 2 is the second branch of rule 0: the SeventhKeyword match,
						// interleaved with label 1, which adds the SixthKeyword check and then
						// defers to label 0 for the FifthKeyword check; with ExpandEighth that
						// makes four alternatives.
						ifresult = (ForwardExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave(new GenericPromise(this, 1, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
						break;
				case 1: 
						ifresult = (CheckSixthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3])).interleave(new GenericPromise(this, 0, new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
						break;
				case 0: 
						ifresult = CheckFifthKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
						break;
			};
			return ifresult;
		}
		public Flowable ExpandFirst(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			// The negated test passes only when args is not nil and has no second element, so
			// empty or longer argument lists give the empty stream.
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return ExpandFunctorBody(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// The element must pass wfeFunctorCheckExpression for Symbols.AmpId; a null result means
		/// no match.
		/// </summary>
		public Flowable ExpandFunctorBody(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpId);
			if (exp != null) {
				return MatchKeywordFrame(((Compound)(exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Matches when the functor's remaining list is exactly one item equal to FrameKeyword,
		/// returning the starting frame as a one-solution stream. MatchKeywordFrameB applies the
		/// same test, so rules 3 and 2 accept the same shape and differ only in their constant.
		/// </summary>
		public Flowable MatchKeywordFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.FrameKeyword))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Ignores env and globals and returns the same cached result every time; ConstantB,
		/// ConstantC and ConstantD behave the same way.
		/// </summary>
		public Flowable ConstantA(Environment env, Globals globals) {
			return CompoundCache.ResultA;
		}
		public Flowable ExpandSecond(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return ExpandSecondFunctor(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable ExpandSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpId);
			if (exp != null) {
				return MatchKeywordFrameB(((Compound)(exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchKeywordFrameB(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.FrameKeyword))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable ConstantB(Environment env, Globals globals) {
			return CompoundCache.ResultB;
		}
		public Flowable ExpandThird(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return InterleaveThird(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Rule 1 has two alternatives: a functor form whose single remaining item equals
		/// FourthKeyword, or the element itself equal to ThirdKeyword, which is checked lazily
		/// through label 4.
		/// </summary>
		public Flowable InterleaveThird(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame _cframe = cframe;
			Flowable result1 = null;
			result1 = ExpandFourth(exp, cframe, env, globals);
			// _cframe keeps the starting frame for the promise, so the deferred branch begins from
			// the same frame as the first one.
			return result1.interleave(new GenericPromise(this, 4, new object[]{exp, _cframe, env, globals}));
		}
		/// <summary>
		/// Compares the whole element, not a functor's arguments, with ThirdKeyword.
		/// </summary>
		public Flowable CheckKeywordOrFrame(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(CompoundCache.ThirdKeyword)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		public Flowable ExpandFourth(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpId);
			if (exp != null) {
				return MatchFourthKeyword(((Compound)(exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchFourthKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.FourthKeyword))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable ConstantC(Environment env, Globals globals) {
			return CompoundCache.ResultC;
		}
		public Flowable ExpandFifth(Compound exp, Environment env, Globals globals) {
			Frame cframe = PairFrame.nil;
			if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
				return InterleaveFifth(exp.car, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// Rule 0 tries the EighthKeyword functor form first and defers the remaining alternatives
		/// to label 2.
		/// </summary>
		public Flowable InterleaveFifth(Sexp exp, Frame cframe, Environment env, Globals globals) {
			Frame _cframe = cframe;
			Flowable result1 = null;
			result1 = ExpandEighth(exp, cframe, env, globals);
			return result1.interleave(new GenericPromise(this, 2, new object[]{exp, _cframe, env, globals}));
		}
		/// <summary>
		/// Like CheckKeywordOrFrame, this method and CheckSixthKeyword match the element itself
		/// rather than a functor's arguments.
		/// </summary>
		public Flowable CheckFifthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(CompoundCache.FifthKeyword)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		public Flowable CheckSixthKeyword(Sexp exp, Frame cframe, Environment env, Globals globals) {
			if (!exp.equalp(CompoundCache.SixthKeyword)) {
				return KStream.theEmptyStream;
			} else return cframe;
		}
		/// <summary>
		/// Only delegates to ExpandSeventh, which gives label 2 its first branch.
		/// </summary>
		public Flowable ForwardExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
			return ExpandSeventh(exp, cframe, env, globals);
		}
		public Flowable ExpandSeventh(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpId);
			if (exp != null) {
				return MatchSeventhKeyword(((Compound)(exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchSeventhKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.SeventhKeyword))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable ExpandEighth(Sexp exp, Frame cframe, Environment env, Globals globals) {
			exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpId);
			if (exp != null) {
				return MatchEighthKeyword(((Compound)(exp)).cdr, cframe, env, globals);
			} else {
				return KStream.theEmptyStream;
			};
		}
		public Flowable MatchEighthKeyword(Compound exp, Frame cframe, Environment env, Globals globals) {
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(CompoundCache.EighthKeyword))) {
				return cframe;
			} else {
				return KStream.theEmptyStream;
			};
		}
		/// <summary>
		/// The result for rule 0, returned once or per frame through label 3.
		/// </summary>
		public Flowable ConstantD(Environment env, Globals globals) {
			return CompoundCache.ResultD;
		}
	};
}
