/*
 * Rewrites VbSubDecl forms into new VbSubDecl forms by backtracking pattern matches over streams
 * of frames. One closure class serves several behaviours, and the closureid given at construction
 * picks which one apply runs. Closure 3 matches a sub whose name string splits at its last
 * underscore into CompName and EventName. InitializeRules then builds a public void sub named from
 * CompName plus ClickUnderscoreName, with sender and event-args parameters and a handles list that
 * may be recomputed from control-array indexes. Closure 0 captures transformation functions and
 * returns closure 1; closure 1 applies them to a body, and closure 2 redirects each result to call
 * FirstSubName. Matching steps that yield several frames resume later through call, keyed by a
 * label, with their captured values in a state array.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot2_mtq
{
  /// <summary>
  /// Each instance holds the environment passed to the base ClosureAtom and a closureid. apply
  /// dispatches on closureid, and call dispatches on continuation labels, so one class acts as
  /// closures 0 to 4 and as their continuations.
  /// </summary>
  [System.Serializable]
  public class RuleClosure5 : ClosureAtom
  {


    #region id EvaluateForm

    /// <summary>
    /// Accepts exactly one argument. An empty argument list, or a list of two or more, yields the
    /// empty stream, and apply then falls back to its no-match handling. The single argument is
    /// matched starting from an empty frame.
    /// </summary>
    public Flowable EvaluateForm( Compound exp, Environment env, Globals globals )
    {
        Frame aux_frame = PairFrame.nil;
        if ( exp != Compound.nil && exp.cdr == Compound.nil )
        {
            return EvaluateExpression( exp.car, aux_frame, env, globals );
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    #endregion


    #region id EvaluateExpression

    /// <summary>
    /// WfeHelper checks that exp is a form headed by VbSubDeclSymbol and returns that form, or null
    /// for anything else. The fields after the functor go to BindThreeArguments, and null gives the
    /// empty stream.
    /// </summary>
    public Flowable EvaluateExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
    {
        if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, Symbols.VbSubDeclSymbol ) ) != null )
        {
            return BindThreeArguments( ((Compound)exp).cdr, cframe, env, globals );
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    #endregion


    #region id BindThreeArguments

    /// <summary>
    /// Binds the first two fields to Modifiers and TypeName, then treats the third field as the
    /// sub's name string. Running out of fields before the third fails. The name match can yield
    /// several frames, so each frame continues through label 4 of call into BindFourArguments with
    /// the fields after the name.
    /// </summary>
    public Flowable BindThreeArguments( Compound exp, Frame cframe, Environment env, Globals globals )
    {
        if ( exp != Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.Modifiers , exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if ( exp != Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.TypeName , exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if ( exp != Compound.nil )
        {
            Flowable aux_args = EvaluateOperand( exp.car, cframe, env, globals );
            RuleClosure5 aux_closure = this;
            // Label 4 resumes with state holding the remaining fields, env and globals, and with
            // each frame from the name match as arg.
            return aux_args.flatmap( new GenericInternalFunction( aux_closure , 4 , exp.cdr, env, globals) );
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    #endregion


    #region id BindFourArguments

    /// <summary>
    /// Requires exactly four remaining fields, bound in order to Args, Imps, Body and HandlesName,
    /// so a full match needs seven fields after the functor. Three or five remaining fields fail.
    /// The extended frame is returned directly as the result.
    /// </summary>
    public Flowable BindFourArguments( Compound exp, Frame cframe, Environment env, Globals globals )
    {
        if ( exp.Length() == 4 )
        {
            cframe = cframe.addBinding(new Binding( Symbols.Args , exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding( Symbols.Imps , exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding( Symbols.Body , exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding( Symbols.HandlesName , exp.car));
            exp = exp.cdr;
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    #endregion


    #region id EvaluateOperand

    /// <summary>
    /// Matches the name string first, then feeds each resulting frame through label 3, which binds
    /// the whole string atom as well. The result keeps both the split parts and the unsplit name.
    /// </summary>
    public Flowable EvaluateOperand( Sexp exp, Frame cframe, Environment env, Globals globals )
    {
        Flowable result = null;
        result = EvaluateStringAtom( exp, cframe, env, globals );
        var aux_args = result;
        RuleClosure5 aux_closure = this;
        return aux_args.flatmap( new GenericInternalFunction( aux_closure , 3 , exp, env, globals) );
    }

    #endregion


    #region id BindSingleValue

    /// <summary>
    /// Binds the entire unsplit name atom to MethodName; this step cannot fail.
    /// </summary>
    public Flowable BindSingleValue( Sexp exp, Frame cframe, Environment env, Globals globals )
    {
        cframe = cframe.addBinding(new Binding( Symbols.MethodName , exp));
        return cframe;
    }

    #endregion


    #region id EvaluateStringAtom

    /// <summary>
    /// Only a StringAtom can match. Its characters become a list of char atoms so the segment
    /// matchers can walk them one at a time.
    /// </summary>
    public Flowable EvaluateStringAtom( Sexp exp, Frame cframe, Environment env, Globals globals )
    {
        if ( exp is StringAtom )
        {
            return EvaluateCharList( ((StringAtom)exp).toCharList(), cframe, env, globals );
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }
    #endregion


    #region id EvaluateCharList

    /// <summary>
    /// Starts the component-name scan at the first character. Passing the list head as both iseg
    /// and exp makes the CompName segment start out empty.
    /// </summary>
    public Flowable EvaluateCharList( Compound exp, Frame cframe, Environment env, Globals globals )
    {
        return EvaluateSequence( exp, exp, cframe, env, globals );
    }

    #endregion


    #region id EvaluateSequence

    /// <summary>
    /// Binds CompName to a segment from iseg up to exp and grows it by one character per loop pass.
    /// At each position it tries whether the rest begins with an underscore followed by a valid
    /// event name. The segment object stays in the frame and is mutated by setEnd, so the binding
    /// always shows the current end. When a split succeeds, its frames are interleaved with a label
    /// 2 promise that resumes the scan one character later, so every underscore position gets
    /// tried. For "a_b_Click", the split after "a" fails because "b_Click" still contains an
    /// underscore. The split after "a_b" succeeds with CompName "a_b" and EventName "Click".
    /// </summary>
    public Flowable EvaluateSequence( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
    {
        // The frame from before CompName was bound is kept so that a resumed scan binds CompName
        // afresh instead of stacking a second binding.
        Frame old_cframe = cframe;
        Flowable result = null;
        SegmentAtom seg_avar = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding( Symbols.CompName , seg_avar));
        while ( exp != Compound.nil )
        {
            // A non-empty result means the character at exp is an underscore and everything after
            // it matched as EventName.
            if ( ( result = EvaluateTail( exp, cframe, env, globals ) ) != KStream.theEmptyStream )
            {
                Flowable aux_args = result;
                RuleClosure5 aux_closure = this;
                // State for label 2 is the current position, the segment start, the saved frame,
                // env and globals, in that order.
                return aux_args.interleave(new GenericPromise( aux_closure , 2 , exp, iseg, old_cframe, env, globals) );
            }
            exp = exp.cdr;
            seg_avar.setEnd( exp );
        }
        // After the loop exp is nil, so EvaluateTail fails. A name with no usable underscore
        // therefore yields the empty stream.
        return EvaluateTail( exp, cframe, env, globals );
    }

    #endregion


    #region id EvaluateTail

    /// <summary>
    /// Succeeds only when the next character is an underscore. That underscore is dropped and
    /// belongs to neither CompName nor EventName, and an empty remainder fails.
    /// </summary>
    public Flowable EvaluateTail( Compound exp, Frame cframe, Environment env, Globals globals )
    {
        if ( exp != Compound.nil && exp.car.equalp(CachedConstants.CharAtomUnderscore) )
        {
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        return EvaluateBodySequence( exp, exp, cframe, env, globals );
    }

    #endregion


    #region id EvaluateBodySequence

    /// <summary>
    /// Binds EventName to a growing segment that starts just after the underscore and must reach
    /// the end of the list without meeting another underscore. Each character is checked against
    /// old_cframe. A one-element result simply advances old_cframe, while a multi-frame result
    /// continues through label 1 from the next position. For "Click", all five characters pass and
    /// EventName covers them all. A trailing underscore leaves an empty remainder, which succeeds
    /// with an empty EventName.
    /// </summary>
    public Flowable EvaluateBodySequence( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
    {
        Flowable result = null;
        Frame old_cframe = cframe;
        SegmentAtom seg_avar = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding( Symbols.EventName , seg_avar));
        while ( exp != Compound.nil )
        {
            if ( ( result = ExpectNil( exp.car, old_cframe, env, globals ) ) != KStream.theEmptyStream )
            {
                // Advancing before a possible label 1 continuation makes that continuation start
                // at the next character, not at the one just accepted.
                exp = exp.cdr;
                if ( result.isSingletonStream() )
                {
                    old_cframe = (Frame)result.getHead();
                }
                else
                {
                    Flowable aux_args = result;
                    RuleClosure5 aux_closure = this;
                    return aux_args.flatmap( new GenericInternalFunction( aux_closure , 1 , exp, iseg, env, globals) );
                }
            }
            else
            {
                // An underscore was found here. exp is still non-nil, so EndOfList fails, which
                // means only a split at the last underscore can succeed.
                return EndOfList( exp, cframe, env, globals );
            }
            seg_avar.setEnd( exp );
        }
        // The whole remainder was consumed, so this returns the frame that carries the EventName
        // binding.
        return EndOfList( exp, cframe, env, globals );
    }

    #endregion


    #region id ExpectNil

    /// <summary>
    /// Inverts CheckNilAtom: an underscore fails, and any other atom passes with the frame returned
    /// unchanged.
    /// </summary>
    public Flowable ExpectNil( Sexp exp, Frame cframe, Environment env, Globals globals )
    {
        if ( CheckNilAtom( exp, cframe, env, globals ) != KStream.theEmptyStream )
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    #endregion


    #region id EndOfList

    /// <summary>
    /// Succeeds with the frame only when the whole list has been consumed.
    /// </summary>
    public Flowable EndOfList( Compound exp, Frame cframe, Environment env, Globals globals )
    {
        if ( exp == Compound.nil )
        {
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    #endregion


    #region id CheckNilAtom

    /// <summary>
    /// Passes only for the cached underscore char atom, compared with equalp.
    /// </summary>
    public Flowable CheckNilAtom( Sexp exp, Frame cframe, Environment env, Globals globals )
    {
        if ( ! exp.equalp(CachedConstants.CharAtomUnderscore) )
        {
            return KStream.theEmptyStream;
        }
        return cframe;
    }

    #endregion


    #region id InitializeRules

    /// <summary>
    /// Runs after a sub declaration has matched, with the match frame adjoined to env, and builds
    /// the rewritten declaration. Its variables are defined in order because later ones read
    /// earlier ones. ComponentName is the string of CompName, OriginalComponentName passes it
    /// through RemoveRenamedIfRequired, and NewHandles starts as the matched HandlesName.
    /// forceAllSolutions runs each definition eagerly before the next line reads it.
    /// </summary>
    public Flowable InitializeRules( Environment env, Globals globals )
    {
        ((Flowable)env.defineVariable(Symbols.NewBody, Compound.nil)).forceAllSolutions();
        ((Flowable)env.defineVariable(Symbols.NewHandles, Compound.nil)).forceAllSolutions();
        // The one-element lists holding the sender and event-args names are built on first use and
        // cached in CachedConstants slots, and later calls reuse the same Compound.
        Compound sender_args = CachedConstants.CompoundSlot049 ?? ( CachedConstants.CompoundSlot049 = new Compound( CachedConstants.EventSenderName, Compound.nil ) );
        Compound event_args = CachedConstants.CompoundSlot048 ?? ( CachedConstants.CompoundSlot048 = new Compound( CachedConstants.EventArgsVarName, Compound.nil ) );
        // NewBody becomes a seq holding one call. The callee is the id for CompName's string
        // appended with ClickUnderscoreName, and the arguments are the ids for the sender and
        // event-args names. HandlesStr, defined next, starts as an empty segment. It is replaced
        // by the Names of HandlesName only when HasSolution reports that HandlesName is a Handles
        // form.
        env.setVariable(Symbols.NewBody, env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), null, globals).crossCons(CachedConstants.ClickUnderscoreName.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(sender_args, null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(event_args, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals)).forceAllSolutions();
        ((Flowable)env.defineVariable(Symbols.HandlesStr, env.lookupVariable(Symbols.Segment).apply(Compound.nil, null, globals))).forceAllSolutions();
        ( HasSolution( env, globals ).getHead() == Globals.FALSE ? Globals.TRUE : env.setVariable(Symbols.HandlesStr, MUtils.the_sexecuting(Symbols.Names, env.lookupVariable(Symbols.HandlesName))) ).forceAllSolutions();
        ((Flowable)env.defineVariable(Symbols.ComponentName, env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), null, globals))).forceAllSolutions();
        ((Flowable)env.defineVariable(Symbols.OriginalComponentName, env.lookupVariable(Symbols.RemoveRenamedIfRequired).apply(env.lookupVariable(Symbols.ComponentName).crossCons(Compound.nil), null, globals))).forceAllSolutions();
        // NewHandles defaults to the matched handles clause. It is replaced only when the
        // component has an entry in ControlArrayIndexes.
        env.setVariable(Symbols.NewHandles, env.lookupVariable(Symbols.HandlesName)).forceAllSolutions();
        Flowable tmp2_res;
        // GetHash looks up ComponentName in ControlArrayIndexes. tmp2_res becomes FALSE when
        // IsNull reports no entry and TRUE otherwise, so ComputeNewHandles runs only for
        // components that have an entry.
        if ( env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.ComponentName).crossCons(env.lookupVariable(Symbols.ControlArrayIndexes).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE )
        {
            Flowable tmp1_res = Globals.FALSE;
            tmp2_res = tmp1_res;
        }
        else
        {
            tmp2_res = Globals.TRUE;
        }
        ( tmp2_res.getHead() == Globals.FALSE ? Globals.TRUE : ComputeNewHandles( env, globals ) ).forceAllSolutions();
        // Cached the same way as the sender and event-args lists. They hold ObjectTypeName and
        // SystemEventArgsTypeName for the two parameter constructors below.
        Compound object_type = CachedConstants.CompoundSlot062 ?? ( CachedConstants.CompoundSlot062 = new Compound( CachedConstants.ObjectTypeName, Compound.nil ) );
        Compound event_args_type = CachedConstants.CompoundSlot067 ?? ( CachedConstants.CompoundSlot067 = new Compound( CachedConstants.SystemEventArgsTypeName, Compound.nil ) );
        // The result is a seq holding one VbSubDecl. Its modifiers are a segment with the public
        // modifier, its type is void, and its name is CompName's string appended with
        // ClickUnderscoreName. It has two VbArg parameters, each with FALSE first, built from
        // ObjectTypeName with EventSenderName and from SystemEventArgsTypeName with
        // EventArgsVarName. The matched Imps and Body follow, and then the final NewHandles.
        return env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.PublicModifier).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.VoidSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.StringName).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil), null, globals).crossCons(CachedConstants.ClickUnderscoreName.crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Segment).apply(env.lookupVariable(Symbols.VbArgSymbol).apply(Globals.FALSE.crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(object_type, null, globals).crossCons(CachedConstants.EventSenderName.crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.VbArgSymbol).apply(Globals.FALSE.crossCons(env.lookupVariable(Symbols.ConstructorSymbol).apply(event_args_type, null, globals).crossCons(CachedConstants.EventArgsVarName.crossCons(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.NewHandles).crossCons(Compound.nil))))))), null, globals).crossCons(Compound.nil), null, globals);
    }

    #endregion


    #region id ComputeNewHandles

    /// <summary>
    /// Maps a fresh closure 4 over the GetHash entry for ComponentName, so each element of that
    /// entry is passed to closure 4 as its one argument. The results are stored as Elements and
    /// then spliced into a HandlesSymbol form that becomes NewHandles.
    /// </summary>
    public Flowable ComputeNewHandles( Environment env, Globals globals )
    {
        ((Flowable)env.defineVariable(Symbols.Elements, env.lookupVariable(Symbols.MapSegment).apply(new RuleClosure5( 4, env, globals).crossCons(env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.ComponentName).crossCons(env.lookupVariable(Symbols.ControlArrayIndexes).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
        return env.setVariable(Symbols.NewHandles, env.lookupVariable(Symbols.HandlesSymbol).apply(env.lookupVariable(Symbols.Elements).crossAppend(Compound.nil), null, globals));
    }

    #endregion


    #region id BindFirstAtom

    /// <summary>
    /// Argument check for closure 4: exactly one argument, bound to Index; any other count gives
    /// the empty stream.
    /// </summary>
    public Flowable BindFirstAtom( Compound exp, Environment env, Globals globals )
    {
        Frame cframe = PairFrame.nil;
        if ( exp != Compound.nil && exp.cdr == Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.Index , exp.car));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    #endregion


    #region id BuildQueryResult

    /// <summary>
    /// Builds one handler name. MappControlArrayName combines ComponentName with Index,
    /// RemoveSubstr removes AtSignSuffix from the result, RemoveRenamedIfRequired adjusts it, and
    /// ClickSuffix is appended at the end.
    /// </summary>
    public Flowable BuildQueryResult( Environment env, Globals globals )
    {
        return env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.RemoveRenamedIfRequired).apply(env.lookupVariable(Symbols.RemoveSubstr).apply(env.lookupVariable(Symbols.MappControlArrayName).apply(env.lookupVariable(Symbols.ComponentName).crossCons(env.lookupVariable(Symbols.Index).crossCons(Compound.nil)), null, globals).crossCons(CachedConstants.AtSignSuffix.crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(CachedConstants.ClickSuffix.crossCons(Compound.nil)), null, globals);
    }

    #endregion


    #region id HasSolution

    /// <summary>
    /// Returns TRUE when the first solution of HandlesName is a form headed by HandlesSymbol, and
    /// FALSE otherwise. MatchBody always binds the remaining fields as a segment, so only the
    /// functor check can fail.
    /// </summary>
    public Flowable HasSolution( Environment env, Globals globals )
    {
        Sexp expr = env.lookupVariable(Symbols.HandlesName).getHead();
        Flowable aux_res;
        Frame cframe = PairFrame.nil;
        if ( ( aux_res = TryMatchExpression( expr, cframe, env, globals ) ) != KStream.theEmptyStream )
        {
            return Globals.TRUE;
        }
        else
        {
            aux_res = PairFrame.nil;
            return Globals.FALSE;
        }
    }

    #endregion


    #region id TryMatchExpression

    public Flowable TryMatchExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
    {
        if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, Symbols.HandlesSymbol ) ) != null )
        {
            return MatchBody( ((Compound)exp).cdr, cframe, env, globals );
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    #endregion


    #region id MatchBody

    /// <summary>
    /// Passes exp as both the segment start and the current position.
    /// </summary>
    public Flowable MatchBody( Compound exp, Frame cframe, Environment env, Globals globals )
    {
        return BindSegmentExpression( exp, exp, cframe, env, globals );
    }

    #endregion


    #region id BindSegmentExpression

    /// <summary>
    /// Binds Ss to the whole field list from exp to the end. It never fails, so any number of
    /// fields, zero included, matches.
    /// </summary>
    public Flowable BindSegmentExpression( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
    {
        return cframe = cframe.addBinding(new Binding( Symbols.Ss , new SegmentAtom(exp, Compound.nil)));
    }

    #endregion


    #region id BindHeadAndRest

    /// <summary>
    /// Argument pattern for closure 0: at least one argument is required. The first becomes
    /// TransformationFunction1, and all later ones, possibly none, become the
    /// RestTransformationFunctions segment.
    /// </summary>
    public Flowable BindHeadAndRest( Compound exp, Environment env, Globals globals )
    {
        Frame cframe = PairFrame.nil;
        if ( exp != Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.TransformationFunction1 , exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        return BindRestSegment( exp, exp, cframe, env, globals );
    }

    #endregion


    #region id BindRestSegment

    public Flowable BindRestSegment( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
    {
        return cframe = cframe.addBinding(new Binding( Symbols.RestTransformationFunctions , new SegmentAtom(exp, Compound.nil)));
    }

    #endregion


    #region id CreateLookupClosure

    /// <summary>
    /// Returns a new closure 1 over env, so the transformation-function bindings made for closure 0
    /// stay visible when the body is supplied later.
    /// </summary>
    public Flowable CreateLookupClosure( Environment env, Globals globals )
    {
        return new RuleClosure5( 1, env, globals);
    }

    #endregion


    #region id BindFirstArgument

    /// <summary>
    /// Closure 1 takes exactly one argument, the body to transform, bound to Body.
    /// </summary>
    public Flowable BindFirstArgument( Compound exp, Environment env, Globals globals )
    {
        Frame cframe = PairFrame.nil;
        if ( exp != Compound.nil && exp.cdr == Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.Body , exp.car));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    #endregion


    #region id DefineQueryRules

    /// <summary>
    /// Applies TransformationFunction1 to Body to get FirstSub and extracts the name of the sub
    /// found in it as FirstSubName. It then maps closure 2 over the remaining transformation
    /// functions. Closure 2 shares this env, so it reads Body and FirstSubName from it, which means
    /// both must be defined before the map runs. The result is a seq with FirstSub followed by the
    /// spliced RestSubs.
    /// </summary>
    public Flowable DefineQueryRules( Environment env, Globals globals )
    {
        ((Flowable)env.defineVariable(Symbols.FirstSub, env.lookupVariable(Symbols.TransformationFunction1).apply(env.lookupVariable(Symbols.Body).crossCons(Compound.nil), null, globals))).forceAllSolutions();
        ((Flowable)env.defineVariable(Symbols.FirstSubName, MatchPattern( env, globals ))).forceAllSolutions();
        ((Flowable)env.defineVariable(Symbols.RestSubs, env.lookupVariable(Symbols.MapSegment).apply(new RuleClosure5( 2, env, globals).crossCons(env.lookupVariable(Symbols.RestTransformationFunctions).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
        return env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.FirstSub).crossCons(env.lookupVariable(Symbols.RestSubs).crossAppend(Compound.nil)), null, globals);
    }

    #endregion


    #region id BindFirstSymbol

    /// <summary>
    /// Closure 2 takes exactly one argument, a transformation function, bound to TransFun.
    /// </summary>
    public Flowable BindFirstSymbol( Compound exp, Environment env, Globals globals )
    {
        Frame cframe = PairFrame.nil;
        if ( exp != Compound.nil && exp.cdr == Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.TransFun , exp.car));
            return cframe;
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    #endregion


    #region id SolveFirst

    public Flowable SolveFirst( Environment env, Globals globals )
    {
        return SolveQuery( env, globals );
    }

    #endregion


    #region id SolveQuery

    /// <summary>
    /// Applies TransFun to Body and uses only the first solution. If that solution is a VbSubDecl
    /// with at least six fields, the declaration is rebuilt. Modifiers, TypeName, FunctionName,
    /// Args and Imps are kept, the body becomes a seq holding one call to FirstSubName with the
    /// sender and event-args ids, and the matched trailing fields are appended. Otherwise the
    /// transformed expression comes back unchanged through the X binding.
    /// </summary>
    public Flowable SolveQuery( Environment env, Globals globals )
    {
        Sexp expr = env.lookupVariable(Symbols.TransFun).apply(env.lookupVariable(Symbols.Body).crossCons(Compound.nil), null, globals).getHead();
        Flowable aux_res;
        Frame cframe = PairFrame.nil;
        if ( ( aux_res = TryWfeExpression( expr, cframe, env, globals ) ) != KStream.theEmptyStream )
        {
            // Adjoining the match frame makes the six field bindings and Handles visible to the
            // lookups below.
            env = env.adjoin((Frame)aux_res.getHead());
            Compound sender_args = CachedConstants.CompoundSlot049 ?? ( CachedConstants.CompoundSlot049 = new Compound( CachedConstants.EventSenderName, Compound.nil ) );
            Compound event_args = CachedConstants.CompoundSlot048 ?? ( CachedConstants.CompoundSlot048 = new Compound( CachedConstants.EventArgsVarName, Compound.nil ) );
            return env.lookupVariable(Symbols.VbSubDeclSymbol).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.TypeName).crossCons(env.lookupVariable(Symbols.FunctionName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.SeqSymbol).apply(env.lookupVariable(Symbols.CallSymbol).apply(env.lookupVariable(Symbols.IdSymbol).apply(env.lookupVariable(Symbols.FirstSubName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(sender_args, null, globals).crossCons(env.lookupVariable(Symbols.IdSymbol).apply(event_args, null, globals).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.Handles).crossAppend(Compound.nil))))))), null, globals);
        }
        else
        {
            cframe = PairFrame.nil;
            if ( ( aux_res = BindResultFrame( expr, cframe, env, globals ) ) != KStream.theEmptyStream )
            {
                env = env.adjoin((Frame)aux_res.getHead());
                return env.lookupVariable(Symbols.X);
            }
            else
            {
                throw new OutOfTheLanguageException( CachedConstants.MatchCaseKey );
            }
        }
    }

    #endregion


    #region id BindResultFrame

    /// <summary>
    /// Binds X to the expression as it is, so this step always yields a frame.
    /// </summary>
    public Flowable BindResultFrame( Sexp expr, Frame cframe, Environment env, Globals globals )
    {
        cframe = cframe.addBinding(new Binding( Symbols.X , expr));
        return cframe;
    }

    #endregion


    #region id TryWfeExpression

    /// <summary>
    /// Same functor check as EvaluateExpression, but followed by the six-field pattern with an open
    /// tail.
    /// </summary>
    public Flowable TryWfeExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
    {
        if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, Symbols.VbSubDeclSymbol ) ) != null )
        {
            return BindSixArguments( ((Compound)exp).cdr, cframe, env, globals );
        }
        else
        {
            return KStream.theEmptyStream;
        }
    }

    #endregion


    #region id BindSixArguments

    /// <summary>
    /// Binds the first six fields in order to Modifiers, TypeName, FunctionName, Args, Imps and
    /// Body, and fewer than six fails. Unlike BindFourArguments, extra fields are allowed and are
    /// gathered by BindRemainder.
    /// </summary>
    public Flowable BindSixArguments( Compound exp, Frame cframe, Environment env, Globals globals )
    {
        if ( exp != Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.Modifiers , exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if ( exp != Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.TypeName , exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if ( exp != Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.FunctionName , exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if ( exp != Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.Args , exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if ( exp != Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.Imps , exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        if ( exp != Compound.nil )
        {
            cframe = cframe.addBinding(new Binding( Symbols.Body , exp.car));
            exp = exp.cdr;
        }
        else
        {
            return KStream.theEmptyStream;
        }
        return BindRemainder( exp, exp, cframe, env, globals );
    }

    #endregion


    #region id BindRemainder

    /// <summary>
    /// Everything after Body, possibly nothing, becomes the Handles segment that SolveQuery appends
    /// back.
    /// </summary>
    public Flowable BindRemainder( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
    {
        return cframe = cframe.addBinding(new Binding( Symbols.Handles , new SegmentAtom(exp, Compound.nil)));
    }

    #endregion


    #region id MatchPattern

    /// <summary>
    /// Looks for a sub declaration in FirstSub by handing PatternMatcherFunc to MatchSchArgs and
    /// SchMatcherInternalFunction under Symbols.Sch. On success it returns the Name bound in the
    /// first result frame. With no match it returns UnresolvedEventSubNameKey, which
    /// DefineQueryRules then stores as FirstSubName.
    /// </summary>
    public Flowable MatchPattern( Environment env, Globals globals )
    {
        Sexp expr = env.lookupVariable(Symbols.FirstSub).getHead();
        Flowable aux_res;
        Frame cframe = PairFrame.nil;
        if ( ( aux_res = new MatchSchArgs().apply(new SchMatcherFuncList( new RuleClosure5.PatternMatcherFunc( env ) , null), expr, cframe, env, globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList( new RuleClosure5.PatternMatcherFunc( env ) , null), expr, env)) ) != KStream.theEmptyStream )
        {
            env = env.adjoin((Frame)aux_res.getHead());
            return env.lookupVariable(Symbols.Name);
        }
        else
        {
            aux_res = PairFrame.nil;
            return CachedConstants.UnresolvedEventSubNameKey;
        }
    }

    #endregion
    /// <summary>
    /// Resumes suspended matching steps. label picks the step, state holds the values captured when
    /// the continuation was created, and arg carries the incoming frame. Labels 5 and 0 adjoin the
    /// first frame of arg to this closure's env and store the result in the static
    /// InternalFunction.addjoinresult. They then run the same body that apply would. Labels 1 to 4
    /// continue the string and field matchers using the state layouts that were built for them.
    /// </summary>
    public override Flowable call(  int label  ,  object[] state  ,  Sexp arg  )
    {
        Flowable result_res = null;
        switch( label )
        {
        case 5:
            InternalFunction.addjoinresult = env.adjoin( (Frame)arg.getHead() );
            result_res = InitializeRules( InternalFunction.addjoinresult, (Globals)state[0] );
            break;
        case 4:
            result_res = BindFourArguments( (Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] );
            break;
        case 3:
            result_res = BindSingleValue( (Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2] );
            break;
        case 2:
            // Label 2 restarts the CompName scan one character past the underscore just tried,
            // from the frame saved before CompName was bound.
            result_res = EvaluateSequence( ((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4] );
            break;
        case 1:
            // Label 1 continues the EventName scan at the saved position, using the incoming frame
            // as the new old_cframe.
            result_res = EvaluateBodySequence( (Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3] );
            break;
        case 0:
            InternalFunction.addjoinresult = env.adjoin( (Frame)arg.getHead() );
            result_res = CreateLookupClosure( InternalFunction.addjoinresult, (Globals)state[0] );
            break;
        }
        return result_res;
    }

    /// <summary>
    /// Selects which behaviour apply runs. The constructor sets it, and methods here create
    /// closures with ids 1, 2 and 4.
    /// </summary>
    public int closureid = 0 ;

    /// <summary>
    /// globals is not stored; only env is passed to the base ClosureAtom.
    /// </summary>
    public RuleClosure5(int cid ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env)
    {
        closureid = cid;
    }

    /// <summary>
    /// Each case first matches args against that closure's parameter pattern, then runs its body in
    /// env adjoined with the first match frame. For closures 3 and 0, when exp is CallXOperator,
    /// the body instead runs through call with label 5 or 0 for every match frame. When the pattern
    /// fails, a CallXOperator caller gets the empty stream, a SymbolAtom exp is returned as the
    /// result, and anything else raises OutOfTheLanguageException.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals)
    {
        Flowable result = null;
        Flowable aux_res = null;
        switch( this.closureid )
        {
            case 4:
                aux_res = BindFirstAtom( args, env, globals );
                if ( aux_res != KStream.theEmptyStream )
                {
                    result = BuildQueryResult( env.adjoin((Frame)aux_res.getHead()), globals );
                }
  
                break;
            case 2:
                aux_res = BindFirstSymbol( args, env, globals );
                if ( aux_res != KStream.theEmptyStream )
                {
                    result = SolveFirst( env.adjoin((Frame)aux_res.getHead()), globals );
                }
  
                break;
            case 1:
                aux_res = BindFirstArgument( args, env, globals );
                if ( aux_res != KStream.theEmptyStream )
                {
                    result = DefineQueryRules( env.adjoin((Frame)aux_res.getHead()), globals );
                }
  
                break;
            case 3:
                aux_res = EvaluateForm( args, env, globals );
                if ( aux_res != KStream.theEmptyStream )
                {
                    if ( exp != Symbols.CallXOperator )
                    {
                        result = InitializeRules( env.adjoin((Frame)aux_res.getHead()), globals );
                    }
                    else
                    {
                        Flowable aux_args = aux_res;
                        RuleClosure5 aux_closure = this;
                        // Label 5 state holds only globals; the frame arrives as arg and is
                        // adjoined inside call.
                        result = aux_args.flatmap( new GenericInternalFunction( aux_closure , 5 , globals) );
                    }
                }
  
                break;
            case 0:
                aux_res = BindHeadAndRest( args, env, globals );
                if ( aux_res != KStream.theEmptyStream )
                {
                    if ( exp != Symbols.CallXOperator )
                    {
                        result = CreateLookupClosure( env.adjoin((Frame)aux_res.getHead()), globals );
                    }
                    else
                    {
                        Flowable aux_args = aux_res;
                        RuleClosure5 aux_closure = this;
                        result = aux_args.flatmap( new GenericInternalFunction( aux_closure , 0 , globals) );
                    }
                }
  
                break;
        }
        // aux_res is the empty stream exactly when the selected argument pattern failed, and the
        // body was then never run.
        if ( aux_res == KStream.theEmptyStream )
        {
            if ( exp == Symbols.CallXOperator )
            {
                result = KStream.theEmptyStream;
            }
            else if ( exp is SymbolAtom )
            {
                result = exp;
            }
            else
            {
                throw new OutOfTheLanguageException(exp );
            }
        }
        return result;
    }

    /// <summary>
    /// Builds a closure of the same kind over another environment. globals is passed as null
    /// because the constructor does not keep it.
    /// </summary>
    public override ClosureAtom getcopy(Environment env)
    {
        return new RuleClosure5( closureid, env, null );
    }

    /// <summary>
    /// Matcher plugged into MatchPattern. It accepts a VbSubDecl form with at least six fields,
    /// binding Modifs, TypeName, Name, Args, Imps and Body, and the rest as Handles. It binds Name
    /// where BindSixArguments binds FunctionName, and Name is what MatchPattern reads.
    /// </summary>
    [System.Serializable]
    public class PatternMatcherFunc : SchMatcherFunc 
    {
        private Environment env = null;
        public PatternMatcherFunc(Environment e) {
            env = e;
        }

        #region id MatchExpression

        public Flowable MatchExpression( Sexp exp, Frame cframe, Environment env, Globals globals )
        {
            if ( ( exp = WfeHelper.wfeFunctorCheckExpression( exp, Symbols.VbSubDeclSymbol ) ) != null )
            {
                return BindPatternArguments( ((Compound)exp).cdr, cframe, env, globals );
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }

        #endregion


        #region id BindPatternArguments

        /// <summary>
        /// Fewer than six fields fails with the empty stream; any further fields are left for
        /// BindPatternRemainder.
        /// </summary>
        public Flowable BindPatternArguments( Compound exp, Frame cframe, Environment env, Globals globals )
        {
            if ( exp != Compound.nil )
            {
                cframe = cframe.addBinding(new Binding( Symbols.Modifs , exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ( exp != Compound.nil )
            {
                cframe = cframe.addBinding(new Binding( Symbols.TypeName , exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ( exp != Compound.nil )
            {
                cframe = cframe.addBinding(new Binding( Symbols.Name , exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ( exp != Compound.nil )
            {
                cframe = cframe.addBinding(new Binding( Symbols.Args , exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ( exp != Compound.nil )
            {
                cframe = cframe.addBinding(new Binding( Symbols.Imps , exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if ( exp != Compound.nil )
            {
                cframe = cframe.addBinding(new Binding( Symbols.Body , exp.car));
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindPatternRemainder( exp, exp, cframe, env, globals );
        }

        #endregion


        #region id BindPatternRemainder

        public Flowable BindPatternRemainder( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
        {
            return cframe = cframe.addBinding(new Binding( Symbols.Handles , new SegmentAtom(exp, Compound.nil)));
        }

        #endregion
        /// <summary>
        /// Called by the matcher framework; delegates to MatchExpression with the given frame and
        /// environment.
        /// </summary>
        public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchExpression( exp, cframe, env, globals);
        }
        
    }
    }
}
