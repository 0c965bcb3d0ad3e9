/*
 * Implements four rewrite closures, chosen by closureid, that match an argument list of
 * s-expressions against fixed patterns and then either build a replacement tree or return a bound
 * value. Each matcher passes a Frame of bindings down a chain of small methods, one per pattern
 * position. A method returns a Frame on success, which callers treat as a single result,
 * KStream.theEmptyStream on failure, or a lazy stream when several splits of a list can match.
 * Segment variables are matched shortest first by loops that widen a SegmentAtom with setEnd, and
 * the longer splits not yet tried are deferred through GenericPromise objects; these, together
 * with the GenericInternalFunction objects used by flatmap, come back into call by their integer
 * label. apply runs the matcher for closureid and builds its result in env extended by env.adjoin
 * with the matched frame.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_GsffDPNPckfdut_mtq
{
	/// <summary>
	/// Closure atom whose behaviour is fixed by closureid. Ids 3 and 2 rewrite a VbSubDeclKeyword
	/// form, id 1 returns the first of two arguments, and id 0 rebuilds a segment whose SeqKeyword
	/// body ends in an AssignKeyword of the named variable to a NothingKeyword form. Match methods
	/// get the input still to be matched plus the frame built so far, and they keep the frame that
	/// addBinding returns.
	/// </summary>
	[Serializable()]
	public class MatcherClosure2 : Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Entry of closure 3. args must be non-empty. Its first element is matched as the
		/// VbSubDeclKeyword form, starting from an empty PairFrame, and each frame produced is
		/// passed to RunGoalPair through label 18, together with the remaining args. An empty args
		/// list yields the empty stream, which apply treats as no match.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunGoalList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// flatmap runs label 18 once per frame of the head match, so each way of splitting
				// the form is checked against the rest of args on its own.
				return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 18, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly one remaining argument. For args (form v), exp here is (v); v is bound
		/// to VarName, and the frame must then pass the GenerateReleaseForLocalVar guard. Zero
		/// trailing arguments, or two or more, give the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunGoalPair(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				return ExpandMatchResult(BindSubjectTerm(exp.car, cframe, env, globals), env, globals);
			}
		}
		/// <summary>
		/// Filters a candidate frame through the guard from ApplyMatchProcedure, which is evaluated
		/// in env extended by that frame. An empty guard result drops the frame. A single result
		/// keeps the frame unless that result is Globals.FALSE. A longer stream sends each element
		/// through label 17, which yields the frame once for each non-FALSE element, so a guard
		/// that gives TRUE, FALSE, TRUE returns the frame twice.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ExpandMatchResult(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable refResult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			// The cast to Frame holds because the only caller passes the frame that
			// BindSubjectTerm returns.
			refResult = ApplyMatchProcedure(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if (refResult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				refResult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (refResult.isSingletonStream())
				{
					// Compares the one-element stream itself with Globals.FALSE by reference, so
					// only the FALSE object fails the guard; any other single value passes.
					if (refResult != Kablok.Runtime.evaluator.Globals.FALSE)
					{
						refResult = matchresult;
					}
					else
					{
						refResult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					refResult = refResult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 17, new object[]{matchresult}));
				}
			}
			return refResult;
		}
		/// <summary>
		/// Looks up the value bound to GenerateReleaseForLocalVar and applies it to the two-element
		/// list (VarName value, Code value). ExpandMatchResult adjoins the matched frame to env so
		/// that both names are bound here.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ApplyMatchProcedure(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.GenerateReleaseForLocalVar).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Binds VarName to the trailing argument exp. There is no failing branch, so the result is
		/// always the extended frame.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSubjectTerm(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			nframe = nframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarName, exp));
			return nframe;
		}
		/// <summary>
		/// wfeFunctorCheckExpression returns a non-null expression when exp passes its check for
		/// the VbSubDeclKeyword functor. That result is then used as a Compound whose cdr is the
		/// argument list handed to RunGoalTail. A null result gives the empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDeclKeyword)) != null)
			{
				return RunGoalTail(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts segment matching with the segment start iseg and the scan position both at the
		/// first argument, so S1 is first bound to an empty prefix.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunGoalTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return RunSegmentGoals(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches S1 as a prefix of the argument list, shortest first. The SegmentAtom bound to S1
		/// spans from iseg up to exp, and setEnd widens it in place each time the element at exp
		/// cannot begin the rest of the pattern. For arguments (a b (Seq ...) c), the first two
		/// tries fail, S1 ends up covering (a b), and RunGoalSequence binds (c) as S2. Once a split
		/// succeeds, its results are interleaved with a promise under label 16 that resumes from
		/// exp.cdr, so longer prefixes are tried only when the stream is pulled further.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentGoals(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			// nframe keeps the frame from before S1 is bound, because the resumed search in label
			// 16 binds S1 again with a new SegmentAtom.
			Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Kablok.Runtime.evaluator.streams.Flowable refResult = null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegresult = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1, isegresult));
			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((refResult = RunGoalSequence(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return refResult.interleave(new Kablok.Runtime.utils.GenericPromise(this, 16, new object[]{exp, iseg, nframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					isegresult.setEnd(exp);
				}
			}
			// Reached only after exp has run to nil, and there RunGoalSequence returns the empty
			// stream.
			return RunGoalSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element at exp must be a SeqKeyword form. Each frame from matching it is passed to
		/// label 15 with the elements after it, and label 15 binds them as S2.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunGoalSequence(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFunctorArgs(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 15, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// S2 takes whatever follows the SeqKeyword form, so this step succeeds for any tail, nil
		/// included.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSegmentGoal(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return BindSegmentSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to a SegmentAtom running from exp to nil, that is, every remaining element;
		/// iseg is not used.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindSegmentSequence(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S2, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Passes the SeqKeyword form's arguments on to RunFunctorArgs; any other element gives the
		/// empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeyword)) != null)
			{
				return RunFunctorArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Begins the scan of the SeqKeyword arguments with the Comments segment empty.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunFunctorArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return RunSegmentArgs(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Comments to the leading run of elements that pass the RCommentStatement type
		/// check, then requires exactly one element after that run, the TryKeyword form. The scan
		/// does not backtrack, because it stops at the first element that is not a comment. For (c1
		/// c2 (Try ...)), Comments covers (c1 c2). A list made only of comments fails, and so does
		/// one with anything after the TryKeyword form.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable result = null;
			Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegresult = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The Comments binding is added to cframe once, before the loop. Because setEnd later
			// widens the same atom, the bound value follows the scan.
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Comments, isegresult));
			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// CheckTypeGoal gets nframe, the frame without Comments, and returns it unchanged
				// when the check passes.
				if ((result = CheckTypeGoal(exp.car, nframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					// A single result just carries the frame forward. Several results restart the
					// scan once per frame through label 14, from the element after the comment.
					if (result.isSingletonStream())
					{
						nframe = (Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 14, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					// The first element that is not a comment ends the run; RunTypeGoals then
					// needs it to be the last element.
					return RunTypeGoals(exp, cframe, env, globals);
				}
				isegresult.setEnd(exp);
			}
			return RunTypeGoals(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns the given frame when AMHelper.isType accepts exp as
		/// RuleSymbols.RCommentStatement in env. It binds nothing.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckTypeGoal(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals))
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;
		}
		/// <summary>
		/// Requires a one-element list whose element is the TryKeyword form; an empty or longer
		/// list fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunTypeGoals(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchTypeHead(exp.car, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the TryKeyword form's arguments on to RunTypeArgs; any other element fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchTypeHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.TryKeyword)) != null)
			{
				return RunTypeArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable RunTypeArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return RunTypeSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Code to a prefix of the TryKeyword arguments and widens it until the rest is a
		/// single CatchesKeyword form. RunTypeSequence accepts only a one-element list, so the
		/// split can succeed only at the last argument: for (s1 s2 (Catches ...)), Code is (s1 s2).
		/// The promise under label 13 resumes from exp.cdr, which is then nil, so it yields no more
		/// frames.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunTypeSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Kablok.Runtime.evaluator.streams.Flowable refResult = null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegresult = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Code, isegresult));
			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((refResult = RunTypeSequence(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return refResult.interleave(new Kablok.Runtime.utils.GenericPromise(this, 13, new object[]{exp, iseg, nframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					isegresult.setEnd(exp);
				}
			}
			return RunTypeSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Needs exactly one element left, and that element is matched as the CatchesKeyword form.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunTypeSequence(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchHeadExpression(exp.car, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the CatchesKeyword form's arguments on to RunHeadArgs; any other element fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchHeadExpression(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.CatchesKeyword)) != null)
			{
				return RunHeadArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable RunHeadArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return RunAlternativeSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Catches to a prefix of the CatchesKeyword arguments and leaves it to
		/// RunAlternativeList to decide what may follow: nothing, or one FinallyKeyword form as the
		/// very last argument. When the last argument is a FinallyKeyword form, the first split
		/// found leaves it out of Catches and binds IsFinally to TRUE. Resuming through label 12
		/// then reaches exp nil, where Catches covers the whole list, finally form included, and
		/// IsFinally is FALSE.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunAlternativeSegments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Kablok.Runtime.evaluator.streams.Flowable refResult = null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegresult = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Catches, isegresult));
			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((refResult = RunAlternativeSequence(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return refResult.interleave(new Kablok.Runtime.utils.GenericPromise(this, 12, new object[]{exp, iseg, nframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					isegresult.setEnd(exp);
				}
			}
			// With exp nil this succeeds, binding IsFinally to FALSE with Catches covering every
			// argument.
			return RunAlternativeSequence(exp, cframe, env, globals);
		}
		public Kablok.Runtime.evaluator.streams.Flowable RunAlternativeSequence(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return RunAlternativeList(exp, cframe, env, globals);
		}
		/// <summary>
		/// Handles the optional FinallyKeyword tail. BindLastGoal gets a wrapper (flag . rest) and
		/// succeeds only when rest is nil, binding IsFinally to the flag. For exp nil, the wrapper
		/// (FALSE) succeeds at once. Otherwise exp.car is tried as a FinallyKeyword form, and label
		/// 11 wraps TRUE around exp.cdr, so that try succeeds only if the finally form is the last
		/// element.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunAlternativeList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable refResult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			if (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
			{
				return BindLastGoal(new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp)Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
			refResult = RunAlternativeHead(exp.car, cframe, env, globals);
			if (refResult != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				// The FALSE alternative interleaved here wraps a non-nil exp, so BindLastGoal
				// fails for it; only the finally match adds frames.
				return refResult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[]{exp, env, globals})).interleave((Kablok.Runtime.evaluator.streams.Forzable)BindLastGoal(new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp)Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals));
			}
			else
			{
				// exp is non-empty and its first element is not a FinallyKeyword form. Wrapping
				// FALSE around exp makes BindLastGoal fail, so this split is rejected.
				return BindLastGoal(new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp)Kablok.Runtime.evaluator.Globals.FALSE, exp), cframe, env, globals);
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable RunAlternativeHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchAlternativeHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Accepts only a one-element list and binds IsFinally to that element, which is the
		/// Globals.TRUE or Globals.FALSE flag put there by the callers. BuildRootQuery later
		/// compares it with Globals.FALSE by reference.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindLastGoal(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.IsFinally, exp.car));
				return cframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the FinallyKeyword form's arguments on to RunAlternativeArgs; any other element
		/// fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchAlternativeHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.FinallyKeyword)) != null)
			{
				return RunAlternativeArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable RunAlternativeArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return BindAlternativeSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds FinallyCode to every argument of the FinallyKeyword form, from exp to nil; a
		/// finally form with no arguments binds an empty segment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindAlternativeSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.FinallyCode, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Builds closure 3's replacement by applying the values bound to the keyword symbols to
		/// argument lists, where crossCons adds one item and crossAppend splices in a bound list.
		/// The shape is VbSubDeclKeyword(S1..., SeqKeyword(Comments...,
		/// TryKeyword(RemoveComNullAssignAtEnd(VarName, Code)..., CatchesKeyword(Catches..., F))),
		/// S2...). The result of RemoveComNullAssignAtEnd is spliced into the TryKeyword form. F is
		/// FinallyKeyword(SeqKeyword(GetFreeComObjectsCall(IdKeyword(VarName), TRUE))) when
		/// IsFinally is Globals.FALSE; otherwise it is the same form with FinallyCode... after the
		/// GetFreeComObjectsCall item.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BuildRootQuery(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.VbSubDeclKeyword).apply(env.lookupVariable(RuleSymbols.S1).crossAppend(env.lookupVariable(RuleSymbols.SeqKeyword).apply(env.lookupVariable(RuleSymbols.Comments).crossAppend(env.lookupVariable(RuleSymbols.TryKeyword).apply(env.lookupVariable(RuleSymbols.RemoveComNullAssignAtEnd).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend(env.lookupVariable(RuleSymbols.CatchesKeyword).apply(env.lookupVariable(RuleSymbols.Catches).crossAppend(((object)env.lookupVariable(RuleSymbols.IsFinally).getHead() == (object)Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(RuleSymbols.FinallyKeyword).apply(env.lookupVariable(RuleSymbols.SeqKeyword).apply(env.lookupVariable(RuleSymbols.GetFreeComObjectsCall).apply(env.lookupVariable(RuleSymbols.IdKeyword).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals) : env.lookupVariable(RuleSymbols.FinallyKeyword).apply(env.lookupVariable(RuleSymbols.SeqKeyword).apply(env.lookupVariable(RuleSymbols.GetFreeComObjectsCall).apply(env.lookupVariable(RuleSymbols.IdKeyword).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.FinallyCode).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals)).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.S2).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Entry of closure 2. As in RunGoalList, the first argument must be a VbSubDeclKeyword
		/// form, but here the whole SeqKeyword body is bound to Code instead of being split into
		/// comments and a TryKeyword form. Label 9 then checks the rest of args.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunPairGoals(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchChoiceHead(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires exactly one argument after the form. It binds that argument to VarName and
		/// filters the frame through the GenerateReleaseForLocalVar guard; for args (form v), exp
		/// is (v).
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunMatchResults(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return ExpandMatchChoice(BindChoiceSubject(exp.car, cframe, env, globals), env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Applies the same filter as ExpandMatchResult, with label 8 in place of label 17. An
		/// empty guard drops the frame, a single non-FALSE value keeps it once, and a longer stream
		/// yields it once per non-FALSE element.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ExpandMatchChoice(Kablok.Runtime.evaluator.streams.Flowable matchresult, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable refResult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			if (matchresult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			refResult = ApplyChoiceProcedure(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)matchresult), globals);
			if (refResult == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				refResult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			{
				if (refResult.isSingletonStream())
				{
					if (refResult != Kablok.Runtime.evaluator.Globals.FALSE)
					{
						refResult = matchresult;
					}
					else
					{
						refResult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
				}
				else
				{
					refResult = refResult.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[]{matchresult}));
				}
			}
			return refResult;
		}
		/// <summary>
		/// Applies GenerateReleaseForLocalVar to (VarName value, Code value); here Code is the
		/// whole SeqKeyword argument list bound by BindChoiceTail.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ApplyChoiceProcedure(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.GenerateReleaseForLocalVar).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Binds VarName to the trailing argument; there is no failing branch.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindChoiceSubject(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			nframe = nframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarName, exp));
			return nframe;
		}
		/// <summary>
		/// Makes the same VbSubDeclKeyword check as MatchFunctorHead, but continues into the
		/// closure 2 chain.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchChoiceHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.VbSubDeclKeyword)) != null)
			{
				return RunChoiceArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable RunChoiceArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return RunChoiceSegments(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Runs the same shortest-first S1 search as RunSegmentGoals, with label 7 resuming at
		/// longer prefixes. A prefix succeeds when the element after it is a SeqKeyword form. If
		/// the list holds two SeqKeyword forms, the first is matched first and the other shows up
		/// later in the stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunChoiceSegments(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Kablok.Runtime.evaluator.streams.Flowable refResult = null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegresult = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S1, isegresult));
			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((refResult = RunChoiceSequence(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return refResult.interleave(new Kablok.Runtime.utils.GenericPromise(this, 7, new object[]{exp, iseg, nframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					isegresult.setEnd(exp);
				}
			}
			return RunChoiceSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// The element at exp must be a SeqKeyword form; label 6 then binds the elements after it
		/// as S2.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunChoiceSequence(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchChoiceFunctor(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Binds S2 to every element after the SeqKeyword form; this step always succeeds.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunChoiceList(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return BindChoiceSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds S2 to a SegmentAtom running from exp to nil; iseg is not used.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindChoiceSegment(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.S2, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Passes the SeqKeyword form's arguments on to RunChoiceFunctorArgs; any other element
		/// fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchChoiceFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeyword)) != null)
			{
				return RunChoiceFunctorArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable RunChoiceFunctorArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return BindChoiceTail(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Code to all of the SeqKeyword form's arguments, from exp to nil, so closure 2 puts
		/// no shape on the body.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BindChoiceTail(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Code, new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
		}
		/// <summary>
		/// Builds closure 2's replacement: VbSubDeclKeyword(S1...,
		/// SeqKeyword(TryKeyword(SeqKeyword(RemoveComNullAssignAtEnd(VarName, Code)...),
		/// CatchesKeyword(FinallyKeyword(SeqKeyword(GetFreeComObjectsCall(IdKeyword(VarName),
		/// TRUE)))))), S2...). The old body goes through RemoveComNullAssignAtEnd and is spliced
		/// into a new inner SeqKeyword form. The CatchesKeyword form holds only the new finally
		/// form. Each keyword's bound value is applied to its argument list, where crossCons adds
		/// one item and crossAppend splices in a bound list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BuildJoinQuery(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.VbSubDeclKeyword).apply(env.lookupVariable(RuleSymbols.S1).crossAppend(env.lookupVariable(RuleSymbols.SeqKeyword).apply(env.lookupVariable(RuleSymbols.TryKeyword).apply(env.lookupVariable(RuleSymbols.SeqKeyword).apply(env.lookupVariable(RuleSymbols.RemoveComNullAssignAtEnd).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(env.lookupVariable(RuleSymbols.Code).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.CatchesKeyword).apply(env.lookupVariable(RuleSymbols.FinallyKeyword).apply(env.lookupVariable(RuleSymbols.SeqKeyword).apply(env.lookupVariable(RuleSymbols.GetFreeComObjectsCall).apply(env.lookupVariable(RuleSymbols.IdKeyword).apply(env.lookupVariable(RuleSymbols.VarName).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(((Kablok.Runtime.parser.sexpressions.Sexp)Kablok.Runtime.evaluator.Globals.TRUE).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(RuleSymbols.S2).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Entry of closure 1. It accepts exactly two arguments, binding the first to Code and the
		/// second to VarName. Any other count gives the empty stream, after which apply returns exp
		/// or throws.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ParseTwoArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (exp.Length() == 2)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Code, exp.car));
				exp = exp.cdr;
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarName, exp.car));
				return cframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Result of closure 1 is the value bound to Code, so args (x y) yield x; VarName is bound
		/// but not read.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable LookupFirstVariable(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.Code);
		}
		/// <summary>
		/// Entry of closure 0. It binds the first argument to VarName and then requires exactly one
		/// more argument, which must be a SegmentAtom. For args (v seg), the segment is searched
		/// for a trailing AssignKeyword of v. No arguments, one argument, or three or more give the
		/// empty stream.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ParsePairArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame cframe = Kablok.Runtime.evaluator.environments.PairFrame.nil;
			if (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp)
			{
				cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.VarName, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSegmentHead(exp.car, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Only a SegmentAtom is accepted. segmentValue gives its elements as a list, and that list
		/// must hold a single SeqKeyword form.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp is Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
			{
				return RunSegmentSequenceB(((Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the segment to contain exactly one element.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentSequenceB(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSegmentFunctor(exp.car, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Passes the SeqKeyword form's arguments on to RunSegmentFunctorArgs; any other element
		/// fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.SeqKeyword)) != null)
			{
				return RunSegmentFunctorArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentFunctorArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return RunSegmentBindings(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds Code to a prefix of the SeqKeyword arguments, shortest first. The search stops
		/// when the element at exp is AssignKeyword(IdKeyword(v), NothingKeyword()) with v equal to
		/// VarName and every later element passes RunSegmentAlternatives. For (s1 (Assign (Id v)
		/// (Nothing)) c1), Code is (s1) and End is (c1). The promise under label 4 resumes at
		/// exp.cdr, so a later matching assignment is also found when the stream is pulled.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentBindings(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Kablok.Runtime.evaluator.streams.Flowable refResult = null;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegresult = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.Code, isegresult));
			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				if ((refResult = RunSegmentGoalSequence(exp, cframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					return refResult.interleave(new Kablok.Runtime.utils.GenericPromise(this, 4, new object[]{exp, iseg, nframe, env, globals}));
				}
				else
				{
					exp = exp.cdr;
					isegresult.setEnd(exp);
				}
			}
			return RunSegmentGoalSequence(exp, cframe, env, globals);
		}
		/// <summary>
		/// Matches the element at exp as the assignment, then label 3 checks the elements after it,
		/// which become End.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentGoalSequence(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSegmentPair(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Starts the End scan with the segment empty, at the first element after the assignment.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentFallback(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return RunSegmentAlternatives(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Binds End to the elements after the assignment and accepts them only if each one passes
		/// RunSegmentCall. An element passes if it is an RCommentStatement, or an AssignKeyword
		/// form whose second and last argument is a NothingKeyword form with no arguments. The
		/// first element that fails rejects the whole split, because ReturnFrameIfNil then sees a
		/// non-nil exp. Reaching nil returns cframe with End covering every element; an empty tail
		/// succeeds at once.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentAlternatives(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable result = null;
			Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom isegresult = new Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Kablok.Runtime.evaluator.environments.Binding(RuleSymbols.End, isegresult));
			while (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				// Each element is tested with nframe. A single result carries that frame on;
				// several results restart the scan once per frame through label 2, from the next
				// element.
				if ((result = RunSegmentCall(exp.car, nframe, env, globals)) != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
				{
					exp = exp.cdr;
					if (result.isSingletonStream())
					{
						nframe = (Kablok.Runtime.evaluator.environments.Frame)result.getHead();
					}
					else
					{
						return result.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[]{exp, iseg, env, globals}));
					}
				}
				else
				{
					return ReturnFrameIfNil(exp, cframe, env, globals);
				}
				isegresult.setEnd(exp);
			}
			return ReturnFrameIfNil(exp, cframe, env, globals);
		}
		/// <summary>
		/// The one place where an End element is tested; it forwards to RunSegmentChoice.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentCall(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return RunSegmentChoice(exp, cframe, env, globals);
		}
		/// <summary>
		/// Returns cframe only when exp is nil, so a call made with elements still left fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfNil(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Tries the two accepted shapes for one element. The RCommentStatement check runs now; the
		/// AssignKeyword-to-NothingKeyword shape is deferred behind it as a promise under label 1
		/// and merged by interleave. An element that matches both shapes yields two frames, which
		/// RunSegmentAlternatives handles in its branch for several results.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentChoice(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable refResult = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			
			Kablok.Runtime.evaluator.environments.Frame nframe = cframe;
			refResult = CheckSegmentType(exp, cframe, env, globals);
			return refResult.interleave(new Kablok.Runtime.utils.GenericPromise(this, 1, new object[]{exp, nframe, env, globals}));
		}
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentChoiceB(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return MatchSegmentChoiceHead(exp, cframe, env, globals);
		}
		/// <summary>
		/// Makes the same RCommentStatement test as CheckTypeGoal and returns the frame unchanged.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckSegmentType(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (!Kablok.Runtime.matcher.AMHelper.isType(RuleSymbols.RCommentStatement, exp, env, globals))
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			else
			return cframe;
		}
		/// <summary>
		/// Accepts an AssignKeyword form and passes its arguments on for checking; any other
		/// element fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentChoiceHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignKeyword)) != null)
			{
				return RunSegmentChoiceArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Skips the AssignKeyword form's first argument without looking at it, then needs exactly
		/// one more argument, the NothingKeyword form. (Assign x (Nothing)) passes for any x, while
		/// a form with one argument or three arguments fails.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentChoiceArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp)
			{
				exp = exp.cdr;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
			
			if (Kablok.Runtime.parser.sexpressions.compounds.Compound.nil != exp && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchSegmentChoiceBody(exp.car, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The second argument must be a NothingKeyword form, and ReturnFrameIfEnd then requires
		/// that form to have no arguments.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentChoiceBody(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NothingKeyword)) != null)
			{
				return ReturnFrameIfEnd(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only when the NothingKeyword form has no arguments.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameIfEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts an AssignKeyword form. MatchFinalHead checks its first argument, and label 0
		/// checks the rest.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchSegmentPair(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.AssignKeyword)) != null)
			{
				return RunSegmentPairArgs(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An AssignKeyword form with no arguments fails. Otherwise the target is checked, and each
		/// resulting frame is passed to RunFinalSegmentCheck with the remaining arguments.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunSegmentPairArgs(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFinalHead(exp.car, cframe, env, globals).flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[]{exp.cdr, env, globals}));
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// After the target, exactly one argument must remain, and it is matched as
		/// NothingKeyword().
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable RunFinalSegmentCheck(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return MatchFinalSegment(exp.car, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Needs a NothingKeyword form; ReturnFrameOnEnd checks its argument list.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFinalSegment(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.NothingKeyword)) != null)
			{
				return ReturnFrameOnEnd(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Succeeds only for a NothingKeyword form with no arguments.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable ReturnFrameOnEnd(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{
				return cframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// The assignment target must be an IdKeyword form; CheckBoundValue compares its argument
		/// with VarName.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable MatchFinalHead(Kablok.Runtime.parser.sexpressions.Sexp exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if ((object)(exp = Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, RuleSymbols.IdKeyword)) != null)
			{
				return CheckBoundValue(((Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Requires the IdKeyword form to have exactly one argument, and that argument must be
		/// equalp to the first value of the VarName binding set by ParsePairArgs. So (Id v) matches
		/// only when the first closure argument is v. The frame is returned unchanged.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable CheckBoundValue(Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Kablok.Runtime.evaluator.environments.Frame cframe, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			if (exp != Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(RuleSymbols.VarName).firstValue().equalp(exp.car))
			{
				return cframe;
			}
			else
			{
				return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Builds closure 0's result by applying the value bound to RuleSymbols.Segment to a
		/// one-element list holding SeqKeyword(Code..., End...). This is the matched body with the
		/// assignment left out: for (s1 (Assign (Id v) (Nothing)) c1), the SeqKeyword form holds s1
		/// and c1.
		/// </summary>
		public Kablok.Runtime.evaluator.streams.Flowable BuildMembershipQuery(Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals)
		{
			return env.lookupVariable(RuleSymbols.Segment).apply(env.lookupVariable(RuleSymbols.SeqKeyword).apply(env.lookupVariable(RuleSymbols.Code).crossAppend(env.lookupVariable(RuleSymbols.End).crossAppend(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Kablok.Runtime.evaluator.streams.Flowable)null, globals);
		}
		/// <summary>
		/// Dispatches, by label, the continuations this class creates. GenericInternalFunction
		/// labels are used with flatmap and get each stream element as arg. GenericPromise labels
		/// 16, 13, 12, 7, 4 and 1 are used with interleave and take every value from state, not
		/// from arg. The layout of each state array is set where the continuation is created, so
		/// changing a parameter list means changing both places.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Kablok.Runtime.parser.sexpressions.Sexp arg)
		{
			Kablok.Runtime.evaluator.streams.Flowable result = null;
			switch (label)
			{
				// Builds closure 3's result for one frame when apply was given CallXOperator. The
				// closure's env is extended with the frame, stored in the static
				// InternalFunction.addjoinresult, and read back on the next line.
				case 19:
					Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = BuildRootQuery(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// arg is a frame from the VbSubDeclKeyword match; state holds the remaining args,
				// env and globals.
				case 18:
					result = RunGoalPair((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Guard filter for closure 3, where arg is one guard value. Anything other than
				// the Globals.FALSE object keeps the frame in state[0]; FALSE yields the empty
				// stream.
				case 17:
					if ((object)arg != Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Resumes the S1 search one element further on. state[0] is the position that last
				// succeeded, and state[2] is the frame without S1.
				case 16:
					result = RunSegmentGoals(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Kablok.Runtime.evaluator.environments.Frame)state[2], (Kablok.Runtime.evaluator.environments.Environment)state[3], (Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Binds the elements after the SeqKeyword form as S2 in frame arg.
				case 15:
					result = BindSegmentGoal((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Restarts the comment scan in frame arg, from the element in state[0] that
				// follows the accepted comment.
				case 14:
					result = RunSegmentArgs((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[2], (Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Resumes the Code prefix search one element past the split that succeeded.
				case 13:
					result = RunTypeSegment(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Kablok.Runtime.evaluator.environments.Frame)state[2], (Kablok.Runtime.evaluator.environments.Environment)state[3], (Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Resumes the Catches prefix search one element past the split that succeeded.
				case 12:
					result = RunAlternativeSegments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Kablok.Runtime.evaluator.environments.Frame)state[2], (Kablok.Runtime.evaluator.environments.Environment)state[3], (Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// state[0] is the list whose first element matched as the FinallyKeyword form.
				// Wrapping TRUE around its tail makes BindLastGoal succeed only when that form was
				// the last element.
				case 11:
					result = BindLastGoal(new Kablok.Runtime.parser.sexpressions.compounds.Compound((Kablok.Runtime.parser.sexpressions.Sexp)Kablok.Runtime.evaluator.Globals.TRUE, ((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr), (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Builds closure 2's result for one frame under CallXOperator, using the same
				// static field as label 19.
				case 10:
					Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = BuildJoinQuery(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				case 9:
					result = RunMatchResults((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Guard filter for closure 2; it works the same way as label 17.
				case 8:
					if ((object)arg != Kablok.Runtime.evaluator.Globals.FALSE)
					{
						result = (Kablok.Runtime.evaluator.streams.Flowable)state[0];
					}
					else
					{
						return Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
					}
					break;
				// Resumes closure 2's S1 search one element further on, from the frame without S1.
				case 7:
					result = RunChoiceSegments(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Kablok.Runtime.evaluator.environments.Frame)state[2], (Kablok.Runtime.evaluator.environments.Environment)state[3], (Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// Binds the elements after the SeqKeyword form as S2 in frame arg.
				case 6:
					result = RunChoiceList((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Builds closure 0's result for one frame under CallXOperator, using the same
				// static field as label 19.
				case 5:
					Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
					result = BuildMembershipQuery(Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Kablok.Runtime.evaluator.Globals)state[0]);
					break;
				// Resumes the Code prefix search for the trailing assignment one element further
				// on.
				case 4:
					result = RunSegmentBindings(((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0]).cdr, (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Kablok.Runtime.evaluator.environments.Frame)state[2], (Kablok.Runtime.evaluator.environments.Environment)state[3], (Kablok.Runtime.evaluator.Globals)state[4]);
					break;
				// state[0] holds the elements after the matched assignment; they are scanned as
				// End in frame arg.
				case 3:
					result = RunSegmentFallback((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
					break;
				// Restarts the End scan in frame arg from the element in state[0].
				case 2:
					result = RunSegmentAlternatives((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[2], (Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// Deferred second try for one End element: the AssignKeyword-to-NothingKeyword
				// shape, in the frame saved in state[1].
				case 1:
					result = RunSegmentChoiceB((Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Kablok.Runtime.evaluator.environments.Frame)state[1], (Kablok.Runtime.evaluator.environments.Environment)state[2], (Kablok.Runtime.evaluator.Globals)state[3]);
					break;
				// state[0] holds the AssignKeyword arguments after the IdKeyword target; exactly
				// one NothingKeyword form must remain.
				case 0:
					result = RunFinalSegmentCheck((Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Kablok.Runtime.evaluator.environments.Frame)arg, (Kablok.Runtime.evaluator.environments.Environment)state[1], (Kablok.Runtime.evaluator.Globals)state[2]);
					break;
			}
			return result;
		}
		/// <summary>
		/// Selects the matcher that apply runs: 3, 2, 1 or 0. getcopy passes it on to the copy, and
		/// this class does not change it after construction.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// Stores the closure id and passes env to ClosureAtom; globals is not stored.
		/// </summary>
		public MatcherClosure2(int cid, Kablok.Runtime.evaluator.environments.Environment env, Kablok.Runtime.evaluator.Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the matcher for closureid on args. On a match, if exp is RuleSymbols.CallXOperator,
		/// the result is a stream built from every matching frame through label 19, 10 or 5; any
		/// other exp builds from the first frame only. Closure 1 has no per-frame branch. On no
		/// match, CallXOperator gives the empty stream, a SymbolAtom exp is returned as it is, and
		/// anything else throws OutOfTheLanguageException.
		/// </summary>
		public override Kablok.Runtime.evaluator.streams.Flowable apply(Kablok.Runtime.parser.sexpressions.compounds.Compound args, Kablok.Runtime.evaluator.streams.Flowable exp, Kablok.Runtime.evaluator.Globals globals)
		{
			Kablok.Runtime.evaluator.streams.Flowable result = null;
			Kablok.Runtime.evaluator.streams.Flowable bindings = null;
			switch (closureid)
			{
				case 3:
					bindings = RunGoalList(args, env, globals);
					if (bindings != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object)exp != RuleSymbols.CallXOperator)
						{
							// Only the head frame is used, so later splits offered by the deferred
							// promises play no part in this result.
							result = BuildRootQuery(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 19, new object[]{globals}));
						}
					}
					break;
				case 2:
					bindings = RunPairGoals(args, env, globals);
					if (bindings != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object)exp != RuleSymbols.CallXOperator)
						{
							result = BuildJoinQuery(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[]{globals}));
						}
					}
					break;
				case 1:
					bindings = ParseTwoArgs(args, env, globals);
					if (bindings != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						result = LookupFirstVariable(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
					}
					break;
				case 0:
					bindings = ParsePairArgs(args, env, globals);
					if (bindings != Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
					{
						if ((object)exp != RuleSymbols.CallXOperator)
						{
							result = BuildMembershipQuery(env.adjoin((Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()), globals);
						}
						else
						{
							result = bindings.flatmap(new Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[]{globals}));
						}
					}
					break;
			}
			// Compares by reference with KStream.theEmptyStream, so it catches the failure value
			// that the entry methods return directly.
			if (bindings == Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
			{
				if ((object)exp == RuleSymbols.CallXOperator)
				{
					result = Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
				}
				else if (exp is Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
				{
					result = exp;
				}
				else
				{
					throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
				}
			}
			return result;
		}
		/// <summary>
		/// Returns a new closure with the same closureid, bound to the given env. globals is passed
		/// as null, and the constructor does not use it.
		/// </summary>
		public override Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Kablok.Runtime.evaluator.environments.Environment env)
		{
			return new MatcherClosure2(closureid, env, null);
		}
	}
}
