/*
 * Matches parsed attribute data against fixed patterns and returns result streams: each matcher
 * gives the empty stream on failure, or a frame with added bindings on success. Category matchers
 * accept a single atom by equality. Editor and category resolution reads the procedure-data
 * variable and matches it as a one- or two-element segment. It then adjoins the resulting frame to
 * the environment and copies the bound values into the output variables. The two search methods
 * walk a list for the first element that matches, binding the prefix before it, and hand further
 * work to numbered promises and internal functions built on this evaluator.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq
{
	using Zenletia.Kablok.Runtime.matcher;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.evaluator.environments;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Zenletia.Kablok.Runtime.exceptions;
	using Zenletia.Kablok.Runtime.utils;
	
	public partial class ClosureEvaluator : ClosureAtom
	{
		/// <summary>
		/// Each category matcher returns the incoming frame unchanged, with no new bindings, when
		/// exp equals its atom, and the empty stream otherwise.
		/// </summary>
		public Flowable MatchMiscCategory(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(VbUpgradeAtoms.MiscCategory))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchListCategory(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(VbUpgradeAtoms.ListCategory))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchDdeCategory(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(VbUpgradeAtoms.DdeCategory))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchDataCategory(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp(VbUpgradeAtoms.DataCategory))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchBehaviorCategory(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!expr.equalp(VbUpgradeAtoms.BehaviorCategory))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchCategoryKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// The appearance category is tried first, and its result is interleaved with a
			// deferred promise (code 12) over the same arguments.
			return MatchAppearanceCategory(exp, cframe, env, globals).interleave(new GenericPromise(this, 12, new object[] {exp, cframe, env, globals}));
		}
		
		public Flowable MatchFontCategory(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(VbUpgradeAtoms.FontCategory))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable MatchAppearanceCategory(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(!exp.equalp(VbUpgradeAtoms.AppearanceCategory))
				return KStream.theEmptyStream;
			return cframe;
		}
		
		public Flowable ResolveEditorAndCategory(Environment env, Globals globals)
		{
			// Only the first element of the variable's stream is matched.
			Sexp procdata = env.lookupVariable(MigrationSymbols.SProcdata).getHead();
			Flowable d;
			// The two-element and one-element matchers accept different lengths, so at most one
			// branch succeeds. The first solution's frame is adjoined so that lookups see the
			// matched values. Example: segment (e c) sets SEditor=e and SCategory=c; (e) sets only
			// SEditor; anything else returns Compound.nil.
			if((d = MatchEditorAndCategorySegment(procdata, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)d.getHead());
				return AssignEditorAndCategory(env, globals);
			}
			if((d = MatchEditorSegment(procdata, PairFrame.nil, env, globals)) != KStream.theEmptyStream)
			{
				env = env.adjoin((Frame)d.getHead());
				return env.setVariable(MigrationSymbols.SEditor, env.lookupVariable(MigrationSymbols.Editor));
			}
			return Compound.nil;
		}
		
		public Flowable MatchEditorSegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			// A non-segment is rejected before its list is read.
			if(!(expr is SegmentAtom))
				return KStream.theEmptyStream;
			Flowable d = MatchEditor(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
			if(d == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return (Frame)d;
		}
		
		public Flowable MatchEditor(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Accepts exactly one element: an empty list, or one with a second element, fails.
			if(exp == Compound.nil || exp.cdr != Compound.nil)
				return KStream.theEmptyStream;
			return cframe.addBinding(new Binding(MigrationSymbols.Editor, exp.car));
		}
		
		public Flowable AssignEditorAndCategory(Environment env, Globals globals)
		{
			// The first assignment's stream is forced at once, because only the second
			// assignment's stream is returned to the caller.
			env.setVariable(MigrationSymbols.SEditor, env.lookupVariable(MigrationSymbols.Editor)).forceAllSolutions();
			return env.setVariable(MigrationSymbols.SCategory, env.lookupVariable(MigrationSymbols.Category));
		}
		
		public Flowable MatchEditorAndCategorySegment(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
			if(!(expr is SegmentAtom))
				return KStream.theEmptyStream;
			Flowable d = MatchEditorAndCategory(((SegmentAtom)expr).segmentValue(), cframe, env, globals);
			if(d == KStream.theEmptyStream)
				return KStream.theEmptyStream;
			return (Frame)d;
		}
		
		public Flowable MatchEditorAndCategory(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Needs exactly two elements: the car becomes Editor and the second element becomes
			// Category.
			if(exp.Length() != 2)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Editor, exp.car));
			return cframe.addBinding(new Binding(MigrationSymbols.Category, exp.cdr.car));
		}
		
		public Flowable MatchProcDataAttributeSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchProcDataAttributeList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchProcDataAttributeList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// The same list is both the scan position and the start of the prefix segment.
			return SearchProcDataAttribute(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// <description>Incremental: computes the part of the destructuring pattern to be
		/// tested at this stage.
		/// </description>
		/// </summary>
		public Flowable SearchProcDataAttribute(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// The frame without the S1 binding is kept for the deferred continuation.
			Frame start = cframe;
			// This one segment object is bound to S1 and then moved by setEnd, so S1 always spans
			// from iseg up to the current position. Example: scanning (a b X c) where only X
			// matches, S1 is empty at a, (a) at b and (a b) when X is tried.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, segment));
			while(exp != Compound.nil)
			{
				Flowable d;
				// At the first position that yields a match, that stream is interleaved with a
				// promise (code 11) holding the current position, the segment start and the
				// original frame.
				if((d = MatchProcDataAttributeAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return d.interleave(new GenericPromise(this, 11, new object[] {exp, iseg, start, env, globals}));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			// Reached only once the list is exhausted; exp is nil here, so this returns the empty
			// stream.
			return MatchProcDataAttributeAt(exp, cframe, env, globals);
		}
		
		public Flowable MatchProcDataAttributeAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			// Each frame from matching the head element is passed, together with the remaining
			// tail, to internal function 10.
			return MatchProcDataAttribute(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 10, new object[] {exp.cdr, env, globals}));
		}
		
		public Flowable MatchProcDataAttributeRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindProcDataAttributeRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindProcDataAttributeRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 is bound to the tail from exp to the end of the list.
			return cframe.addBinding(new Binding(MigrationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchProcDataAttribute(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			// A null from the functor check rejects the element; otherwise the arguments are the
			// cdr after the functor.
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpVbAttribute)) == null)
				return KStream.theEmptyStream;
			return MatchProcDataAttributeArguments(((Compound)exp).cdr, cframe, env, globals);
		}
		
		public Flowable MatchProcDataAttributeArguments(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			// Expects at least three arguments: an id, the procedure-data attribute name atom and
			// its value. Example: (i N p x y) binds Id=i, Procdata=p and DefaultWord=(x y); (i N)
			// fails.
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Id, exp.car));
			exp = exp.cdr;
			if(exp == Compound.nil || !exp.car.equalp(VbUpgradeAtoms.ProcDataAttributeName))
				return KStream.theEmptyStream;
			exp = exp.cdr;
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			cframe = cframe.addBinding(new Binding(MigrationSymbols.Procdata, exp.car));
			exp = exp.cdr;
			return BindDefaultWord(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindDefaultWord(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// DefaultWord takes every remaining argument and may be an empty segment.
			return cframe.addBinding(new Binding(MigrationSymbols.DefaultWord, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable EvaluateOrCondition(Sexp arg, Environment env, Globals globals)
		{
			// A symbolic argument cannot be decided, so it throws. Any non-FALSE constant is
			// returned as is. Only FALSE leads to the attribute check, whose TRUE or FALSE result
			// goes to internal function 8.
			if(arg.symbolicP())
				throw new UnknownErrorException("Condition not reducible to constant");
			if(arg != Globals.FALSE)
				return arg;
			return HasMatchingAttribute(env, globals).flatmap(new GenericInternalFunction(this, 8, new object[] {env, globals}));
		}
		
		public Flowable HasMatchingAttribute(Environment env, Globals globals)
		{
			// Matching starts from an empty frame, and only whether the stream is empty is tested;
			// the bindings are discarded.
			Sexp attrs = env.lookupVariable(MigrationSymbols.Attrs).getHead();
			if(MatchAttrsSegment(attrs, PairFrame.nil, env, globals) != KStream.theEmptyStream)
				return Globals.TRUE;
			return Globals.FALSE;
		}
		
		public Flowable MatchAttrsSegment(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp is SegmentAtom)
				return MatchAttrsList(((SegmentAtom)exp).segmentValue(), cframe, env, globals);
			return KStream.theEmptyStream;
		}
		
		public Flowable MatchAttrsList(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return SearchAttrs(exp, exp, cframe, env, globals);
		}
		
		/// <summary>
		/// <description>Incremental: computes the part of the destructuring pattern to be
		/// tested at this stage.
		/// </description>
		/// </summary>
		public Flowable SearchAttrs(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			Frame start = cframe;
			// Same prefix-tracking segment as in the procedure-data search: S1 grows from iseg as
			// exp advances.
			SegmentAtom segment = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(MigrationSymbols.S1, segment));
			while(exp != Compound.nil)
			{
				Flowable d;
				if((d = MatchAttrsAt(exp, cframe, env, globals)) != KStream.theEmptyStream)
					return d.interleave(new GenericPromise(this, 7, new object[] {exp, iseg, start, env, globals}));
				exp = exp.cdr;
				segment.setEnd(exp);
			}
			return MatchAttrsAt(exp, cframe, env, globals);
		}
		
		public Flowable MatchAttrsAt(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			if(exp == Compound.nil)
				return KStream.theEmptyStream;
			// Frames from matching the head element go, with the remaining tail, to internal
			// function 6.
			return MatchVbAttribute(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new object[] {exp.cdr, env, globals}));
		}
		
		public Flowable MatchAttrsRest(Compound exp, Frame cframe, Environment env, Globals globals)
		{
			return BindAttrsRest(exp, exp, cframe, env, globals);
		}
		
		public Flowable BindAttrsRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
		{
			// S2 is bound to the rest of the list from exp onward.
			return cframe.addBinding(new Binding(MigrationSymbols.S2, new SegmentAtom(exp, Compound.nil)));
		}
		
		public Flowable MatchVbAttribute(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
			if((exp = WfeHelper.wfeFunctorCheckExpression(exp, MigrationSymbols.AmpVbAttribute)) == null)
				return KStream.theEmptyStream;
			// The arguments after the functor are evaluated through EvaluateExpressionList with
			// the current frame.
			return EvaluateExpressionList(((Compound)exp).cdr, cframe, env, globals);
		}
	}
}
