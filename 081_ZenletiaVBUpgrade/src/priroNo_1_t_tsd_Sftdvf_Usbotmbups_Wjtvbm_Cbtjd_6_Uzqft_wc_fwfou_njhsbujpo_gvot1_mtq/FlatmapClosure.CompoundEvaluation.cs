/*
 * Matches s-expression shapes and evaluates rule steps for the FlatmapClosure closure atom. Each
 * matcher returns the extended Frame as a Flowable on success, or KStream.theEmptyStream on
 * failure, and callers test for that empty stream to choose a branch. The evaluators look up
 * runtime functions in the environment, apply them to argument lists built with crossCons and take
 * the first result with getHead. They then match that result and extend the environment with the
 * matched frame through adjoin before reading bindings back by symbol.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	public partial class FlatmapClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
		/// <summary>
		/// Succeeds only for an OptionalRef form with no arguments, returning cframe unchanged; any
		/// other expression yields the empty stream.
		/// </summary>
		public Flowable EvaluateSexp( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    return MatchFunctorForm( exp ,  cframe ,  env ,  globals );
		}

		/// <summary>
		/// The whole list is passed as both the scan position and the segment start, so the Mod
		/// segment begins empty.
		/// </summary>
		public Flowable EvaluateCompound( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    return EvaluateSegmentLoop( exp ,  exp ,  cframe ,  env ,  globals );
		}

		/// <summary>
		/// Scans suffixes of the list for one of exactly two elements and binds Mod to the elements
		/// skipped so far. For (a b c), (a b c) fails, then the segment grows to (a) and (b c)
		/// binds Type=b and Name=c.
		/// </summary>
		public Flowable EvaluateSegmentLoop( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
		    Frame startFrame = cframe;
		    Flowable head = null;
		    SegmentAtom segment = new SegmentAtom(iseg, exp);
		    // The binding holds the same SegmentAtom object, so the later setEnd calls change what
		    // Mod refers to in this frame.
		    cframe = cframe.addBinding(new Binding(Symbols.Mod, (Flowable)segment));
		    while(exp != Compound.nil) {
		        if((head = BindPairArguments(exp, cframe, env, globals)) != KStream.theEmptyStream) {
		            // On the first match, the result is interleaved with a promise built from the
		            // current suffix and the frame from before Mod was bound.
		            return head.interleave(new GenericPromise(this, 10, exp, iseg, startFrame, env, globals));
		        }
		        exp = exp.cdr;
		        // Extends the segment so that it covers every element skipped so far.
		        segment.setEnd(exp);
		    }
		    // The loop has reached nil, which has length zero, so this final attempt returns the
		    // empty stream.
		    return BindPairArguments(exp, cframe, env, globals);
		}

		public Flowable BindPairArguments( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    // Requires exactly two elements and binds the first to Type and the second to Name;
		    // any other length fails.
		    if(exp.Length()==2) {
		        cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Name, (Flowable)exp.car));
		        return cframe;
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		public Flowable MatchFunctorForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalRef)) != null) {
		        return MatchEndOfList(((Compound)exp).cdr, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;
		}

		public Flowable MatchEndOfList( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    if(exp == Compound.nil) {
		        return cframe;
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Resolves the type name of TheComponentId through the symbol table. A TypeRef form whose
		/// first argument is BindingMarker yields its TypeId; any other result is returned whole
		/// through the Type binding.
		/// </summary>
		public Flowable EvaluateConditional( Environment env,  Globals globals)
		{
		    Sexp typeExp = MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.TheComponentId).crossCons(Compound.nil), (Flowable)null, globals).getHead();
		    Flowable head = null;
		    Frame localFrame = PairFrame.nil;
		    if((head = MatchBindingForm(typeExp, localFrame, env, globals)) != KStream.theEmptyStream) {
		        env = env.adjoin((Frame)head.getHead());
		        return env.lookupVariable(Symbols.TypeId);
		    }
		    // BindExpression accepts any expression, so this branch is taken whenever the TypeRef
		    // match fails.
		    if((head = BindExpression(typeExp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
		        env = env.adjoin((Frame)head.getHead());
		        return env.lookupVariable(Symbols.Type);
		    }
		    throw new OutOfTheLanguageException((Flowable)Literals.ConditionalFailure);
		}

		public Flowable BindExpression( Sexp expr,  Frame cframe,  Environment env,  Globals globals)
		{
		    // Always succeeds by binding the entire expression to Type.
		    cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable)expr));
		    return cframe;
		}

		public Flowable MatchBindingForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.TypeRef)) != null) {
		        return MatchTwoElementBinding(((Compound)exp).cdr, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;
		}

		public Flowable MatchTwoElementBinding( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    // Needs exactly two arguments with the first equal to BindingMarker, and binds the
		    // second argument to TypeId.
		    if(exp.Length() != 2 || !exp.car.equalp((Sexp)Literals.BindingMarker)) {
		        return KStream.theEmptyStream;
		    }
		    exp = exp.cdr;
		    cframe = cframe.addBinding(new Binding(Symbols.TypeId, (Flowable)exp.car));
		    return cframe;
		}

		/// <summary>
		/// The order of the assignments matters, because IndexNameValue is computed from
		/// HandlerParamList before the next line replaces that list with its SegmentRest. Each
		/// setVariable result is forced before the next step.
		/// </summary>
		public Flowable EvaluateRuleBody( Environment env,  Globals globals)
		{
		    env.setVariable(Symbols.IncludeIndexReferenceForControlArray, (Flowable)Globals.TRUE).forceAllSolutions();
		    env.setVariable(Symbols.IndexNameValue, ResolveSolutionFrame(env, globals)).forceAllSolutions();
		    env.setVariable(Symbols.HandlerParamList, env.lookupVariable(Symbols.SegmentRest).apply(env.lookupVariable(Symbols.HandlerParamList).crossCons(Compound.nil), (Flowable)null, globals)).forceAllSolutions();
		    // Returns FALSE when the length of EventParamList does not exceed SegmentLengthLimit.
		    // It returns TRUE when that length does not exceed the length of HandlerParamList.
		    // Otherwise it returns the result of replacing EventParamList with its SegmentRest.
		    return env.lookupVariable(Symbols.GreaterThan).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.EventParamList).crossCons(Compound.nil), (Flowable)null, globals).crossCons(((Sexp)Literals.SegmentLengthLimit).crossCons(Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE
		        ? Globals.FALSE
		        : env.lookupVariable(Symbols.GreaterThan).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.EventParamList).crossCons(Compound.nil), (Flowable)null, globals).crossCons(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.HandlerParamList).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil)), (Flowable)null, globals).getHead() == Globals.FALSE
		            ? Globals.TRUE
		            : env.setVariable(Symbols.EventParamList, env.lookupVariable(Symbols.SegmentRest).apply(env.lookupVariable(Symbols.EventParamList).crossCons(Compound.nil), (Flowable)null, globals));
		}

		/// <summary>
		/// Takes the first element of HandlerParamList and, if it is an ArgRef form whose arguments
		/// match, resolves a name from the resulting frame; otherwise it returns NoSolution.
		/// </summary>
		public Flowable ResolveSolutionFrame( Environment env,  Globals globals)
		{
		    Sexp firstExp = env.lookupVariable(Symbols.SegmentFirst).apply(env.lookupVariable(Symbols.HandlerParamList).crossCons(Compound.nil), (Flowable)null, globals).getHead();
		    Flowable head = null;
		    Frame localFrame = PairFrame.nil;
		    if((head = MatchSequenceBody(firstExp, localFrame, env, globals)) != KStream.theEmptyStream) {
		        env = env.adjoin((Frame)head.getHead());
		        return ResolveBinding(env, globals);
		    }
		    return Literals.NoSolution;
		}

		/// <summary>
		/// Applies IdRef and then ToResult to Name. An Id form with a single argument yields that
		/// argument, and any other result falls back to Name itself.
		/// </summary>
		public Flowable ResolveBinding( Environment env,  Globals globals)
		{
		    Sexp resultExp = env.lookupVariable(Symbols.ToResult).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.Name).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).getHead();
		    Flowable head = null;
		    Frame localFrame = PairFrame.nil;
		    if((head = MatchSingleBinding(resultExp, localFrame, env, globals)) != KStream.theEmptyStream) {
		        env = env.adjoin((Frame)head.getHead());
		        return env.lookupVariable(Symbols.IdName);
		    }
		    head = PairFrame.nil;
		    env = env.adjoin((Frame)head.getHead());
		    return env.lookupVariable(Symbols.Name);
		}

		public Flowable MatchSingleBinding( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)) != null) {
		        return BindSingleValue(((Compound)exp).cdr, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;
		}

		public Flowable BindSingleValue( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    // Rejects an empty argument list as well as any list with more than one element.
		    if(exp != Compound.nil && exp.cdr == Compound.nil) {
		        cframe = cframe.addBinding(new Binding(Symbols.IdName, (Flowable)exp.car));
		        return cframe;
		    }
		    return KStream.theEmptyStream;
		}

		public Flowable MatchSequenceBody( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.ArgRef)) != null) {
		        return EvaluateSequence(((Compound)exp).cdr, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;
		}

		public Flowable EvaluateSequence( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    return EvaluateSequenceSteps(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Steps over leading elements that are no-argument OptionalRef forms. From the first
		/// element that is not one, the rest must split into a segment and two trailing items. For
		/// (OptionalRef) T N, the first element passes, and then (T N) binds Type=T and Name=N with
		/// an empty Mod.
		/// </summary>
		public Flowable EvaluateSequenceSteps( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
		    Flowable head = null;
		    Frame localFrame = cframe;
		    while(exp != Compound.nil) {
		        if((head = EvaluateStep(exp.car, localFrame, env, globals)) == KStream.theEmptyStream) {
		            // The remaining list starts at the failing element, which is included in the
		            // interleave scan.
		            return EvaluateInterleaved(exp, cframe, env, globals);
		        }
		        exp = exp.cdr;
		        if(head.isSingletonStream()) {
		            localFrame = (Frame)head.getHead();
		        } else {
		            // When a step yields several frames, each one is continued over the rest of
		            // the list through flatmap rather than this loop.
		            return head.flatmap(new GenericInternalFunction(this, 9, exp, iseg, env, globals));
		        }
		    }
		    // Reached when every element matched as OptionalRef, so the scan starts at nil and
		    // fails.
		    return EvaluateInterleaved(exp, cframe, env, globals);
		}

		public Flowable EvaluateStep( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    return MatchInterleaveForm(exp, cframe, env, globals);
		}

		public Flowable EvaluateInterleaved( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    return EvaluateSegmentInterleave(exp, exp, cframe, env, globals);
		}

		/// <summary>
		/// Uses the same suffix scan as EvaluateSegmentLoop, with its own promise for the later
		/// splits.
		/// </summary>
		public Flowable EvaluateSegmentInterleave( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals)
		{
		    Frame startFrame = cframe;
		    Flowable head = null;
		    SegmentAtom segment = new SegmentAtom(iseg, exp);
		    cframe = cframe.addBinding(new Binding(Symbols.Mod, (Flowable)segment));
		    while(exp != Compound.nil) {
		        if((head = BindTwoItems(exp, cframe, env, globals)) != KStream.theEmptyStream) {
		            return head.interleave(new GenericPromise(this, 8, exp, iseg, startFrame, env, globals));
		        }
		        exp = exp.cdr;
		        segment.setEnd(exp);
		    }
		    return BindTwoItems(exp, cframe, env, globals);
		}

		public Flowable BindTwoItems( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    if(exp.Length()==2) {
		        cframe = cframe.addBinding(new Binding(Symbols.Type, (Flowable)exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Name, (Flowable)exp.car));
		        return cframe;
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		public Flowable MatchInterleaveForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.OptionalRef)) != null) {
		        return MatchEndOfInterleave(((Compound)exp).cdr, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;
		}

		public Flowable MatchEndOfInterleave( Compound exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    if(exp == Compound.nil) {
		        return cframe;
		    } else {
		        return KStream.theEmptyStream;
		    }
		}

		/// <summary>
		/// Resolves the type name of IdRef applied to SubName. A FunTypeRef form accepted by
		/// MatchGoalArguments yields Params from the extended environment.
		/// </summary>
		public Flowable EvaluateGoalSearch( Environment env,  Globals globals)
		{
		    Sexp goalExp = MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.SubName).crossCons(Compound.nil), (Flowable)null, globals).crossCons(Compound.nil), (Flowable)null, globals).getHead();
		    Flowable head = null;
		    Frame localFrame = PairFrame.nil;
		    if((head = MatchGoalForm(goalExp, localFrame, env, globals)) != KStream.theEmptyStream) {
		        env = env.adjoin((Frame)head.getHead());
		        return env.lookupVariable(Symbols.Params);
		    }
		    head = PairFrame.nil;
		    env = env.adjoin((Frame)head.getHead());
		    // Fallback when the FunTypeRef match fails: Segment is applied to an empty argument
		    // list.
		    return env.lookupVariable(Symbols.Segment).apply(Compound.nil, (Flowable)null, globals);
		}

		public Flowable MatchGoalForm( Sexp exp,  Frame cframe,  Environment env,  Globals globals)
		{
		    if((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunTypeRef)) != null) {
		        return MatchGoalArguments(((Compound)exp).cdr, cframe, env, globals);
		    }
		    return KStream.theEmptyStream;
		}
	}
}
