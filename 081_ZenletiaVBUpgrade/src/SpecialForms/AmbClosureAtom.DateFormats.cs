/*
 * Matches s-expressions against fixed patterns. Each Match method takes an expression and a frame
 * and returns the frame as a successful result, or KStream.theEmptyStream on failure. Alternatives
 * are joined with interleave, and the second branch is wrapped in a GenericPromise. Steps that run
 * in sequence are chained with flatmap to a GenericInternalFunction, which is picked by an integer
 * index on this object and carries the values it captured. Three groups share this style:
 * date-format forms (short, long and general), whose Produce methods flatmap a cached format
 * string; `&Call`/`&ParamList` forms, where P is bound to the parameter; and an optional default.
 */
namespace Zenletia.VBUpgrade.SpecialForms
{
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class AmbClosureAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// The frame is adjoined to env before the cached DateFormatD string is flatmapped into
		/// continuation 38. This lets that continuation see the bindings made during matching. The
		/// continuation captures the original cframe as well as the extended env.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProduceShortDateFormat(Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
		{
			env = env.adjoin(cframe); return ((StringAtom)CachedLists.DateFormatD).flatmap((InternalFunction)new GenericInternalFunction(this, 38, new object[]{cframe, env, globals}));
		}
		
		/// <summary>
		/// Adds a Result binding holding exp to the frame. The new frame is then returned as the
		/// single successful match.
		/// </summary>
		public Flowable BindShortDateResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Result, (Flowable) exp));
			
			return cframe;
		}
		
		/// <summary>
		/// The first alternative tests for the literal Value2. The other alternative is not
		/// computed here: it is built through promise index 37 from the same exp and frame, then
		/// interleaved with the first.
		/// </summary>
		public Flowable MatchShortDateArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			
			Flowable f = null;
			f = MatchValue2(exp, cframe, env, globals);
			return f.interleave((Forzable)new GenericPromise(this, 37, new object[]{exp, _cframe, env, globals}));
		}
		
		public Flowable MatchShortDateAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return MatchShortDateId(exp, cframe, env, globals); }
		
		public Flowable MatchValue2(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// No binding is added here, so a match returns the incoming frame unchanged.
			if (!exp.equalp((Sexp) CachedLists.Value2))
				return KStream.theEmptyStream;
			
			return cframe;
		}
		
		/// <summary>
		/// exp must be a compound whose functor is AmpId. Only the arguments after the functor,
		/// taken as cdr, are checked further.
		/// </summary>
		public Flowable MatchShortDateId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{ return MatchVbShortDateArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchVbShortDateArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a one-element list equal to VbShortDate. For (VbShortDate) the
			// result is cframe. Both () and (VbShortDate x) give the empty stream.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedLists.VbShortDate)))
			{ return cframe; }
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Each frame produced by MatchLongDateArgument goes to continuation 36, which captures the
		/// original exp.
		/// </summary>
		public Flowable MatchLongDate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable f = null;
			f = MatchLongDateArgument(exp, cframe, env, globals);
			return f.flatmap((InternalFunction)new GenericInternalFunction(this, 36, new object[]{exp, env, globals}));
		}
		
		/// <summary>
		/// exp is ignored, so only the frame that arrives from the previous step reaches
		/// ProduceLongDateFormat.
		/// </summary>
		public Flowable ContinueLongDate(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return ProduceLongDateFormat(cframe, env, globals); }
		
		/// <summary>
		/// Works like ProduceShortDateFormat, but uses LongDateFormat and continuation 35.
		/// </summary>
		public Flowable ProduceLongDateFormat(Frame cframe, Environment env, Globals globals)
		{
			env = env.adjoin(cframe); return ((StringAtom)CachedLists.LongDateFormat).flatmap((InternalFunction)new GenericInternalFunction(this, 35, new object[]{cframe, env, globals}));
		}
		
		public Flowable BindLongDateResult(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			cframe = cframe.addBinding(new Binding(SymbolCatalog.Result, (Flowable) exp));
			
			return cframe;
		}
		
		/// <summary>
		/// The literal Value1 is tried first. The alternative under promise index 34 is interleaved
		/// with it.
		/// </summary>
		public Flowable MatchLongDateArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			
			Flowable f = null;
			f = MatchValue1(exp, cframe, env, globals);
			return f.interleave((Forzable)new GenericPromise(this, 34, new object[]{exp, _cframe, env, globals}));
		}
		
		public Flowable MatchLongDateAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return MatchLongDateId(exp, cframe, env, globals); }
		
		public Flowable MatchValue1(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) CachedLists.Value1))
				return KStream.theEmptyStream;
			
			return cframe;
		}
		
		/// <summary>
		/// Works like MatchShortDateId, but hands the arguments to MatchVbLongDateArgs.
		/// </summary>
		public Flowable MatchLongDateId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{ return MatchVbLongDateArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchVbLongDateArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only when the argument list has exactly one element and it equals
			// VbLongDate.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedLists.VbLongDate)))
			{ return cframe; }
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// A `&amp;ParamList` head is tried first, through MatchParamListHead. The alternative
		/// under promise index 33 is interleaved with it.
		/// </summary>
		public Flowable MatchParamListOrCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			
			Flowable f = null;
			f = MatchParamListHead(exp, cframe, env, globals);
			return f.interleave((Forzable)new GenericPromise(this, 33, new object[]{exp, _cframe, env, globals}));
		}
		
		public Flowable MatchCallAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return MatchCall(exp, cframe, env, globals); }
		
		public Flowable MatchCall(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpCall)) != null)
			{ return MatchCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The first argument is skipped, and the second must be a `&amp;ParamList` form. Every
		/// frame from that match continues through continuation 32 with the arguments left after
		/// it. For (a b c), a is skipped, b is matched and (c) is handed on. Fewer than two
		/// arguments yields the empty stream.
		/// </summary>
		public Flowable MatchCallArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{ exp = exp.cdr; }
			else
			{ return KStream.theEmptyStream; }
			
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{ return MatchParamList(exp.car, cframe, env, globals).flatmap((InternalFunction)new GenericInternalFunction(this, 32, new object[]{exp.cdr, env, globals})); }
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The start of the segment, iseg, begins as the whole list. This lets later steps tell
		/// where the segment started.
		/// </summary>
		public Flowable MatchSegmentFromStart(Compound exp, Frame cframe, Environment env, Globals globals)
		{ return MatchSegment(exp, exp, cframe, env, globals); }
		
		/// <summary>
		/// Walks the list one element at a time and threads the current frame through _cframe. If
		/// an element yields several frames, the loop stops and the remaining list goes to
		/// continuation 31 for each frame.
		/// </summary>
		public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			
			Flowable f;
			while (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{
				// MatchAnyElement always returns the frame, so this test does not fail while it
				// stays as written.
				if ((f = MatchAnyElement(exp.car, _cframe, env, globals)) != KStream.theEmptyStream)
				{
					exp = exp.cdr;
					
					// A single result is taken directly as the next frame, which keeps the common
					// case iterative rather than nested flatmaps.
					if (f.isSingletonStream())
					{ _cframe = (Frame) f.getHead(); }
					else
					{ return f.flatmap((InternalFunction)new GenericInternalFunction(this, 31, new object[]{exp, iseg, env, globals})); }
				}
				else
				{ return MatchEndOfList(exp, cframe, env, globals); }
			}
			
			return MatchEndOfList(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// Accepts any element without binding anything.
		/// </summary>
		public Flowable MatchAnyElement(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return cframe; }
		
		/// <summary>
		/// Succeeds only when nothing is left of the list.
		/// </summary>
		public Flowable MatchEndOfList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{ return cframe; }
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchParamList(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{ return BindParameter(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The parameter list must not be empty. Its first element is bound to P, and the rest is
		/// checked for an optional default.
		/// </summary>
		public Flowable BindParameter(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
			{ cframe = cframe.addBinding(new Binding(SymbolCatalog.P, (Flowable) exp.car));
				exp = exp.cdr; }
			else
			{ return KStream.theEmptyStream; }
			
			return MatchOptionalDefault(exp, cframe, env, globals);
		}
		
		/// <summary>
		/// With nothing after the parameter, the frame succeeds as is. When one element follows, it
		/// is matched as a default and continued through index 30.
		/// </summary>
		public Flowable MatchOptionalDefault(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			Flowable f;
			if (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil == exp)
			{ return MatchEmptyRest(exp, cframe, env, globals); }
			// Here exp is non-nil, so the interleaved MatchEmptyRest branch yields the empty
			// stream. Only the default branch can produce frames.
			if ((f = MatchDefault(exp.car, cframe, env, globals)) != KStream.theEmptyStream)
			{ return f.flatmap((InternalFunction)new GenericInternalFunction(this, 30, new object[]{exp, env, globals})).interleave((Forzable) MatchEmptyRest(exp, cframe, env, globals)); }
			
			// A trailing element that is not a valid default makes the whole parameter list fail.
			return MatchEmptyRest(exp, cframe, env, globals);
		}
		
		public Flowable MatchDefault(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return MatchDefaultAlternatives(exp, cframe, env, globals); }
		
		public Flowable MatchEmptyRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{ return cframe; }
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// The literal Value0 is tried first. The alternative under promise index 29 is interleaved
		/// with it.
		/// </summary>
		public Flowable MatchDefaultAlternatives(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			Frame _cframe = cframe;
			
			Flowable f = null;
			f = MatchValue0(exp, cframe, env, globals);
			return f.interleave((Forzable)new GenericPromise(this, 29, new object[]{exp, _cframe, env, globals}));
		}
		
		public Flowable MatchDefaultValueAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return MatchDefaultValueForm(exp, cframe, env, globals); }
		
		public Flowable MatchGeneralDateAlternative(Sexp exp, Frame cframe, Environment env, Globals globals)
		{ return MatchGeneralDateId(exp, cframe, env, globals); }
		
		public Flowable MatchValue0(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if (!exp.equalp((Sexp) CachedLists.Value0))
				return KStream.theEmptyStream;
			
			return cframe;
		}
		
		/// <summary>
		/// Accepts only an `&amp;DefaultValue` form with no arguments after its functor.
		/// </summary>
		public Flowable MatchDefaultValueForm(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpDefaultValue)) != null)
			{ return MatchEmptyDefaultValue(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchEmptyDefaultValue(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
			{ return cframe; }
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Works like MatchShortDateId, but checks VbGeneralDate through MatchVbGeneralDateArgs.
		/// </summary>
		public Flowable MatchGeneralDateId(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpId)) != null)
			{ return MatchVbGeneralDateArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchVbGeneralDateArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Succeeds only for a one-element list equal to VbGeneralDate.
			if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(CachedLists.VbGeneralDate)))
			{ return cframe; }
			
			return KStream.theEmptyStream;
		}
		
		/// <summary>
		/// Uses the same `&amp;ParamList` functor check as MatchParamList. The arguments go to
		/// BindNextArgument instead of BindParameter.
		/// </summary>
		public Flowable MatchParamListHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.AmpParamList)) != null)
			{ return BindNextArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals); }
			
			return KStream.theEmptyStream;
		}
	}
}
