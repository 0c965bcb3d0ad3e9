/*
 * Implements four numbered closures. Each takes a one-element argument list, matches that
 * expression against a pattern (two of the closures accept any expression), and returns a newly
 * built expression; apply chooses the closure by closureid. Each matcher passes a Frame of
 * variable bindings along a chain of small methods. Where a step can yield several frames, the
 * rest of the work goes to a GenericInternalFunction or GenericPromise tagged with an integer
 * label, and call maps each label back to the method that continues the match. Guards are applied
 * by adjoining a candidate frame to the environment and dropping it when the guard yields
 * Globals.FALSE. Some argument lists are built once and cached in shared NativeDeclarationAtoms
 * slots that several methods reuse.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
	/// <summary>
	/// Instances differ only in closureid and environment: every closure shares the same method
	/// set. getcopy rebinds a closure to a new environment and keeps its id.
	/// </summary>
	[System.Serializable()]
	public class OffsetFlowable:ClosureAtom
	{
		/// <summary>
		/// Used by closure 3. It accepts only an argument list of exactly one element and binds
		/// that element to ExpressionAtom in a fresh frame. An empty list, or a list of two or
		/// more, yields the empty stream, which sends apply to its fallback branch.
		/// </summary>
		public Flowable MatchSingleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame framesenv = PairFrame.nil;
			// The double negation means "the list is not nil and its cdr is nil". For (a) the cdr
			// is nil, so it matches; for (a b) the cdr is (b), so it fails.
			if (!(exp == Compound.nil||!(exp.cdr == Compound.nil)))
			{
				framesenv = framesenv.addBinding(new Binding(Symbols.ExpressionAtom, (Flowable) exp.car));
				return framesenv;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateHead(Environment env, Globals globals)
		{
			return EvaluateHeadCore(env, globals);
		}
		/// <summary>
		/// Matches the value bound to ExpressionAtom in one of two forms and rewrites it. The first
		/// form is an AmpParamListAtom list of two AmpDotAtom terms. The second is an AmpCallAtom
		/// form whose second element is such a list. In both, the first Dot term gives ChildAtom,
		/// the second gives ParentAtom, and each Dot term must end with an AmpIdAtom term holding
		/// only WindowHandleAtom.
		/// </summary>
		public Flowable EvaluateHeadCore(Environment env, Globals globals)
		{
			// getHead takes the first value bound to ExpressionAtom, which is the single argument
			// that MatchSingleBinding stored.
			Sexp headExp = env.lookupVariable(Symbols.ExpressionAtom).getHead();
			Flowable tmpenv = null;
			Frame nlist = PairFrame.nil;
			if ((tmpenv = InterleaveAlternatives(headExp, nlist, env, globals)) != KStream.theEmptyStream)
			{
				// Only the first frame of the match stream is used; any further matches are
				// ignored. That frame carries the ChildAtom and ParentAtom bindings read below.
				env = env.adjoin((Frame) tmpenv.getHead());
				Flowable assignFun = env.lookupVariable(Symbols.AssignAtom);
				Flowable dotFun = env.lookupVariable(Symbols.DotAtom);
				// childRes is the ArrowResAtom function applied to the one-element list holding
				// the bound child.
				Flowable childRes = env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.ChildAtom).crossCons(Compound.nil), null, globals);
				Flowable idFun = env.lookupVariable(Symbols.IdAtom);
				// The argument list (MdiParentAtom) is built on first use and stored in the shared
				// CompoundSlot01. Later calls from any instance reuse that same Compound instead
				// of building a new one.
				Compound parentArgs = NativeDeclarationAtoms.CompoundSlot01;
				if (parentArgs == null)
				{
					parentArgs = new Compound((Sexp) NativeDeclarationAtoms.MdiParentAtom, Compound.nil);
					NativeDeclarationAtoms.CompoundSlot01 = parentArgs;
				}
				// Read inside out. DotAtom receives the child's ArrowRes and Id(MdiParentAtom).
				// AssignAtom then receives that Dot result followed by the parent's ArrowRes. Each
				// crossCons chain ending in Compound.nil forms one argument list.
				return assignFun.apply(dotFun.apply(childRes.crossCons(idFun.apply(parentArgs, null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.ParentAtom).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
			}
			// When neither form matches, the result is Compound.nil, not the empty stream.
			return Compound.nil;
		}
		/// <summary>
		/// Runs the direct-list matcher at once. The AmpCallAtom-form matcher is wrapped in a
		/// promise with label 15, so it is built only when the interleaved stream asks for more.
		/// iframe keeps the starting frame for that deferred branch.
		/// </summary>
		public Flowable InterleaveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable tmpenv = null;
			tmpenv = MatchSexpHead(exp, cframe, env, globals);
			// interleave merges the two match streams, so a frame from either form can become the
			// head that EvaluateHeadCore uses.
			return tmpenv.interleave(
			  new GenericPromise(this, 15, new object[]{exp,iframe,env,globals}));
		}
		public Flowable ResolveAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ResolveAlternativesCore(exp, cframe, env, globals);
		}
		/// <summary>
		/// The expression must be headed by AmpCallAtom. Its full argument list goes on to
		/// FlatMapRemainingAlternatives.
		/// </summary>
		public Flowable ResolveAlternativesCore(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpCallAtom))!=null)
			{
					return FlatMapRemainingAlternatives(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Skips the first call argument and matches the second against the AmpParamListAtom
		/// pattern. For each resulting frame, label 14 then checks any arguments after it. For (f L
		/// x) the remainder after L is (x); a call with no second argument, such as (f), gives the
		/// empty stream.
		/// </summary>
		public Flowable FlatMapRemainingAlternatives(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			// This drops the first call argument; its value is never bound or checked.
			exp = exp.cdr;
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchFunctorHead(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(
					this, 14, new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Starts the trailing-argument walk. The same list is passed as both the remaining
		/// arguments and the segment start.
		/// </summary>
		public Flowable FlatMapTailSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Walks the remaining arguments with ReturnFrame, which accepts every element unchanged.
		/// Any number of trailing arguments, including none, therefore matches. If a step yields
		/// more than one frame, the loop stops, and label 13 resumes it for each frame with the
		/// unconsumed rest. iseg is only passed along.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable interlist = null;
			Frame iFrame = cframe;
			while (exp != Compound.nil)
			{
				// Each accepted element advances exp before its frame stream is inspected. This
				// lets the label-13 continuation start right after it.
				if ((interlist = ReturnFrame(exp.car, iFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					//Look for frames that are singleton
					if (interlist.isSingletonStream())
					{
						iFrame = (Frame) interlist.getHead();
					}
					else
					{
						return interlist.flatmap(new GenericInternalFunction(
							this, 13, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					return ReturnFrameIfExhausted(exp, cframe, env, globals);
				}
			}
			// Reaching here means the loop consumed every element, so exp is nil and the frame
			// passed in comes back.
			return ReturnFrameIfExhausted(exp, cframe, env, globals);
		}
		/// <summary>
		/// Ignores the element and returns the frame as the match for that one argument.
		/// </summary>
		public Flowable ReturnFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Yields the frame only when the argument list is used up. Leftover elements give the
		/// empty stream.
		/// </summary>
		public Flowable ReturnFrameIfExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The second call argument must be headed by AmpParamListAtom; its arguments go to
		/// MatchFunctorRest.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpParamListAtom))!=null)
			{
					return MatchFunctorRest(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first list element as the child Dot term. Label 12 then requires exactly one
		/// more element, the parent Dot term. An empty AmpParamListAtom list gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchExpressionHead(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(
					this, 12, new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one element left in the list. For (p) it goes on to match p; for () or
		/// (p q) it fails.
		/// </summary>
		public Flowable MatchSingleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
					return MatchFunctorTerm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// The parent term must be headed by AmpDotAtom.
		/// </summary>
		public Flowable MatchFunctorTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpDotAtom))!=null)
			{
					return MatchFunctorTermRest(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ParentAtom to the first argument of the parent Dot term and filters that frame
		/// with the ancestor guard. Label 11 then requires the remaining argument to be the
		/// AmpIdAtom term.
		/// </summary>
		public Flowable MatchFunctorTermRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = CombineMatchResult(BindFrameVariable(exp.car, cframe, env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction(
					this, 11, new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one argument after the parent. That argument is passed on as the Id
		/// term.
		/// </summary>
		public Flowable MatchSingleTermFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
					return MatchFunctorTermFrame(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchFunctorTermFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpIdAtom))!=null)
			{
					return MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Accepts an argument list of exactly one element that is equalp to WindowHandleAtom, and
		/// returns the frame unchanged. (WindowHandleAtom) passes; an empty list, or
		/// (WindowHandleAtom x), fails.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) NativeDeclarationAtoms.WindowHandleAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Filters a candidate frame by a guard run in the environment extended with that frame. An
		/// empty guard result rejects the frame. A single result keeps the frame unless that result
		/// is Globals.FALSE itself. A multi-valued result is flatmapped with label 10, which yields
		/// the frame once per non-FALSE value, so three true values give the frame three times.
		/// </summary>
		public Flowable CombineMatchResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
					return KStream.theEmptyStream;
			}
			Flowable retresult = null;
			retresult = LookupCombined(env.adjoin((Frame) matchresult), globals);
			if (retresult == KStream.theEmptyStream)
			{
				retresult = KStream.theEmptyStream;
			}
			else if (retresult.isSingletonStream())
			{
				// The comparison is by reference against the Globals.FALSE object. Any other
				// single value counts as passing.
				if (retresult != Globals.FALSE)
				{
					retresult = matchresult;
				}
				else
				{
					retresult = KStream.theEmptyStream;
				}
			}
			else
			{
				retresult = retresult.flatmap(new GenericInternalFunction(
					this, 10, new object[]{matchresult}));
			}
			return retresult;
		}
		/// <summary>
		/// Calls the IsAncestorAtom function with MdiFormTypeAtom first and the frame's ParentAtom
		/// value second.
		/// </summary>
		public Flowable LookupCombined(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.IsAncestorAtom).apply(((Sexp) NativeDeclarationAtoms.MdiFormTypeAtom).crossCons(env.lookupVariable(Symbols.ParentAtom).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// addBinding returns the extended frame, and that frame is what comes back; the caller's
		/// frame variable is not changed.
		/// </summary>
		public Flowable BindFrameVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.ParentAtom, (Flowable) exp));
			return cframe;
		}
		public Flowable MatchExpressionHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpDotAtom))!=null)
			{
					return MatchBindingPair(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ChildAtom to the first Dot argument before looking at the rest. Exactly one more
		/// argument must follow, and it must be the Id term. A Dot with one argument, or with
		/// three, fails.
		/// </summary>
		public Flowable MatchBindingPair(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(Symbols.ChildAtom, (Flowable) exp.car));
			exp = exp.cdr;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
					return MatchBindingHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchBindingHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpIdAtom))!=null)
			{
					return MatchBindingEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchBindingEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) NativeDeclarationAtoms.WindowHandleAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the direct form, where the whole expression is the AmpParamListAtom list. The
		/// checks are the same as in the AmpCallAtom branch, continued through labels 9 and 8
		/// instead of 12 and 11. This branch has no trailing-argument walk, because no call
		/// arguments follow the list.
		/// </summary>
		public Flowable MatchSexpHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpParamListAtom))!=null)
			{
					return MatchSexpRest(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Matches the first element as the child Dot term. For each frame, label 9 requires
		/// exactly one more element.
		/// </summary>
		public Flowable MatchSexpRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchSexpPair(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(
					this, 9, new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSingleSexp(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
					return MatchSexpTerm(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSexpTerm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpDotAtom))!=null)
			{
					return MatchSexpTermRest(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ParentAtom and applies the IsAncestorAtom guard before label 8 checks the trailing
		/// Id term.
		/// </summary>
		public Flowable MatchSexpTermRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = CombineSexpResult(BindSexpFrame(exp.car, cframe, env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction(
					this, 8, new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSexpSingle(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
					return MatchSexpTermHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSexpTermHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpIdAtom))!=null)
			{
					return MatchSexpEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSexpEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) NativeDeclarationAtoms.WindowHandleAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same filter as CombineMatchResult, using label 7 for a multi-valued guard result.
		/// </summary>
		public Flowable CombineSexpResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
					return KStream.theEmptyStream;
			}
			Flowable retresult = null;
			retresult = LookupSexpCombined(env.adjoin((Frame) matchresult), globals);
			if (retresult == KStream.theEmptyStream)
			{
				retresult = KStream.theEmptyStream;
			}
			else if (retresult.isSingletonStream())
			{
				if (retresult != Globals.FALSE)
				{
					retresult = matchresult;
				}
				else
				{
					retresult = KStream.theEmptyStream;
				}
			}
			else
			{
				retresult = retresult.flatmap(new GenericInternalFunction(
					this, 7, new object[]{matchresult}));
			}
			return retresult;
		}
		public Flowable LookupSexpCombined(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.IsAncestorAtom).apply(((Sexp) NativeDeclarationAtoms.MdiFormTypeAtom).crossCons(env.lookupVariable(Symbols.ParentAtom).crossCons(Compound.nil)), null, globals);
		}
		public Flowable BindSexpFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.ParentAtom, (Flowable) exp));
			return cframe;
		}
		public Flowable MatchSexpPair(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpDotAtom))!=null)
			{
					return MatchSexpPairRest(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds ChildAtom and then requires exactly one more argument, the AmpIdAtom term.
		/// </summary>
		public Flowable MatchSexpPairRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			cframe = cframe.addBinding(new Binding(Symbols.ChildAtom, (Flowable) exp.car));
			exp = exp.cdr;
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
					return MatchSexpPairHead(exp.car, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSexpPairHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpIdAtom))!=null)
			{
					return MatchSexpPairEnd(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchSexpPairEnd(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp((Sexp) NativeDeclarationAtoms.WindowHandleAtom)))
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Used by closure 2. Same check as MatchSingleBinding: exactly one argument, which is
		/// bound to ExpressionAtom.
		/// </summary>
		public Flowable MatchRuleSingle(Compound exp, Environment env, Globals globals)
		{
			Frame framesenv = PairFrame.nil;
			if (!(exp == Compound.nil||!(exp.cdr == Compound.nil)))
			{
				framesenv = framesenv.addBinding(new Binding(Symbols.ExpressionAtom, (Flowable) exp.car));
				return framesenv;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateRule(Environment env, Globals globals)
		{
			return EvaluateRuleCore(env, globals);
		}
		/// <summary>
		/// Binds LenAtom and FileNameAtom from a two-argument AmpParamListAtom list. The list is
		/// found either as the whole expression or as the second element of an AmpCallAtom form.
		/// CheckRuleResult then tests whether the current statement passes equal values, and its
		/// answer chooses ExecuteRuleSuccess or ExecuteRuleFailure.
		/// </summary>
		public Flowable EvaluateRuleCore(Environment env, Globals globals)
		{
			Sexp ruleExp = env.lookupVariable(Symbols.ExpressionAtom).getHead();
			Flowable tmpenv = null;
			Frame nlist = PairFrame.nil;
			if ((tmpenv = InterleaveRuleCandidates(ruleExp, nlist, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpenv.getHead());
				// The head is compared by reference with Globals.FALSE, which CheckRuleResult
				// returns when the statement does not match.
				return (CheckRuleResult(env, globals).getHead()
						== Globals.FALSE ? ExecuteRuleFailure(env, globals) : ExecuteRuleSuccess(env, globals));
			}
			// No match gives Compound.nil, and neither execute method runs, so no side effects
			// occur.
			return Compound.nil;
		}
		/// <summary>
		/// Matches the statement bound to CurrentStatementAtom as an AmpCallAtom form. Its second
		/// element must be an AmpParamListAtom list of exactly two items. The EqualQueryAtom test
		/// must pass for LenAtom with the first item, then for FileNameAtom with the second.
		/// Example: with n and f bound, (g (n f) x) gives TRUE, while (g (m f)) gives FALSE when
		/// the test on n and m yields FALSE.
		/// </summary>
		public Flowable CheckRuleResult(Environment env, Globals globals)
		{
			Sexp statement = env.lookupVariable(Symbols.CurrentStatementAtom).getHead();
			Frame nlist = PairFrame.nil;
			// Only whether the match stream is empty matters. The frames, including the RestAtom
			// binding, are discarded.
			if (MatchRuleExpression(statement, nlist, env, globals) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			return Globals.FALSE;
		}
		public Flowable MatchRuleExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpCallAtom))!=null)
			{
					return MatchRuleRest(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Skips the statement's first call argument, matches the second, and uses label 6 to
		/// collect whatever follows.
		/// </summary>
		public Flowable MatchRuleRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchRuleFunctor(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(
					this, 6, new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRuleSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRuleSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds RestAtom to a SegmentAtom over all remaining call arguments. Any number of
		/// trailing arguments, including none, therefore matches.
		/// </summary>
		public Flowable BindRuleSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.RestAtom, (Flowable) new SegmentAtom(exp, Compound.nil)));
			return cframe;
		}
		public Flowable MatchRuleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpParamListAtom))!=null)
			{
					return MatchRuleFunctorRest(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Binds the list's first item to Param1Atom and filters it by the LenAtom guard. Label 5
		/// then handles the single remaining item.
		/// </summary>
		public Flowable MatchRuleFunctorRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable matchresult = CombineRuleAlternatives(BindRuleAlternative(exp.car, cframe, env, globals), env, globals);
				return matchresult.flatmap(new GenericInternalFunction(
					this, 5, new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly one item left. It is bound to Param2Atom and filtered by the
		/// FileNameAtom guard.
		/// </summary>
		public Flowable MatchRuleTerm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Compound.nil || !(exp.cdr == Compound.nil)))
			{
					return CombineRuleResult(BindRuleVariable(exp.car, cframe, env, globals), env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Same filter as CombineMatchResult, using label 4 for a multi-valued guard result.
		/// </summary>
		public Flowable CombineRuleResult(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
					return KStream.theEmptyStream;
			}
			Flowable retresult = null;
			retresult = LookupRuleCombined(env.adjoin((Frame) matchresult), globals);
			if (retresult == KStream.theEmptyStream)
			{
				retresult = KStream.theEmptyStream;
			}
			else if (retresult.isSingletonStream())
			{
				if (retresult != Globals.FALSE)
				{
					retresult = matchresult;
				}
				else
				{
					retresult = KStream.theEmptyStream;
				}
			}
			else
			{
				retresult = retresult.flatmap(new GenericInternalFunction(
					this, 4, new object[]{matchresult}));
			}
			return retresult;
		}
		/// <summary>
		/// Applies EqualQueryAtom to the FileNameAtom value from the outer match and the Param2Atom
		/// value from the statement.
		/// </summary>
		public Flowable LookupRuleCombined(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.FileNameAtom).crossCons(env.lookupVariable(Symbols.Param2Atom).crossCons(Compound.nil)), null, globals);
		}
		public Flowable BindRuleVariable(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Param2Atom, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// Same filter as CombineMatchResult, using label 3 for a multi-valued guard result.
		/// </summary>
		public Flowable CombineRuleAlternatives(Flowable matchresult, Environment env, Globals globals)
		{
			if (matchresult == KStream.theEmptyStream)
			{
					return KStream.theEmptyStream;
			}
			Flowable retresult = null;
			retresult = LookupRuleAlternatives(env.adjoin((Frame) matchresult), globals);
			if (retresult == KStream.theEmptyStream)
			{
				retresult = KStream.theEmptyStream;
			}
			else if (retresult.isSingletonStream())
			{
				if (retresult != Globals.FALSE)
				{
					retresult = matchresult;
				}
				else
				{
					retresult = KStream.theEmptyStream;
				}
			}
			else
			{
				retresult = retresult.flatmap(new GenericInternalFunction(
					this, 3, new object[]{matchresult}));
			}
			return retresult;
		}
		/// <summary>
		/// Applies EqualQueryAtom to the LenAtom value from the outer match and the Param1Atom
		/// value from the statement.
		/// </summary>
		public Flowable LookupRuleAlternatives(Environment env, Globals globals)
		{
			return env.lookupVariable(Symbols.EqualQueryAtom).apply(env.lookupVariable(Symbols.LenAtom).crossCons(env.lookupVariable(Symbols.Param1Atom).crossCons(Compound.nil)), null, globals);
		}
		public Flowable BindRuleAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(Symbols.Param1Atom, (Flowable) exp));
			return cframe;
		}
		/// <summary>
		/// First runs SetIsRefParamAtom on the FileNameAtom value with the argument list (FALSE).
		/// forceAllSolutions makes that call take effect now instead of leaving a lazy stream. The
		/// method then returns an AssignAtom call: the ArrowRes of the file name receives
		/// FuncallAtom applied to Id(GetTempPathNameAtom).
		/// </summary>
		public Flowable ExecuteRuleSuccess(Environment env, Globals globals)
		{
			Flowable setIsRefParam = MUtils.the_sexecuting(Symbols.SetIsRefParamAtom, env.lookupVariable(Symbols.FileNameAtom));
			// CompoundSlot03 and CompoundSlot02 are the same lazily built caches that
			// ExecuteRuleFailure uses. Whichever path runs first creates them.
			Compound falseArgs = NativeDeclarationAtoms.CompoundSlot03;
			if (falseArgs == null)
			{
				falseArgs = new Compound((Sexp) Globals.FALSE, Compound.nil);
				NativeDeclarationAtoms.CompoundSlot03 = falseArgs;
			}
			setIsRefParam.apply(falseArgs, null, globals).forceAllSolutions();
			Flowable assignFun = env.lookupVariable(Symbols.AssignAtom);
			Flowable fileRes = env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.FileNameAtom).crossCons(Compound.nil), null, globals);
			Flowable funcallFun = env.lookupVariable(Symbols.FuncallAtom);
			Flowable idFun = env.lookupVariable(Symbols.IdAtom);
			Compound tempPathArgs = NativeDeclarationAtoms.CompoundSlot02;
			if (tempPathArgs == null)
			{
				tempPathArgs = new Compound((Sexp) NativeDeclarationAtoms.GetTempPathNameAtom, Compound.nil);
				NativeDeclarationAtoms.CompoundSlot02 = tempPathArgs;
			}
			// The argument order is target first, then value: fileRes, followed by the Funcall
			// result.
			return assignFun.apply(fileRes.crossCons(funcallFun.apply(idFun.apply(tempPathArgs, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Runs the same SetIsRefParamAtom step and builds the same assignment as
		/// ExecuteRuleSuccess. Instead of returning that assignment, it passes it to
		/// AddPreStatsToBottomAtom on the StatementsControlAtom value and forces it. What it
		/// returns is a DotAtom call combining ForceTypeAtom's result with Id(LengthAtom).
		/// </summary>
		public Flowable ExecuteRuleFailure(Environment env, Globals globals)
		{
			Flowable setIsRefParam = MUtils.the_sexecuting(Symbols.SetIsRefParamAtom, env.lookupVariable(Symbols.FileNameAtom));
			Compound falseArgs = NativeDeclarationAtoms.CompoundSlot03;
			if (falseArgs == null)
			{
				falseArgs = new Compound((Sexp) Globals.FALSE, Compound.nil);
				NativeDeclarationAtoms.CompoundSlot03 = falseArgs;
			}
			setIsRefParam.apply(falseArgs, null, globals).forceAllSolutions();
			Flowable addPreStats = MUtils.the_sexecuting(Symbols.AddPreStatsToBottomAtom, env.lookupVariable(Symbols.StatementsControlAtom));
			Flowable assignFun = env.lookupVariable(Symbols.AssignAtom);
			Flowable fileRes = env.lookupVariable(Symbols.ArrowResAtom).apply(env.lookupVariable(Symbols.FileNameAtom).crossCons(Compound.nil), null, globals);
			Flowable funcallFun = env.lookupVariable(Symbols.FuncallAtom);
			Flowable idFun = env.lookupVariable(Symbols.IdAtom);
			Compound tempPathArgs = NativeDeclarationAtoms.CompoundSlot02;
			if (tempPathArgs == null)
			{
				tempPathArgs = new Compound((Sexp) NativeDeclarationAtoms.GetTempPathNameAtom, Compound.nil);
				NativeDeclarationAtoms.CompoundSlot02 = tempPathArgs;
			}
			// The assignment is forced through AddPreStatsToBottomAtom before the return value is
			// built, so that side effect comes first.
			addPreStats.apply(assignFun.apply(fileRes.crossCons(funcallFun.apply(idFun.apply(tempPathArgs, null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).forceAllSolutions();
			Flowable dotFun = env.lookupVariable(Symbols.DotAtom);
			// AmpStringAtom is applied to an empty argument list. Its result and the file name
			// form the argument list for ForceTypeAtom.
			Flowable forcedType = env.lookupVariable(Symbols.ForceTypeAtom).apply(env.lookupVariable(Symbols.AmpStringAtom).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.FileNameAtom).crossCons(Compound.nil)), null, globals);
			Flowable lengthIdFun = env.lookupVariable(Symbols.IdAtom);
			// CompoundSlot16 caches (LengthAtom) on first use, like the other slots.
			Compound lengthArgs = NativeDeclarationAtoms.CompoundSlot16;
			if (lengthArgs == null)
			{
				lengthArgs = new Compound((Sexp) NativeDeclarationAtoms.LengthAtom, Compound.nil);
				NativeDeclarationAtoms.CompoundSlot16 = lengthArgs;
			}
			return dotFun.apply(forcedType.crossCons(lengthIdFun.apply(lengthArgs, null, globals).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Runs the direct two-argument matcher at once and defers the AmpCallAtom form behind a
		/// promise with label 2. This is the same interleaving as InterleaveAlternatives.
		/// </summary>
		public Flowable InterleaveRuleCandidates(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable tmpenv = null;
			tmpenv = MatchRuleCandidateHead(exp, cframe, env, globals);
			return tmpenv.interleave(
			  new GenericPromise(this, 2, new object[]{exp,iframe,env,globals}));
		}
		public Flowable MatchRuleCandidate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleCandidateCore(exp, cframe, env, globals);
		}
		public Flowable MatchRuleCandidateCore(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpCallAtom))!=null)
			{
					return MatchRuleCandidateRest(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Skips the first call argument and matches the second as the two-argument list. For each
		/// frame, label 1 walks any arguments that follow.
		/// </summary>
		public Flowable MatchRuleCandidateRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			exp = exp.cdr;
			if (exp != Compound.nil)
			{
				Flowable matchresult = MatchRuleCandidateFunctor(exp.car, cframe, env, globals);
				return matchresult.flatmap(new GenericInternalFunction(
					this, 1, new object[]{exp.cdr,env,globals}));
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRuleCandidateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchRuleCandidateSegmentCore(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same trailing-argument walk as MatchSegmentTail, continued by label 0 when a step yields
		/// several frames.
		/// </summary>
		public Flowable MatchRuleCandidateSegmentCore(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Flowable interlist = null;
			Frame iFrame = cframe;
			while (exp != Compound.nil)
			{
				if ((interlist = ReturnRuleFrame(exp.car, iFrame, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					//Look for frames that are singleton
					if (interlist.isSingletonStream())
					{
						iFrame = (Frame) interlist.getHead();
					}
					else
					{
						return interlist.flatmap(new GenericInternalFunction(
							this, 0, new object[]{exp,iseg,env,globals}));
					}
				}
				else
				{
					return ReturnRuleFrameIfExhausted(exp, cframe, env, globals);
				}
			}
			return ReturnRuleFrameIfExhausted(exp, cframe, env, globals);
		}
		public Flowable ReturnRuleFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		public Flowable ReturnRuleFrameIfExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRuleCandidateFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpParamListAtom))!=null)
			{
					return MatchRuleCandidateArgs(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Requires exactly two arguments, binding LenAtom to the first and FileNameAtom to the
		/// second. (n f) binds both, while (n) or (n f g) gives the empty stream.
		/// </summary>
		public Flowable MatchRuleCandidateArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.LenAtom, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.FileNameAtom, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		public Flowable MatchRuleCandidateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp=WfeHelper.wfeFunctorCheckExpression(exp, Symbols.AmpParamListAtom))!=null)
			{
					return MatchRuleCandidateArgsCore(((Compound) exp).cdr, cframe, env, globals);
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Identical binding rule for the direct form, reached from MatchRuleCandidateHead.
		/// </summary>
		public Flowable MatchRuleCandidateArgsCore(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Binding(Symbols.LenAtom, (Flowable) exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Binding(Symbols.FileNameAtom, (Flowable) exp.car));
				exp = exp.cdr;
				return cframe;
			}
			return KStream.theEmptyStream;
		}
		/// <summary>
		/// Used by closure 1. Same single-argument check, binding ExpressionAtom.
		/// </summary>
		public Flowable MatchRuleBinding(Compound exp, Environment env, Globals globals)
		{
			Frame framesenv = PairFrame.nil;
			if (!(exp == Compound.nil||!(exp.cdr == Compound.nil)))
			{
				framesenv = framesenv.addBinding(new Binding(Symbols.ExpressionAtom, (Flowable) exp.car));
				return framesenv;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateGoal(Environment env, Globals globals)
		{
			return EvaluateGoalCore(env, globals);
		}
		/// <summary>
		/// ReturnEmptyFrame returns the frame it is given without looking at the expression, so the
		/// expression's shape is not checked. The result is CallAtom applied to
		/// Id(LastWin32ErrorAtom), using the list cached in CompoundSlot04.
		/// </summary>
		public Flowable EvaluateGoalCore(Environment env, Globals globals)
		{
			Sexp goalExp = env.lookupVariable(Symbols.ExpressionAtom).getHead();
			Flowable tmpenv = null;
			Frame nlist = PairFrame.nil;
			if ((tmpenv = ReturnEmptyFrame(goalExp, nlist, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpenv.getHead());
				Flowable callFun = env.lookupVariable(Symbols.CallAtom);
				Flowable idFun = env.lookupVariable(Symbols.IdAtom);
				Compound errorArgs = NativeDeclarationAtoms.CompoundSlot04;
				if (errorArgs == null)
				{
					errorArgs = new Compound((Sexp) NativeDeclarationAtoms.LastWin32ErrorAtom, Compound.nil);
					NativeDeclarationAtoms.CompoundSlot04 = errorArgs;
				}
				return callFun.apply(idFun.apply(errorArgs, null, globals).crossCons(Compound.nil), null, globals);
			}
			return Compound.nil;
		}
		public Flowable ReturnEmptyFrame(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Used by closure 0. Same single-argument check, binding ExpressionAtom.
		/// </summary>
		public Flowable MatchGoalBinding(Compound exp, Environment env, Globals globals)
		{
			Frame framesenv = PairFrame.nil;
			if (!(exp == Compound.nil||!(exp.cdr == Compound.nil)))
			{
				framesenv = framesenv.addBinding(new Binding(Symbols.ExpressionAtom, (Flowable) exp.car));
				return framesenv;
			}
			return KStream.theEmptyStream;
		}
		public Flowable EvaluateQuery(Environment env, Globals globals)
		{
			return EvaluateQueryCore(env, globals);
		}
		/// <summary>
		/// As in EvaluateGoalCore, the expression is accepted unexamined. The result is IdAtom
		/// applied to the list (TickCountAtom), which is cached in CompoundSlot05.
		/// </summary>
		public Flowable EvaluateQueryCore(Environment env, Globals globals)
		{
			Sexp queryExp = env.lookupVariable(Symbols.ExpressionAtom).getHead();
			Flowable tmpenv = null;
			Frame nlist = PairFrame.nil;
			if ((tmpenv = ReturnFrameUnchanged(queryExp, nlist, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame) tmpenv.getHead());
				Flowable idFun = env.lookupVariable(Symbols.IdAtom);
				Compound tickArgs = NativeDeclarationAtoms.CompoundSlot05;
				if (tickArgs == null)
				{
					tickArgs = new Compound((Sexp) NativeDeclarationAtoms.TickCountAtom, Compound.nil);
					NativeDeclarationAtoms.CompoundSlot05 = tickArgs;
				}
				return idFun.apply(tickArgs, null, globals);
			}
			return Compound.nil;
		}
		public Flowable ReturnFrameUnchanged(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			return cframe;
		}
		/// <summary>
		/// Continuation dispatcher. Each label matches the one given when a GenericPromise or
		/// GenericInternalFunction was created in this class. Promise labels 15 and 2 take every
		/// argument from state. The other labels take the current frame from arg, except labels 10,
		/// 7, 4 and 3: these treat arg as one guard value and return the saved frame unless that
		/// value is Globals.FALSE. A label with no case leaves call null.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable call = null;
			switch (label)
			{
				case 15:
					call = ResolveAlternatives(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				case 14:
					// state holds the remaining call arguments, the environment and globals, in
					// the order packed at label 14's creation.
					call = FlatMapTailSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 13:
					// state[1] is the segment start carried through the loop, and arg is one of
					// the frames produced by the interrupted step.
					call = MatchSegmentTail(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
					break;
				case 12:
					call = MatchSingleTerm(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 11:
					call = MatchSingleTermFrame(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 10:
					if((arg != Globals.FALSE))
					{
							call = ((Flowable) state[0]);
					}
					else
					{
							return KStream.theEmptyStream;
					}
					break;
				case 9:
					call = MatchSingleSexp(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 8:
					call = MatchSexpSingle(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 7:
					if((arg != Globals.FALSE))
					{
							call = ((Flowable) state[0]);
					}
					else
					{
							return KStream.theEmptyStream;
					}
					break;
				case 6:
					call = MatchRuleSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 5:
					call = MatchRuleTerm(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 4:
					if((arg != Globals.FALSE))
					{
							call = ((Flowable) state[0]);
					}
					else
					{
							return KStream.theEmptyStream;
					}
					break;
				case 3:
					if((arg != Globals.FALSE))
					{
							call = ((Flowable) state[0]);
					}
					else
					{
							return KStream.theEmptyStream;
					}
					break;
				case 2:
					call = MatchRuleCandidate(((Sexp) state[0]), ((Frame) state[1]), ((Environment) state[2]), ((Globals) state[3]));
					break;
				case 1:
					call = MatchRuleCandidateSegment(((Compound) state[0]), ((Frame) arg), ((Environment) state[1]), ((Globals) state[2]));
					break;
				case 0:
					call = MatchRuleCandidateSegmentCore(((Compound) state[0]), ((Compound) state[1]), ((Frame) arg), ((Environment) state[2]), ((Globals) state[3]));
					break;
			}
			return call;
		}
		/// <summary>
		/// Selects what apply runs: 3 runs EvaluateHead, 2 runs EvaluateRule, 1 runs EvaluateGoal,
		/// and 0 runs EvaluateQuery. With any other value no case runs, theenv stays null, and
		/// apply returns null.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// env goes to the ClosureAtom base, whose env field apply reads. globals is not stored.
		/// </summary>
		public OffsetFlowable(int cid, Environment env, Globals globals) : base(env){
			closureid = cid;
		}
		/// <summary>
		/// Binds the single argument and runs the selected evaluation in the closure's environment
		/// extended with that binding. When the arguments do not fit, the outcome depends on exp:
		/// CallXOperatorAtom gives the empty stream, any other SymbolAtom is returned as it is, and
		/// anything else, null included, raises OutOfTheLanguageException.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable theenv = null;
			switch (closureid)
			{
				case 3:
					theenv = MatchSingleBinding(args, env, globals);
					if(theenv != KStream.theEmptyStream)
					{
						result = EvaluateHead(env.adjoin((Frame) theenv.getHead()), globals);
					}
					break;
				case 2:
					theenv = MatchRuleSingle(args, env, globals);
					if(theenv != KStream.theEmptyStream)
					{
						result = EvaluateRule(env.adjoin((Frame) theenv.getHead()), globals);
					}
					break;
				case 1:
					theenv = MatchRuleBinding(args, env, globals);
					if(theenv != KStream.theEmptyStream)
					{
						result = EvaluateGoal(env.adjoin((Frame) theenv.getHead()), globals);
					}
					break;
				case 0:
					theenv = MatchGoalBinding(args, env, globals);
					if(theenv != KStream.theEmptyStream)
					{
						result = EvaluateQuery(env.adjoin((Frame) theenv.getHead()), globals);
					}
					break;
			}
			// Checked after the switch so that all four closures share one fallback path.
			if(theenv == KStream.theEmptyStream)
			{
				if(exp == Symbols.CallXOperatorAtom)
				{
					result = KStream.theEmptyStream;
				}
				else if(exp is SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new OutOfTheLanguageException(exp);
				}
			}
			return result;
		}


		/// <summary>
		/// Keeps closureid and binds the copy to the given environment. globals is passed as null,
		/// which the constructor ignores.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
		  return new OffsetFlowable(closureid, env, null);
		}
	}
}
