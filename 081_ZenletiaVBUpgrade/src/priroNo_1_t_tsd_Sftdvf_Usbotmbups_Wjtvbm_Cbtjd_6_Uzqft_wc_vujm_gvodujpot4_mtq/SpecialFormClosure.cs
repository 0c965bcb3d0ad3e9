/*
 * Implements five pattern-matching special forms in one closure class, and closureid picks which
 * one apply runs. Each form matches its argument list against a shape and binds the matched parts
 * into a frame. It then adjoins that frame to the closure environment and evaluates a body there;
 * if nothing matches, apply returns the empty stream or the calling symbol, or throws. Matching
 * steps chain lazily through flatmap and interleave, handing over GenericInternalFunction or
 * GenericPromise objects whose integer label call later dispatches, with the state each step
 * saved. Form 3 maps form 4 over a list, and form 4 updates the ResultDims and Conflict variables
 * that form 3 defines in the environment both share.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot4_mtq
{
	/// <summary>
	/// One class serves every form: closureid chooses the body in apply, while call resumes the
	/// matcher chains of all forms, so each continuation label must stay unique across the whole
	/// class.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure : ClosureAtom
	{
		/// <summary>
		/// Accepts exactly one argument and binds Dims to it in a fresh frame; zero or several
		/// arguments give the empty stream, which apply treats as a failed match.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
			Frame cenv = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cenv = cenv.addBinding(new Binding(SymbolRegistry.DimsSymbol, exp.car));
				return cenv;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of form 3. It defines ResultDims as the result of calling Segment with no arguments
		/// and Conflict as FALSE, forcing each definition at once. It then calls MapSegment with
		/// the Dims list and a new form-4 closure created over this same environment, so that
		/// closure's lookups and setVariable calls reach the two variables just defined. Forcing
		/// all solutions of that call makes every per-element update finish before the result is
		/// read.
		/// </summary>
		public Flowable EvaluateBody(Environment env, Globals globals)
		{
			((Sexp)((env).defineVariable(SymbolRegistry.ResultDimsSymbol, ((env).lookupVariable(SymbolRegistry.SegmentSymbol)).apply(Compound.nil, null, globals)))).forceAllSolutions();
			((Sexp)((env).defineVariable(SymbolRegistry.ConflictSymbol, Globals.FALSE))).forceAllSolutions();
			((env).lookupVariable(SymbolRegistry.MapSegmentSymbol)).apply(new SpecialFormClosure(4, env, globals).crossCons(((env).lookupVariable(SymbolRegistry.DimsSymbol)).crossCons(Compound.nil)), null, globals).forceAllSolutions();
			// The result pairs the final ResultDims with the final Conflict flag through ExprPair.
			return (env).lookupVariable(SymbolRegistry.ExprPairSymbol).apply(((env).lookupVariable(SymbolRegistry.ResultDimsSymbol)).crossCons(((env).lookupVariable(SymbolRegistry.ConflictSymbol)).crossCons(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Same one-argument check as BindSingleArgument, but binds Dimension, the single element
		/// each form-4 call receives.
		/// </summary>
		public Flowable BindSingleOperand(Compound exp, Environment env, Globals globals)
		{
			Frame cenv = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cenv = cenv.addBinding(new Binding(SymbolRegistry.DimensionSymbol, exp.car));
				return cenv;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable EvaluateOperandsEntry(Environment env, Globals globals)
		{
			return EvaluateOperands(env, globals);
		}
		/// <summary>
		/// Requires Dimension to be a DimList form. On a match, Ranges holds all of its arguments
		/// but the last and Last holds the last one, and ResolveCondition runs with those bindings;
		/// any other value returns nil and leaves ResultDims and Conflict untouched.
		/// </summary>
		public Flowable EvaluateOperands(Environment env, Globals globals)
		{
			Sexp filter = (env.lookupVariable (SymbolRegistry.DimensionSymbol)).getHead ();
			Flowable pempty = null;
			Frame pframe = PairFrame.nil;
			if ((pempty = MatchFunctorHead(filter, pframe, env, globals)) != KStream.theEmptyStream)
			{
				// Only the head of the match stream is adjoined, so at most one split of the
				// arguments is used.
				env = env.adjoin ((Frame)pempty.getHead ());
				return ResolveCondition(env, globals);
			}
			else
			{
				pempty = PairFrame.nil;
				return Compound.nil;
			}
		}
		/// <summary>
		/// Merges this element's Ranges into the accumulated ResultDims. Example: ResultDims of
		/// length 2 and Ranges of length 3 set Conflict to TRUE, and since 2 &lt; 3 ResultDims is
		/// replaced by Ranges.
		/// </summary>
		public Flowable ResolveCondition(Environment env, Globals globals)
		{
			// notEmpty is TRUE only when EmptySegment reports ResultDims as not empty. The next
			// statement sets Conflict to TRUE when ResultDims is not empty and its SegmentLength
			// differs from that of Ranges, so an empty ResultDims never raises a conflict; that
			// statement is forced so the update happens before the length tests below.
			Flowable notEmpty = (env.lookupVariable(SymbolRegistry.EmptySegmentSymbol).apply(((env.lookupVariable(SymbolRegistry.ResultDimsSymbol)).crossCons(Compound.nil)), null, globals)).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE;
			((notEmpty.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(SymbolRegistry.NotEqualSymbol).apply(((env.lookupVariable(SymbolRegistry.SegmentLengthSymbol).apply(((env.lookupVariable(SymbolRegistry.ResultDimsSymbol)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(SymbolRegistry.SegmentLengthSymbol).apply(((env.lookupVariable(SymbolRegistry.RangesSymbol)).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil))), null, globals)).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(SymbolRegistry.ConflictSymbol, Globals.TRUE)).forceAllSolutions();
			// A ResultDims shorter than Ranges is always replaced, which keeps the longest Ranges
			// seen so far.
			if ((env.lookupVariable(SymbolRegistry.LessThanSymbol).apply(((env.lookupVariable(SymbolRegistry.SegmentLengthSymbol).apply(((env.lookupVariable(SymbolRegistry.ResultDimsSymbol)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(SymbolRegistry.SegmentLengthSymbol).apply(((env.lookupVariable(SymbolRegistry.RangesSymbol)).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil))), null, globals)).getHead() != Globals.FALSE)
			{
				return env.setVariable(SymbolRegistry.ResultDimsSymbol, env.lookupVariable(SymbolRegistry.RangesSymbol));
			}
			else if (((env.lookupVariable(SymbolRegistry.EqualSymbol).apply(((env.lookupVariable(SymbolRegistry.SegmentLengthSymbol).apply(((env.lookupVariable(SymbolRegistry.ResultDimsSymbol)).crossCons(Compound.nil)), null, globals)).crossCons((env.lookupVariable(SymbolRegistry.SegmentLengthSymbol).apply(((env.lookupVariable(SymbolRegistry.RangesSymbol)).crossCons(Compound.nil)), null, globals)).crossCons(Compound.nil))), null, globals)).getHead() == Globals.FALSE ? Globals.FALSE : TestNotFalse(env, globals)).getHead() != Globals.FALSE)
			{
				// Equal lengths replace ResultDims only when TestNotFalse finds an argument-less
				// UndetRange form inside the current ResultDims.
				return env.setVariable(SymbolRegistry.ResultDimsSymbol, env.lookupVariable(SymbolRegistry.RangesSymbol));
			}
			else if (((Sexp)Globals.TRUE).getHead() != Globals.FALSE)
			{
				// Otherwise ResultDims keeps its value and the call returns nil.
				return Compound.nil;
			}
			else
			{
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Returns TRUE when the head of ResultDims is a SegmentAtom containing some element of the
		/// form (UndetRange) with no arguments. It returns FALSE otherwise, including when the head
		/// is not a SegmentAtom.
		/// </summary>
		public Flowable TestNotFalse(Environment env, Globals globals)
		{
			Sexp filter = (env.lookupVariable (SymbolRegistry.ResultDimsSymbol)).getHead ();
			Flowable pempty = null;
			Frame pframe = PairFrame.nil;
			if ((pempty = MatchSegmentAtom(filter, pframe, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				pempty = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Only a SegmentAtom is scanned, through its segment list; any other value fails at once.
		/// </summary>
		public Flowable MatchSegmentAtom(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp is SegmentAtom)
			{
				return MatchSegmentList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchSegmentsFrom(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Scans exp for the first element accepted by MatchFirstPattern. FirstSegment is bound to
		/// a SegmentAtom starting at iseg, and setEnd moves its end past each element that fails,
		/// so on a hit it covers the elements before the match. The hit is interleaved with a
		/// label-12 promise that resumes the scan after the matched element, so later hits arrive
		/// lazily. Example: (x (UndetRange) y) fails at x, then matches with FirstSegment = (x) and
		/// SecondSegment = (y).
		/// </summary>
		public Flowable MatchSegmentsFrom(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable pempty = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.FirstSegmentSymbol, seg));
			while (exp != Compound.nil)
			{
				if ((pempty = MatchFirstPattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable ifunction = pempty;
					SpecialFormClosure in_closure = this;
					object[] inclosurestate = new object[5];
					inclosurestate[0] = exp;
					inclosurestate[1] = iseg;
					inclosurestate[2] = iframe;
					inclosurestate[3] = env;
					inclosurestate[4] = globals;
					return ifunction.interleave(new GenericPromise((DelayedCallInterface)in_closure, 12, inclosurestate));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// Reached only when no element matched; exp is nil here, so this yields the empty
			// stream.
			return MatchFirstPattern(exp, cframe, env, globals);
		}
		/// <summary>
		/// Tests exp.car against the argument-less UndetRange pattern; for each resulting frame,
		/// label 11 binds SecondSegment to the elements after it.
		/// </summary>
		public Flowable MatchFirstPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil)
			{
				Flowable ifunction = MatchFunctorPattern(exp.car, cframe, env, globals);
				SpecialFormClosure in_closure = this;
				object[] inclosurestate = new object[3];
				inclosurestate[0] = exp.cdr;
				inclosurestate[1] = env;
				inclosurestate[2] = globals;
				return ifunction.flatmap(new GenericInternalFunction((DelayedCallInterface)in_closure, 11, inclosurestate));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindSegmentPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindSegment(exp, exp, cframe, env, globals);
		}
		public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// SecondSegment becomes a SegmentAtom from exp to the end of the list; with exp nil it
			// is empty.
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.SecondSegmentSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Matches only a form headed by UndetRange that also has no arguments; a non-null result
		/// of wfeFunctorCheckExpression is used as that form, and its cdr as its argument list.
		/// </summary>
		public Flowable MatchFunctorPattern(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.UndetRangeSymbol)) != null)
			{
				return MatchEndOfPattern((((Compound)exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// An empty argument list keeps the frame unchanged; any argument fails the match.
		/// </summary>
		public Flowable MatchEndOfPattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Matches a DimList form and passes its argument list on to be split into Ranges and Last.
		/// </summary>
		public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimListSymbol)) != null)
			{
				return MatchPatternTail((((Compound)exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchPatternTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchPatternSequence(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Same split scan as MatchSegmentsFrom, but Ranges is bound to the prefix and the
		/// remainder must be exactly one element. For arguments (a b c), the tries at (a b c) and
		/// (b c) fail and the end moves twice; at (c), Ranges covers a b and Last is c. Label 10
		/// then resumes the scan after c.
		/// </summary>
		public Flowable MatchPatternSequence(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame iframe = cframe;
			Flowable pempty = null;
			SegmentAtom seg = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(SymbolRegistry.RangesSymbol, seg));
			while (exp != Compound.nil)
			{
				if ((pempty = MatchSinglePattern(exp, cframe, env, globals)) != KStream.theEmptyStream)
				{
					Flowable ifunction = pempty;
					SpecialFormClosure in_closure = this;
					object[] inclosurestate = new object[5];
					inclosurestate[0] = exp;
					inclosurestate[1] = iseg;
					inclosurestate[2] = iframe;
					inclosurestate[3] = env;
					inclosurestate[4] = globals;
					return ifunction.interleave(new GenericPromise((DelayedCallInterface)in_closure, 10, inclosurestate));
				}
				else
				{
					exp = exp.cdr;
					seg.setEnd(exp);
				}
			}
			// Only reached after the loop ends with exp nil, so MatchSinglePattern fails here.
			return MatchSinglePattern(exp, cframe, env, globals);
		}
		/// <summary>
		/// Succeeds only on a one-element remainder, binding Last to that element.
		/// </summary>
		public Flowable MatchSinglePattern(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp != Compound.nil && exp.cdr == Compound.nil)
			{
				cframe = cframe.addBinding(new Binding(SymbolRegistry.LastSymbol, exp.car));
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Shape of form 2: CurrentIndex is bound to the first argument, and the second must be an
		/// argument-less UndetRange form. Through label 8, Rest is bound to every argument after
		/// it. Fewer than two arguments give the empty stream.
		/// </summary>
		public Flowable MatchPairPatterns(Compound exp, Environment env, Globals globals)
		{
			Frame cenv = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cenv = cenv.addBinding(new Binding(SymbolRegistry.CurrentIndexSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable ifunction = MatchFunctorCall(exp.car, cenv, env, globals);
				SpecialFormClosure in_closure = this;
				object[] inclosurestate = new object[3];
				inclosurestate[0] = exp.cdr;
				inclosurestate[1] = env;
				inclosurestate[2] = globals;
				return ifunction.flatmap(new GenericInternalFunction((DelayedCallInterface)in_closure, 8, inclosurestate));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFirstSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindRestSegment(exp, exp, cframe, env, globals);
		}
		/// <summary>
		/// Rest becomes a SegmentAtom from exp to the list end; when no arguments follow, Rest is
		/// empty.
		/// </summary>
		public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Same argument-less UndetRange check as MatchFunctorPattern, used by form 2.
		/// </summary>
		public Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.UndetRangeSymbol)) != null)
			{
				return MatchEmptyRest((((Compound)exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchEmptyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Compound.nil)
			{
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of form 2: the value is always nil, so matching only decides between nil and
		/// apply's failure handling.
		/// </summary>
		public Flowable ReturnNilList(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		/// <summary>
		/// Shape of form 1: CurrentIndex is bound to the first argument, and the second must be a
		/// DimRange form with exactly two arguments, bound whole to Dimension1 through label 3.
		/// Label 5 keeps a frame only if evaluating InconsistentStart on Dimension1 yields some
		/// value other than FALSE. Label 6 then binds Rest to the remaining arguments.
		/// </summary>
		public Flowable MatchTwoPatterns(Compound exp, Environment env, Globals globals)
		{
			Frame cenv = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cenv = cenv.addBinding(new Binding(SymbolRegistry.CurrentIndexSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				// The guard in label 5 sees frames that already hold Dimension1, and it runs
				// before Rest is bound.
				Flowable ifunction = MatchExpression(exp.car, cenv, env, globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this, 5, new object[] { env, globals }));
				SpecialFormClosure in_closure = this;
				object[] inclosurestate = new object[3];
				inclosurestate[0] = exp.cdr;
				inclosurestate[1] = env;
				inclosurestate[2] = globals;
				return ifunction.flatmap(new GenericInternalFunction((DelayedCallInterface)in_closure, 6, inclosurestate));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindPatternSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindPatternSegmentAt(exp, exp, cframe, env, globals);
		}
		public Flowable BindPatternSegmentAt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Evaluates InconsistentStart on Dimension1 through MUtils.the_sexecuting; label 5 filters
		/// frames on the resulting stream.
		/// </summary>
		public Flowable ExecuteAndCheck(Environment env, Globals globals)
		{
			return MUtils.the_sexecuting(SymbolRegistry.InconsistentStartSymbol, (env.lookupVariable(SymbolRegistry.Dimension1Symbol)));
		}
		public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchExpressionChain(exp, cframe, env, globals);
		}
		/// <summary>
		/// Checks the functor shape first, then uses label 3 to bind the whole original expression,
		/// not just its arguments, to Dimension1.
		/// </summary>
		public Flowable MatchExpressionChain(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ifunction = null;
			ifunction = MatchExpressionFunctor(exp, cframe, env, globals);
			Flowable in_function = ifunction;
			SpecialFormClosure in_closure = this;
			object[] inclosurestate = new object[3];
			inclosurestate[0] = exp;
			inclosurestate[1] = env;
			inclosurestate[2] = globals;
			return in_function.flatmap(new GenericInternalFunction((DelayedCallInterface)in_closure, 3, inclosurestate));
		}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Dimension1Symbol, exp));
			return cframe;
		}
		public Flowable MatchExpressionFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimRangeSymbol)) != null)
			{
				return MatchBinaryForm((((Compound)exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Accepts exactly two arguments and returns the frame unchanged; any other count fails.
		/// </summary>
		public Flowable MatchBinaryForm(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of form 1: its value is nil whenever the guarded match succeeds.
		/// </summary>
		public Flowable ReturnNilForm(Environment env, Globals globals)
		{
			return Compound.nil;
		}
		/// <summary>
		/// Shape of form 0, the same as form 1 but without the InconsistentStart guard.
		/// CurrentIndex is bound first, then label 0 binds a two-argument DimRange form to
		/// Dimension1 and label 1 binds Rest.
		/// </summary>
		public Flowable MatchPairForms(Compound exp, Environment env, Globals globals)
		{
			Frame cenv = PairFrame.nil;
			if (exp != Compound.nil)
			{
				cenv = cenv.addBinding(new Binding(SymbolRegistry.CurrentIndexSymbol, exp.car));
				exp = exp.cdr;
			}
			else
			{
				return KStream.theEmptyStream;
			}
			if (exp != Compound.nil)
			{
				Flowable ifunction = MatchHeadForm(exp.car, cenv, env, globals);
				SpecialFormClosure in_closure = this;
				object[] inclosurestate = new object[3];
				inclosurestate[0] = exp.cdr;
				inclosurestate[1] = env;
				inclosurestate[2] = globals;
				return ifunction.flatmap(new GenericInternalFunction((DelayedCallInterface)in_closure, 1, inclosurestate));
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable BindFormSegment(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindFormRest(exp, exp, cframe, env, globals);
		}
		public Flowable BindFormRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			return cframe = cframe.addBinding(new Binding(SymbolRegistry.RestSymbol, new SegmentAtom(exp, Compound.nil)));
		}
		/// <summary>
		/// Checks the DimRange shape, then uses label 0 to bind the whole expression to Dimension1.
		/// </summary>
		public Flowable MatchHeadForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable ifunction = null;
			ifunction = MatchFormFunctor(exp, cframe, env, globals);
			Flowable in_function = ifunction;
			SpecialFormClosure in_closure = this;
			object[] inclosurestate = new object[3];
			inclosurestate[0] = exp;
			inclosurestate[1] = env;
			inclosurestate[2] = globals;
			return in_function.flatmap(new GenericInternalFunction((DelayedCallInterface)in_closure, 0, inclosurestate));
		}
		public Flowable BindFormExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolRegistry.Dimension1Symbol, exp));
			return cframe;
		}
		public Flowable MatchFormFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.DimRangeSymbol)) != null)
			{
				return MatchFormLength((((Compound)exp).cdr), cframe, env, globals);
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		public Flowable MatchFormLength(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp.Length() == 2)
			{
				exp = exp.cdr;
				exp = exp.cdr;
				return cframe;
			}
			else
			{
				return KStream.theEmptyStream;
			}
		}
		/// <summary>
		/// Body of form 0. When CurrentIndex is nil, it returns GetInitialIndexForAllDims applied
		/// to the Start of Dimension1 followed by the elements of Rest. Otherwise that call is made
		/// only when IsEqual finds CurrentIndex equal to that Start, and the result is nil if not.
		/// Example: a CurrentIndex of 5 with a Start of 5 makes the call, while a Start of 3 gives
		/// nil.
		/// </summary>
		public Flowable EvaluateBranch(Environment env, Globals globals)
		{
			return (TestSingleMatch(env, globals)).getHead() == Globals.FALSE ? ((env.lookupVariable(SymbolRegistry.IsEqualSymbol).apply(((env.lookupVariable(SymbolRegistry.CurrentIndexSymbol)).crossCons(MUtils.the_sexecuting(SymbolRegistry.StartSymbol, (env.lookupVariable(SymbolRegistry.Dimension1Symbol))).crossCons(Compound.nil))), null, globals)).getHead() == Globals.FALSE ? Compound.nil : env.lookupVariable(SymbolRegistry.GetInitialIndexForAllDimsSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.StartSymbol, (env.lookupVariable(SymbolRegistry.Dimension1Symbol))).crossCons((env.lookupVariable(SymbolRegistry.RestSymbol)).crossAppend(Compound.nil)), null, globals)) : env.lookupVariable(SymbolRegistry.GetInitialIndexForAllDimsSymbol).apply(MUtils.the_sexecuting(SymbolRegistry.StartSymbol, (env.lookupVariable(SymbolRegistry.Dimension1Symbol))).crossCons((env.lookupVariable(SymbolRegistry.RestSymbol)).crossAppend(Compound.nil)), null, globals);
		}
		/// <summary>
		/// Returns TRUE exactly when the head of CurrentIndex is Compound.nil.
		/// </summary>
		public Flowable TestSingleMatch(Environment env, Globals globals)
		{
			Sexp body = (env.lookupVariable(SymbolRegistry.CurrentIndexSymbol)).getHead();
			Flowable pempty = null;
			Frame pframe = PairFrame.nil;
			if ((pempty = CheckEmptyExpression(body, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				return Globals.TRUE;
			}
			else
			{
				pempty = PairFrame.nil;
				return Globals.FALSE;
			}
		}
		/// <summary>
		/// Keeps the frame only for Compound.nil; any other expression fails.
		/// </summary>
		public Flowable CheckEmptyExpression(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if (expr != Compound.nil)
			{
				return KStream.theEmptyStream;
			}
			else
				return cframe;
		}
		/// <summary>
		/// Continuation dispatcher for every GenericInternalFunction and GenericPromise created in
		/// this class. label picks the step, state holds what the creating method saved, and arg is
		/// the incoming value, a frame for most labels. Labels 12 and 10 resume a split scan;
		/// labels 11, 8, 6 and 1 bind a trailing segment; labels 3 and 0 bind Dimension1; labels 5
		/// and 4 apply the guard; labels 9, 7 and 2 run a form body.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
			Flowable result = null;
			switch (label)
			{
			case 12:
			{
				// state[0] is the position that just matched, so the scan resumes at its cdr with
				// the original start and frame.
				result = MatchSegmentsFrom((((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}
			case 11:
			{
				result = BindSegmentPattern((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			case 10:
			{
				result = MatchPatternSequence((((Compound)state[0]).cdr), (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
				break;
			}
			case 9:
			{
				// Labels 9, 7 and 2 adjoin the solution frame to this closure's own env field, not
				// to a saved environment, and keep it in InternalFunction.addjoinresult before
				// running the body.
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ReturnNilList(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			case 8:
			{
				result = BindFirstSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			case 7:
			{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = ReturnNilForm(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			case 6:
			{
				result = BindPatternSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			case 5:
			{
				Flowable pempty = null;
				// state[0] is the environment saved by MatchTwoPatterns, so the guard sees the
				// incoming frame adjoined to it.
				pempty = ExecuteAndCheck((((Environment)state[0]).adjoin((Frame)arg)), (Globals)state[1]);
				if (pempty == KStream.theEmptyStream)
				{
					result = KStream.theEmptyStream;
				}
				else if (pempty.isSingletonStream())
				{
					if (pempty == Globals.FALSE)
					{
						result = KStream.theEmptyStream;
					}
					else
					{
						return arg;
					}
				}
				else
				{
					// A multi-valued guard is filtered value by value through label 4, which
					// carries the frame along in its state.
					Flowable ifunction = pempty;
					SpecialFormClosure in_closure = this;
					object[] inclosurestate = new object[1];
					inclosurestate[0] = arg;
					return ifunction.flatmap(new GenericInternalFunction((DelayedCallInterface)in_closure, 4, inclosurestate));
				}
				break;
			}
			// Label 4 drops solutions whose value is FALSE and otherwise yields the frame saved
			// from label 5.
			case 4:
			{
				if (arg == Globals.FALSE)
				{
					return KStream.theEmptyStream;
				}
				else
				{
					result = (Flowable)state[0];
				}
				break;
			}
			case 3:
			{
				result = BindExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			case 2:
			{
				InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
				result = EvaluateBranch(InternalFunction.addjoinresult, (Globals)state[0]);
				break;
			}
			case 1:
			{
				result = BindFormSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			case 0:
			{
				result = BindFormExpression((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
				break;
			}
			default:
			{
				break;
			}
			}
			return result;
		}
		/// <summary>
		/// Selects which form apply runs, 0 to 4; other values match no case in apply.
		/// </summary>
		public int closureid = 0;
		/// <summary>
		/// The globals argument is not stored; only env reaches the base closure.
		/// </summary>
		public SpecialFormClosure(int cid, Environment env, Globals globals) : base(env)
		{
			closureid = cid;
		}
		/// <summary>
		/// Runs the form chosen by closureid against args, with exp as the calling expression.
		/// Under CallXOperatorSymbol, every matching frame runs the body through flatmap labels 9,
		/// 7 or 2. Otherwise only the first frame is adjoined and the body runs once. Forms 3 and 4
		/// do not look at exp when they match.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
			Flowable result = null;
			Flowable pempty = null;
			switch (closureid)
			{
			case 4:
			{
				pempty = BindSingleOperand(args, env, globals);
				if (pempty != KStream.theEmptyStream)
				{
					result = EvaluateOperandsEntry((env.adjoin((Frame)pempty.getHead())), globals);
				}
				break;
			}
			case 3:
			{
				pempty = BindSingleArgument(args, env, globals);
				if (pempty != KStream.theEmptyStream)
				{
					result = EvaluateBody((env.adjoin((Frame)pempty.getHead())), globals);
				}
				break;
			}
			case 2:
			{
				pempty = MatchPairPatterns(args, env, globals);
				if (pempty != KStream.theEmptyStream)
				{
					if (exp != SymbolRegistry.CallXOperatorSymbol)
					{
						result = ReturnNilList((env.adjoin((Frame)pempty.getHead())), globals);
					}
					else
					{
						Flowable ifunction = pempty;
						SpecialFormClosure in_closure = this;
						object[] inclosurestate = new object[1];
						inclosurestate[0] = globals;
						result = ifunction.flatmap(new GenericInternalFunction((DelayedCallInterface)in_closure, 9, inclosurestate));
					}
				}
				break;
			}
			case 1:
			{
				pempty = MatchTwoPatterns(args, env, globals);
				if (pempty != KStream.theEmptyStream)
				{
					if (exp != SymbolRegistry.CallXOperatorSymbol)
					{
						result = ReturnNilForm((env.adjoin((Frame)pempty.getHead())), globals);
					}
					else
					{
						Flowable ifunction = pempty;
						SpecialFormClosure in_closure = this;
						object[] inclosurestate = new object[1];
						inclosurestate[0] = globals;
						result = ifunction.flatmap(new GenericInternalFunction((DelayedCallInterface)in_closure, 7, inclosurestate));
					}
				}
				break;
			}
			case 0:
			{
				pempty = MatchPairForms(args, env, globals);
				if (pempty != KStream.theEmptyStream)
				{
					if (exp != SymbolRegistry.CallXOperatorSymbol)
					{
						result = EvaluateBranch((env.adjoin((Frame)pempty.getHead())), globals);
					}
					else
					{
						Flowable ifunction = pempty;
						SpecialFormClosure in_closure = this;
						object[] inclosurestate = new object[1];
						inclosurestate[0] = globals;
						result = ifunction.flatmap(new GenericInternalFunction((DelayedCallInterface)in_closure, 2, inclosurestate));
					}
				}
				break;
			}
			default:
			{
				break;
			}
			}
			// After a failed match, CallX yields no solutions and a symbol exp is returned as the
			// value; any other exp throws OutOfTheLanguageException.
			if (pempty == KStream.theEmptyStream)
			{
				if (exp == SymbolRegistry.CallXOperatorSymbol)
				{
					result = KStream.theEmptyStream;
				}
				else if (exp is SymbolAtom)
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
		/// A copy keeps closureid and takes the new environment; the constructor does not keep
		/// globals, so passing null loses nothing.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new SpecialFormClosure(closureid, env, null);
		}
	}
}
