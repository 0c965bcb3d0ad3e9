/*
 * Pattern matchers and rewrite actions over s-expressions, written so that each matcher takes an
 * expression and the current frame and returns either that same frame, standing for one success,
 * or the shared empty stream for no match. Functor matchers check the head with a helper and pass
 * the argument list on to argument matchers, so a full match is a chain of calls that all succeed
 * on the same frame. Alternatives are merged by interleaving an eagerly computed first branch with
 * a deferred promise. Element lists are walked by flatmapping the first element's solutions into
 * an internal function that receives the rest of the list. The rewrite methods look up two
 * callables in the environment, run the first eagerly for its effects and return the results of
 * the second.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dpef_jnqspwfnfout_mtq
{
    public partial class ClosureFormEvaluator : ClosureAtom
	{
		/// <summary>
		/// Needs a non-empty element list whose first element is the integer functor with no
		/// arguments. Each frame that match yields is passed to internal function 75 along with the
		/// remaining elements, env and globals, so later elements are handled only after the first
		/// succeeds. An empty list yields no solution.
		/// </summary>
		public Flowable EvaluateFifteenCoerceElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			if (exp != Compound.nil)
			{
				// COND TEST
				Flowable tmp22 = MatchFifteenIntegerFunctor(exp.car, cframe, env, globals);
				// COND ACTION
				return tmp22.flatmap(new GenericInternalFunction(this, 75, new object[]{exp.cdr, env, globals}));
			}
			else
				// ELSE ACTION
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Succeeds only for a list of exactly one element equal to FifteenText: (t) returns
		/// cframe, while () and (t u) fail. The conditional expression tests exp against nil before
		/// reading exp.cdr, so an empty list is never dereferenced.
		/// </summary>
		public Flowable MatchFifteenTextArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			 if ((exp != Compound.nil ? // THEN COND TEST
			exp.cdr == Compound.nil : false) &&
			exp.car.equalp(VbNameMappings.FifteenText))
				// THEN ACTION
				return cframe;
			else
				// ELSE ACTION
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// When the functor check returns non-null, its result is cast to Compound and only its
		/// tail, the argument list, is matched further.
		/// </summary>
		public Flowable MatchFifteenIntegerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmp23;
			// WFE                       
			if ((tmp23 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null)
				return MatchFifteenEmptyArguments(((Compound)tmp23).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only an empty argument list succeeds, so (&amp;integer x) fails here.
		/// </summary>
		public Flowable MatchFifteenEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			if (exp == Compound.nil)
				// THEN ACTION
				return cframe;
			else
				// ELSE ACTION
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same shape as the integer functor matcher, except that the argument list must be a
		/// single element checked by MatchFifteenHashArgument.
		/// </summary>
		public Flowable MatchFifteenDoubleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmp24;
			// WFE                       
			if ((tmp24 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null)
				return MatchFifteenHashArgument(((Compound)tmp24).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Same one-element rule as MatchFifteenTextArgument, but the element is compared with
		/// FifteenHashText.
		/// </summary>
		public Flowable MatchFifteenHashArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			 if ((exp != Compound.nil ? // THEN COND TEST
			exp.cdr == Compound.nil : false) &&
			exp.car.equalp(VbNameMappings.FifteenHashText))
				// THEN ACTION
				return cframe;
			else
				// ELSE ACTION
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Matches the single-value functor and checks its argument list with
		/// MatchFifteenSingleArgument.
		/// </summary>
		public Flowable MatchFifteenSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmp25;
			// WFE                       
			if ((tmp25 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null)
				return MatchFifteenSingleArgument(((Compound)tmp25).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Accepts the same one-element list as MatchFifteenTextArgument and compares it with
		/// FifteenText as well.
		/// </summary>
		public Flowable MatchFifteenSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			 if ((exp != Compound.nil ? // THEN COND TEST
			exp.cdr == Compound.nil : false) &&
			exp.car.equalp(VbNameMappings.FifteenText))
				// THEN ACTION
				return cframe;
			else
				// ELSE ACTION
				return KStream.theEmptyStream;
		}
		
		public Flowable RewriteQBColorFourteen(Environment env, Globals globals)
		{
			// The log callable runs first, and forceAllSolutions drains its stream at once, so its
			// effects happen even though its results are dropped.
			Flowable tmp26 = env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi);
			// The argument lists are built on first use and kept in static fields, so later calls
			// reuse the same Compound objects.
			if (VbNameMappings.PendingCompound94 == null)
				VbNameMappings.PendingCompound94 = new Compound(VbNameMappings.QBColorFourteenText, new Compound(VbNameMappings.ColorLightYellowText, Compound.nil));
			// No frame is supplied, only the cached two-element list and globals.
			tmp26.apply(VbNameMappings.PendingCompound94, null, globals).forceAllSolutions();
			Flowable tmp27 = env.lookupVariable(SymbolCatalog.ColonId);
			if (VbNameMappings.PendingCompound93 == null)
				VbNameMappings.PendingCompound93 = new Compound(VbNameMappings.ColorLightYellowText, Compound.nil);
			// Only this second application's stream is returned, so callers see its solutions and
			// not those of the log call.
			return tmp27.apply(VbNameMappings.PendingCompound93, null, globals);
		}
		
		/// <summary>
		/// Only a SegmentAtom is unpacked; any other Sexp gives no solution.
		/// </summary>
		public Flowable MatchFourteenSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			if (exp is SegmentAtom)
				// RETURN
				return MatchFourteenSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The segment must hold exactly one element: for (x), x is matched; () and (x y) fail.
		/// </summary>
		public Flowable MatchFourteenSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				// THEN ACTION
				return KStream.theEmptyStream;
			else
				// ELSE ACTION
				return MatchFourteenAlternatives(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchFourteenAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// onceEnv keeps the incoming frame, so the deferred alternatives in promise 74 start
			// from the same frame as the integer literal test.
			Frame onceEnv = cframe;
			Flowable satisfy21 = null;
			satisfy21 = MatchFourteenInt(exp, cframe, env, globals);
			// interleave merges the eager literal branch with the deferred branch, so solutions
			// from both can appear in turn rather than one branch being exhausted first.
			return satisfy21.interleave(new GenericPromise(this, 74, new object[]{exp, onceEnv, env, globals}));
		}
		
		/// <summary>
		/// Thin entry point that passes its arguments unchanged to the coerce functor matcher.
		/// </summary>
		public Flowable TryFourteenCoerce(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFourteenCoerceFunctor(exp, cframe, env, globals);
		}
		
		public Flowable TryFourteenDouble(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFourteenDoubleFunctor(exp, cframe, env, globals);
		}
		
		public Flowable TryFourteenSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchFourteenSingleFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A plain equalp comparison with FourteenText; on success the frame comes back unchanged,
		/// because no variable is bound.
		/// </summary>
		public Flowable MatchFourteenText(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameMappings.FourteenText))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Same literal test, against FourteenInt; this is the eager branch of
		/// MatchFourteenAlternatives.
		/// </summary>
		public Flowable MatchFourteenInt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameMappings.FourteenInt))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// When the coerce functor matches, its argument list goes to
		/// EvaluateFourteenCoerceElements.
		/// </summary>
		public Flowable MatchFourteenCoerceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmp28;
			// WFE                       
			if ((tmp28 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null)
				return EvaluateFourteenCoerceElements(((Compound)tmp28).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Mirrors EvaluateFifteenCoerceElements, except that each frame from the first element
		/// goes to internal function 70.
		/// </summary>
		public Flowable EvaluateFourteenCoerceElements(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			if (exp != Compound.nil)
			{
				// COND TEST
				Flowable tmp29 = MatchFourteenIntegerFunctor(exp.car, cframe, env, globals);
				// COND ACTION
				return tmp29.flatmap(new GenericInternalFunction(this, 70, new object[]{exp.cdr, env, globals}));
			}
			else
				// ELSE ACTION
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Exactly one element equal to FourteenText succeeds; an empty or longer list fails.
		/// </summary>
		public Flowable MatchFourteenTextArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			 if ((exp != Compound.nil ? // THEN COND TEST
			exp.cdr == Compound.nil : false) &&
			exp.car.equalp(VbNameMappings.FourteenText))
				// THEN ACTION
				return cframe;
			else
				// ELSE ACTION
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Integer functor check whose arguments must then be empty.
		/// </summary>
		public Flowable MatchFourteenIntegerFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmp30;
			// WFE                       
			if ((tmp30 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpInteger)) != null)
				return MatchFourteenEmptyArguments(((Compound)tmp30).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Only nil succeeds, so any argument after the integer functor rejects the match.
		/// </summary>
		public Flowable MatchFourteenEmptyArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			if (exp == Compound.nil)
				// THEN ACTION
				return cframe;
			else
				// ELSE ACTION
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Double-value functor check whose single argument is checked by
		/// MatchFourteenHashArgument.
		/// </summary>
		public Flowable MatchFourteenDoubleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmp31;
			// WFE                       
			if ((tmp31 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDblValue)) != null)
				return MatchFourteenHashArgument(((Compound)tmp31).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// One element equal to FourteenHashText succeeds; anything else yields the empty stream.
		/// </summary>
		public Flowable MatchFourteenHashArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			 if ((exp != Compound.nil ? // THEN COND TEST
			exp.cdr == Compound.nil : false) &&
			exp.car.equalp(VbNameMappings.FourteenHashText))
				// THEN ACTION
				return cframe;
			else
				// ELSE ACTION
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Single-value functor check whose argument is checked by MatchFourteenSingleArgument.
		/// </summary>
		public Flowable MatchFourteenSingleFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmp32;
			// WFE                       
			if ((tmp32 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpSngValue)) != null)
				return MatchFourteenSingleArgument(((Compound)tmp32).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Compares its single element with FourteenText, the same constant as
		/// MatchFourteenTextArgument.
		/// </summary>
		public Flowable MatchFourteenSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			 if ((exp != Compound.nil ? // THEN COND TEST
			exp.cdr == Compound.nil : false) &&
			exp.car.equalp(VbNameMappings.FourteenText))
				// THEN ACTION
				return cframe;
			else
				// ELSE ACTION
				return KStream.theEmptyStream;
		}
		
		public Flowable RewriteQBColorThirteen(Environment env, Globals globals)
		{
			// Same order as RewriteQBColorFourteen: the log call is forced first and its results
			// are discarded.
			Flowable tmp33 = env.lookupVariable(SymbolCatalog.LogDifferentBehaviorEwi);
			// The pair list is cached in PendingCompound95 and the one-element list in
			// PendingCompound103, both built only while null.
			if (VbNameMappings.PendingCompound95 == null)
				VbNameMappings.PendingCompound95 = new Compound(VbNameMappings.QBColorThirteenText, new Compound(VbNameMappings.ColorMagentaText, Compound.nil));
			tmp33.apply(VbNameMappings.PendingCompound95, null, globals).forceAllSolutions();
			Flowable tmp34 = env.lookupVariable(SymbolCatalog.ColonId);
			if (VbNameMappings.PendingCompound103 == null)
				VbNameMappings.PendingCompound103 = new Compound(VbNameMappings.ColorMagentaText, Compound.nil);
			// Returns the stream of the second callable applied to the cached one-element list.
			return tmp34.apply(VbNameMappings.PendingCompound103, null, globals);
		}
		
		/// <summary>
		/// Unpacks a SegmentAtom; any other Sexp gives no solution.
		/// </summary>
		public Flowable MatchThirteenSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			if (exp is SegmentAtom)
				// RETURN
				return MatchThirteenSegmentValue(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The segment must hold exactly one element; otherwise no solution.
		/// </summary>
		public Flowable MatchThirteenSegmentValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// IF
			if (exp == Compound.nil || exp.cdr != Compound.nil)
				// THEN ACTION
				return KStream.theEmptyStream;
			else
				// ELSE ACTION
				return MatchThirteenAlternatives(exp.car, cframe, env, globals);
		}
		
		public Flowable MatchThirteenAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// Keeps the incoming frame for promise 69, so both branches start from the same frame.
			Frame onceEnv = cframe;
			Flowable satisfy21 = null;
			satisfy21 = MatchThirteenInt(exp, cframe, env, globals);
			return satisfy21.interleave(new GenericPromise(this, 69, new object[]{exp, onceEnv, env, globals}));
		}
		
		/// <summary>
		/// Thin entry point that passes its arguments to MatchThirteenCoerceFunctor.
		/// </summary>
		public Flowable TryThirteenCoerce(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return MatchThirteenCoerceFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Delegates to ProcessSecondFunctor with its arguments unchanged.
		/// </summary>
		public Flowable TryThirteenDouble(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessSecondFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Delegates to ProcessThirdFunctor with its arguments unchanged.
		/// </summary>
		public Flowable TryThirteenSingle(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			return ProcessThirdFunctor(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// A plain equalp comparison with ThirteenText that binds nothing and returns the frame as
		/// is on success.
		/// </summary>
		public Flowable MatchThirteenText(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameMappings.ThirteenText))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// Literal test against ThirteenInt that forms the eager branch of
		/// MatchThirteenAlternatives.
		/// </summary>
		public Flowable MatchThirteenInt(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp(VbNameMappings.ThirteenInt))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		/// <summary>
		/// When the coerce functor matches, its argument list goes to EvaluateListElements, not to
		/// a per-number element evaluator.
		/// </summary>
		public Flowable MatchThirteenCoerceFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Sexp tmp35;
			// WFE                       
			if ((tmp35 = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCoerce)) != null)
				return EvaluateListElements(((Compound)tmp35).cdr, cframe, env, globals);
			else
				return KStream.theEmptyStream;
		}
	}
}
