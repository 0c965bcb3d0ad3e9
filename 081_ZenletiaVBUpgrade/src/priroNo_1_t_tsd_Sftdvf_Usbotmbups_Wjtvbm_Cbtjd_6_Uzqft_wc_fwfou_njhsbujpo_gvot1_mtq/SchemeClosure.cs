/*
 * Builds new VbSubDecl forms from matched ones, using closures made of pattern clauses over
 * streams of frames. SchemeClosure.apply picks a clause by closureid and matches the argument list
 * into a Frame of bindings. It then runs that clause's body in the closure's environment extended
 * with the frame. When a match yields several frames, or a search has to resume later, call
 * continues the pipeline using the integer label stored in each GenericInternalFunction or
 * GenericPromise. Clause bodies define and reassign shared variables such as Component, Event,
 * Body and NewParams, so their statements must run in order. Throughout, KStream.theEmptyStream
 * means no match and a returned Frame means success.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
    /// <summary>
    /// One class holds every clause created in this file, ids 0 to 13, with closureid choosing the
    /// clause. The same instance is also the DelayedCallInterface target, so each labelled
    /// continuation built here calls back into this object's call method.
    /// </summary>
    [Serializable()]
    	public	class SchemeClosure : ClosureAtom
    	{
    		
    		/// <summary>
    		/// Pattern of closure 4. The argument list must hold exactly one element, which is
    		/// matched as a VbSubDecl form starting from an empty frame. An empty list or a longer
    		/// one gives the empty stream.
    		/// </summary>
    		public           Flowable EvaluateHead(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    // The negated test accepts only a one-element list: an empty list fails, and so does
		    // any non-nil tail.
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		        return  EvaluateBody(exp.car,frame,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// wfeFunctorCheckExpression returns null unless exp is headed by the VbSubDecl functor,
        /// and then this gives the empty stream. On success only the part after the functor is
        /// matched further.
        /// </summary>
        public           Flowable EvaluateBody(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)) != null)
		        return  BindThenEvaluate(((Compound)exp).cdr,cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Binds the first two fields of the declaration to Modifiers and Type, then matches the
        /// third as a name string. Each step stops with the empty stream if the list runs out. The
        /// fields after the name are bound later by BindFourParts, through label 32, once for every
        /// frame the name match produces.
        /// </summary>
        public           Flowable BindThenEvaluate(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    bool result = (exp == Compound.nil);
		    if (!result)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.Modifiers, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil);
		    if (!result)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil);
		    // exp.cdr is captured before flatmap runs, so the label 32 continuation receives the
		    // fields after the name, not the name itself.
		    if (!result)
		        return EvaluateSexp(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this,32,exp.cdr,env,globals));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Requires exactly four remaining fields and binds them in order to Args, Imps, Body and
        /// HandlesName. Any other length gives the empty stream. The length is checked first so
        /// that no car is read past the end.
        /// </summary>
        public           Flowable BindFourParts(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (exp.Length() == 4)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Imps, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Body, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.HandlesName, exp.car));
		        exp = exp.cdr;
		        return cframe;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Splits the name string into CompName and EventName through EvaluateString. Then, through
        /// label 31, it binds the whole unsplit name to MethodName in every frame that results.
        /// </summary>
        public           Flowable EvaluateSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    Flowable result4 = null;
		    result4 = EvaluateString(exp,cframe,env,globals);
		    return result4.flatmap(new GenericInternalFunction((DelayedCallInterface) this,31,exp,env,globals));
		}
        
        /// <summary>
        /// Continuation for label 31. addBinding's result carries the new MethodName binding, so it
        /// is assigned back before being returned.
        /// </summary>
        public           Flowable AddBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    cframe = cframe.addBinding(new Binding(Symbols.MethodName, exp));
		    return cframe;
		}
        
        /// <summary>
        /// Only a StringAtom can be split; any other expression gives the empty stream. The string
        /// becomes a list of characters so that it can be scanned with car and cdr.
        /// </summary>
        public           Flowable EvaluateString(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp is StringAtom))
		        return EvaluateCharList(((StringAtom) exp).toCharList(),cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Starts the scan with the segment start and the current position both at the first
        /// character, so CompName begins empty.
        /// </summary>
        public           Flowable EvaluateCharList(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    return (Flowable) InterleaveSegments(exp,exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Tries each character position as the point where CompName ends. CompName is a
        /// SegmentAtom from iseg to the current position: it is bound once and widened in place by
        /// setEnd as the loop advances. At each position EvaluateAfterSkip tests for the separator
        /// in Literals.z1132027. The first success is returned, interleaved with a promise (label
        /// 30) that resumes one character later. Example with characters a, S, b, where S is the
        /// separator: position 0 fails, and position 1 yields CompName [a] and EventName [b].
        /// </summary>
        public           Flowable InterleaveSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
       {
		    Frame frame = cframe;
		    Flowable result = null;
		    SegmentAtom sg = new SegmentAtom(iseg,exp);
		    cframe = cframe.addBinding(new Binding(Symbols.CompName, sg));
		    while (exp != Compound.nil)
		    {
		        // The promise keeps the frame from before CompName was bound. Each resumed attempt
		        // therefore binds its own fresh segment instead of stacking a second CompName onto
		        // this frame.
		        if ((result = EvaluateAfterSkip(exp,cframe,env,globals)) != KStream.theEmptyStream)
		            return result.interleave(new GenericPromise((DelayedCallInterface) this,30,exp,iseg,frame,env,globals));
		        exp = exp.cdr;
		        // Moving the end after the cdr makes CompName cover every character passed so far.
		        // The frame already holds sg, so it sees the wider segment.
		        sg.setEnd(exp);
		    }
		    // At the end of the list EvaluateAfterSkip receives nil and returns the empty stream,
		    // so a string with no separator yields no frames at all.
		    return EvaluateAfterSkip(exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Succeeds only when the current character equals the separator. The separator itself is
        /// dropped, and the characters after it become the candidate EventName.
        /// </summary>
        public           Flowable EvaluateAfterSkip(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp != Compound.nil && exp.car.equalp(Literals.z1132027)))
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    return EvaluateSegments(exp,exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Binds EventName to a segment over the remaining characters and walks them, requiring
        /// that none is the separator. On a separator it calls ReturnIfNil on a non-empty list,
        /// which gives the empty stream. So a split is accepted only at the last separator. Example
        /// with a, S, b, S, c: the split after a fails here because b, S, c contains S. The split
        /// after a, S, b succeeds with EventName [c].
        /// </summary>
        public           Flowable EvaluateSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
       {
		    Flowable result = null;
		    Frame frame = cframe;
		    SegmentAtom sg = new SegmentAtom(iseg,exp);
		    cframe = cframe.addBinding(new Binding(Symbols.EventName, sg));
		    while (exp != Compound.nil)
		    {
		        // CheckEmptyResult yields the frame for a non-separator character. A singleton
		        // result is unwrapped so the loop can go on without building a stream.
		        if ((result = CheckEmptyResult(exp.car,frame,env,globals)) != KStream.theEmptyStream)
		        {
		            exp = exp.cdr;
		            // A result holding several frames is continued per frame through label 29,
		            // from the next character on, with the same iseg.
		            if (result.isSingletonStream())
		                frame = (Frame) result.getHead();
		            else
		                return result.flatmap(new GenericInternalFunction((DelayedCallInterface) this,29,exp,iseg,env,globals));
		        }
		        else
		            return ReturnIfNil(exp,cframe,env,globals);
		        // Keeps EventName covering every character accepted so far, so when nil is reached
		        // it spans the whole remainder.
		        sg.setEnd(exp);
		    }
		    // Reached only after the loop has consumed every character, so ReturnIfNil returns the
		    // frame that holds the complete EventName segment.
		    return ReturnIfNil(exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Inverts CheckEqualp. The frame comes back when exp is not the separator, and the empty
        /// stream when it is.
        /// </summary>
        public           Flowable CheckEmptyResult(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if (CheckEqualp(exp,cframe,env,globals) != KStream.theEmptyStream)return KStream.theEmptyStream;
		    return cframe;
		}
        
        /// <summary>
        /// Accepts only when the whole list has been consumed. Any leftover characters make the
        /// match fail.
        /// </summary>
        public           Flowable ReturnIfNil(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (exp == Compound.nil)
		        return cframe;
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Returns the frame when exp is equalp to the separator in Literals.z1132027, and
        /// otherwise the empty stream.
        /// </summary>
        public           Flowable CheckEqualp(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if (!exp.equalp(Literals.z1132027))return KStream.theEmptyStream;
		    return cframe;
		}
        
        /// <summary>
        /// Body of closure 4, run in the closure's environment extended with the matched frame. It
        /// defines Component and Event as strings built from the CompName and EventName segments,
        /// and sets NewParams to the matched Args. CompleteClassName comes from the symbol table's
        /// type name for Component, and CompleteEventName joins CompleteClassName, Literals.m132130
        /// and Event. These definitions must come before the lines that read them. The method may
        /// then rewrite NewParams and Body. It returns ChangeRubyEventParamsToWfcEvents applied to
        /// NewParams and a VbSubDecl rebuilt from the seven matched or updated parts.
        /// </summary>
        public           Flowable InitializeEnvironment(Environment env,Globals globals)
       {
		    ((Sexp) env.defineVariable(Symbols.Component, env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.Event, env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.NewParams, env.lookupVariable(Symbols.Args))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.CompleteClassName, MUtils.the_sexecuting(Symbols.GetCompleteName, env.lookupVariable(Symbols.SymbolTable)).apply(MUtils.the_sexecuting(Symbols.GetTypeName, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.Component).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.CompleteEventName, env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CompleteClassName).crossCons(((Sexp) Literals.m132130).crossCons(env.lookupVariable(Symbols.Event).crossCons(Compound.nil))),null,globals))).forceAllSolutions();
		    // CompleteEventName was built before this renaming, so it keeps the event name as
		    // matched. The renamed Event is what DefineHelperFunctions and the closures defined
		    // next see. RestoreParameter is then defined with closures 5, 6 and 7, and
		    // CorrectParameter with closures 8 to 11, all over this environment.
		    env.setVariable(Symbols.Event, env.lookupVariable(Symbols.RenameThisEventIfNecessary).apply(env.lookupVariable(Symbols.Component).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(Symbols.Event).crossCons(env.lookupVariable(Symbols.Event).crossCons(Compound.nil)))),null,globals)).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.RestoreParameter, new SchemeClosure(5,env,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.RestoreParameter, new SchemeClosure(6,env,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.RestoreParameter, new SchemeClosure(7,env,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.CorrectParameter, new SchemeClosure(8,env,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.CorrectParameter, new SchemeClosure(9,env,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.CorrectParameter, new SchemeClosure(10,env,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.CorrectParameter, new SchemeClosure(11,env,globals))).forceAllSolutions();
		    // notEqual is the negation of IsEqual(CompleteClassName, Literals.m132752): it is TRUE
		    // when the class name differs from that literal.
		    Flowable notEqual;
		    if (env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.CompleteClassName).crossCons(((Sexp) Literals.m132752).crossCons(Compound.nil)),null,globals).getHead() != Globals.FALSE)
		        notEqual = Globals.FALSE;
		    else
		        notEqual = Globals.TRUE;
		    Flowable condition;
		    // condition is notEqual and not CheckBoolean, written as nested ifs. Example: an equal
		    // class name gives FALSE without calling CheckBoolean. DefineHelperFunctions runs only
		    // when condition is TRUE; otherwise Globals.TRUE is forced in its place.
		    if (notEqual.getHead() != Globals.FALSE)
		    {
		        if (CheckBoolean(env,globals).getHead() != Globals.FALSE)
		            condition = Globals.FALSE;
		        else
		            condition = Globals.TRUE;
		    }
		    else
		        condition = Globals.FALSE;
		    (condition.getHead() == Globals.FALSE ? (Flowable) Globals.TRUE : DefineHelperFunctions(env,globals)).forceAllSolutions();
		    // Body is rebuilt as a Seq of its elements only after DefineHelperFunctions has run,
		    // so any parameter corrections it made to Body are included.
		    env.setVariable(Symbols.Body, env.lookupVariable(Symbols.Seq).apply(env.lookupVariable(Symbols.Body).crossAppend(Compound.nil),null,globals)).forceAllSolutions();
		    // The declaration is reassembled from the environment. It uses the possibly replaced
		    // NewParams and Body, and the unsplit MethodName rather than Component or Event.
		    return env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(Symbols.NewParams).crossCons(env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.MethodName).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesName).crossCons(Compound.nil))))))),null,globals).crossCons(Compound.nil)),null,globals);
		}
        
        /// <summary>
        /// Returns TRUE when the head of CompleteClassName is a string that begins with the fixed
        /// prefix ParseKeywordSequence tests. It returns FALSE otherwise, including when the value
        /// is not a string.
        /// </summary>
        public           Flowable CheckBoolean(Environment env,Globals globals)
       {
		    Sexp test = env.lookupVariable(Symbols.CompleteClassName).getHead();
		    Flowable result = null;
		    Frame frame = PairFrame.nil;
		    if ((result = EvaluateStringAtom(test,frame,env,globals)) != KStream.theEmptyStream)
		        return Globals.TRUE;
		    else
		    {
		        result = PairFrame.nil;
		        return Globals.FALSE;
		    }
		}
        
        /// <summary>
        /// The same StringAtom gate as EvaluateString, but it leads to the prefix test instead of
        /// the split.
        /// </summary>
        public           Flowable EvaluateStringAtom(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp is StringAtom))
		        return ParseKeywordSequence(((StringAtom) exp).toCharList(),cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Consumes six characters in order, comparing each one with a Literals entry; the second
        /// and fourth comparisons use the same entry. A mismatch, or a list shorter than six, gives
        /// the empty stream. Whatever follows, possibly nothing, is bound to Rest.
        /// </summary>
        public           Flowable ParseKeywordSequence(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    bool result = (exp == Compound.nil || !exp.car.equalp(Literals.z1132749));
		    if (!result)
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil || !exp.car.equalp(Literals.z1132747));
		    if (!result)
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil || !exp.car.equalp(Literals.m132748));
		    if (!result)
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil || !exp.car.equalp(Literals.z1132747));
		    if (!result)
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil || !exp.car.equalp(Literals.m132746));
		    if (!result)
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil || !exp.car.equalp(Literals.z1132251));
		    if (!result)
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    return BindRemaining(exp,exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Binds Rest to a segment from exp to nil, that is, every character left after the prefix.
        /// This step cannot fail.
        /// </summary>
        public           Flowable BindRemaining(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
       {
		    return cframe = cframe.addBinding(new Binding(Symbols.Rest, new SegmentAtom(exp,(Compound) Compound.nil)));
		}
        
        /// <summary>
        /// Replaces NewParams with a segment of two VbArg forms, each built from FALSE, a
        /// Constructor call and a literal name. The second constructor's type comes from
        /// GuessActiveXEventArgsName, given Component, Event and the count of Args. It then fetches
        /// OriginalArgs for CompleteClassName and Event from the symbol table. Finally it maps a
        /// closure over Args to correct Body: closure 12 when the counts differ, or closure 13 when
        /// they match, which pairs each arg with its original.
        /// </summary>
        public           Flowable DefineHelperFunctions(Environment env,Globals globals)
       {
		    Flowable segment = env.lookupVariable(Symbols.Segment);
		    Flowable vbArg = env.lookupVariable(Symbols.VbArg);
		    Flowable constructor = env.lookupVariable(Symbols.Constructor);
		    Compound constructorArgs;
		    // The one-element argument list for the first Constructor call is built once and
		    // cached in Literals.z1132729, so later calls reuse the same Compound.
		    if (Literals.z1132729 != null)
		        constructorArgs = Literals.z1132729;
		    else
		    {
		        constructorArgs = new Compound((Sexp) Literals.m132728,(Compound) Compound.nil);
		        Literals.z1132729 = constructorArgs;
		    }
		    // NewParams is replaced, not extended. The matched parameters remain only in Args,
		    // which SegmentLength and the mapping below still read.
		    env.setVariable(Symbols.NewParams, segment.apply(vbArg.apply(((Sexp) Globals.FALSE).crossCons(constructor.apply(constructorArgs,null,globals).crossCons(((Sexp) Literals.m132730).crossCons(Compound.nil))),null,globals).crossCons(env.lookupVariable(Symbols.VbArg).apply(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(Symbols.Constructor).apply(env.lookupVariable(Symbols.GuessActiveXEventArgsName).apply(env.lookupVariable(Symbols.Component).crossCons(env.lookupVariable(Symbols.Event).crossCons(((Sexp) Compound.nil).crossCons(((Sexp) Globals.FALSE).crossCons(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Args).crossCons(Compound.nil),null,globals).crossCons(Compound.nil))))),null,globals).crossCons(Compound.nil),null,globals).crossCons(((Sexp) Literals.m132664).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.OriginalArgs, MUtils.the_sexecuting(Symbols.GetEventArgs, env.lookupVariable(Symbols.SymbolTable)).apply(env.lookupVariable(Symbols.CompleteClassName).crossCons(env.lookupVariable(Symbols.Event).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
		    // IsEqual compares the SegmentLength of OriginalArgs with that of Args. FALSE means
		    // the counts differ, so the one-argument closure 12 is mapped, with no original to
		    // pair. Example: 2 original args against 3 matched args gives FALSE and picks closure
		    // 12.
		    if (env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.OriginalArgs).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.SegmentLength).apply(env.lookupVariable(Symbols.Args).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE)
		        return env.lookupVariable(Symbols.MapSegment).apply(new SchemeClosure(12,env,globals).crossCons(env.lookupVariable(Symbols.Args).crossCons(Compound.nil)),null,globals);
		    else
		        return env.lookupVariable(Symbols.MapSegment).apply(new SchemeClosure(13,env,globals).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.OriginalArgs).crossCons(Compound.nil))),null,globals);
		}
        
        /// <summary>
        /// Pattern of closure 13: exactly two arguments, bound to CurrentArg and OriginalArg in a
        /// fresh frame. Any other count gives the empty stream.
        /// </summary>
        public           Flowable BindTwoArguments(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    if (exp.Length() == 2)
		    {
		        frame = frame.addBinding(new Binding(Symbols.CurrentArg, exp.car));
		        exp = exp.cdr;
		        frame = frame.addBinding(new Binding(Symbols.OriginalArg, exp.car));
		        exp = exp.cdr;
		        return frame;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 13; the work is done in SetStoredValue.
        /// </summary>
        public           Flowable RunFinalizer(Environment env,Globals globals)
       {
		    return (Flowable) SetStoredValue(env,globals);
		}
        
        /// <summary>
        /// Sets Body to CorrectParameter applied to four values: the EventName string, the original
        /// argument's ArgName with its first letter lowered, the current arg, and the current Body.
        /// Body is updated through setVariable rather than returned; InitializeEnvironment reads it
        /// after DefineHelperFunctions returns.
        /// </summary>
        public           Flowable SetStoredValue(Environment env,Globals globals)
       {
		    env.setVariable(Symbols.Body, env.lookupVariable(Symbols.CorrectParameter).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.DowncaseFirstLetter).apply(MUtils.the_sexecuting(Symbols.ArgName, env.lookupVariable(Symbols.OriginalArg)).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.CurrentArg).crossCons(env.lookupVariable(Symbols.Body).crossCons(Compound.nil)))),null,globals)).forceAllSolutions();
		    // The useful effect is the Body update, so nil is returned as the mapped value.
		    return Compound.nil;
		}
        
        /// <summary>
        /// Pattern of closure 12: exactly one argument, bound to CurrentArg.
        /// </summary>
        public           Flowable BindSingleArgument(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    // The negated test accepts only a one-element list.
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		    {
		        frame = frame.addBinding(new Binding(Symbols.CurrentArg, exp.car));
		        return frame;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 12; the work is done in AssignStoredValue.
        /// </summary>
        public           Flowable RunAssignment(Environment env,Globals globals)
       {
		    return (Flowable) AssignStoredValue(env,globals);
		}
        
        /// <summary>
        /// Like SetStoredValue, but with no original argument to take a name from. The name passed
        /// to CorrectParameter is the Name field of CurrentArg itself, with its case unchanged.
        /// </summary>
        public           Flowable AssignStoredValue(Environment env,Globals globals)
       {
		    env.setVariable(Symbols.Body, env.lookupVariable(Symbols.CorrectParameter).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil),null,globals).crossCons(MUtils.the_sexecuting(Symbols.Name, env.lookupVariable(Symbols.CurrentArg)).crossCons(env.lookupVariable(Symbols.CurrentArg).crossCons(env.lookupVariable(Symbols.Body).crossCons(Compound.nil)))),null,globals)).forceAllSolutions();
		    return Compound.nil;
		}
        
        /// <summary>
        /// Pattern of closure 11, a CorrectParameter clause. It binds EventName and
        /// OriginalArgName, then binds the third argument to TheArg and requires it to be a
        /// three-field VbArg form. Through label 27 it then needs exactly one more argument that
        /// ExpressionMatcher accepts.
        /// </summary>
        public           Flowable BindThreeArguments(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    bool result = (exp == Compound.nil);
		    if (!result)
		    {
		        frame = frame.addBinding(new Binding(Symbols.EventName, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil);
		    if (!result)
		    {
		        frame = frame.addBinding(new Binding(Symbols.OriginalArgName, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    // The arguments after TheArg are captured for label 27 before flatmap runs, because
		    // exp is not advanced past TheArg here.
		    result = (exp == Compound.nil);
		    if (!result)
		        return AddMatchBinding(exp.car,frame,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this,27,exp.cdr,env,globals));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Searches the last argument with MatchSchArgs and an ExpressionMatcher for a Dot form
        /// whose second part is an Id equal to the bound Name. The resulting frames then pass
        /// through SchMatcherInternalFunction under Symbols.Sch, which the clause bodies refer to
        /// through Caret.
        /// </summary>
        public           Flowable MatchFirstArgument(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		        return (Flowable) new MatchSchArgs().apply(new SchMatcherFuncList(new ExpressionMatcher(env),null),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new ExpressionMatcher(env),null),exp.car,env));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Binds TheArg to the third argument. Through label 26 it then checks that the argument is
        /// a VbArg form.
        /// </summary>
        public           Flowable AddMatchBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    Flowable result = null;
		    cframe = cframe.addBinding(new Binding(Symbols.TheArg, exp));
		    result = (Flowable) cframe;
		    return result.flatmap(new GenericInternalFunction((DelayedCallInterface) this,26,exp,env,globals));
		}
        
        /// <summary>
        /// Label 26 target; it delegates to ResolveFunctorExpression.
        /// </summary>
        public           Flowable ResolveFunctor(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    return (Flowable) ResolveFunctorExpression(exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Requires a VbArg form and matches its tail with BindThreeParts. Any other form gives the
        /// empty stream.
        /// </summary>
        public           Flowable ResolveFunctorExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
		        return (Flowable) BindThreeParts(((Compound) exp).cdr,cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Requires exactly three fields and binds them to F1, Type and Name. Name is the value the
        /// matchers later compare Id forms against.
        /// </summary>
        public           Flowable BindThreeParts(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (exp.Length() == 3)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.F1, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
		        exp = exp.cdr;
		        return cframe;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 11. It calls CorrectParameter again with the same event name, original
        /// name and TheArg, but with the expression replaced by Caret(Sch, Dot(Item,
        /// IdMarkedDot(Name))). IdMarkedDot is not an Id form, so ExpressionMatcher does not match
        /// the rewritten spot again. RestoreParameter closure 6 later turns the marker back into
        /// Id.
        /// </summary>
        public           Flowable BuildFirstClauseResult(Environment env,Globals globals)
       {
		    return (Flowable) env.lookupVariable(Symbols.CorrectParameter).apply(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.OriginalArgName).crossCons(env.lookupVariable(Symbols.TheArg).crossCons(env.lookupVariable(Symbols.Caret).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.IdMarkedDot).apply(env.lookupVariable(Symbols.Name).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)))),null,globals);
		}
        
        /// <summary>
        /// Pattern of closure 10. It binds EventName, OriginalArgName and TheArg as a VbArg form,
        /// then applies a guard against the ArgsNameExceptions table. It then needs exactly one
        /// more argument that ArgumentMatcher accepts.
        /// </summary>
        public           Flowable BindFirstTwo(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    bool result = (exp == Compound.nil);
		    if (!result)
		    {
		        frame = frame.addBinding(new Binding(Symbols.EventName, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil);
		    if (!result)
		    {
		        frame = frame.addBinding(new Binding(Symbols.OriginalArgName, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    // The arguments after TheArg are captured for label 24 before flatmap runs.
		    result = (exp == Compound.nil);
		    if (!result)
		        return AddMatchBindingInfo(exp.car,frame,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this,24,exp.cdr,env,globals));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Searches the last argument for an Id form equal to Name using ArgumentMatcher, which
        /// also binds the matched form to OldId for DefineChainedFunctions.
        /// </summary>
        public           Flowable MatchHeadExpression(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		        return (Flowable) new MatchSchArgs().apply(new SchMatcherFuncList(new ArgumentMatcher(env),null),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new ArgumentMatcher(env),null),exp.car,env));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Binds TheArg and continues at label 23. That label checks the VbArg form and then runs
        /// the table guard through label 22.
        /// </summary>
        public           Flowable AddMatchBindingInfo(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    Flowable result = null;
		    cframe = cframe.addBinding(new Binding(Symbols.TheArg, exp));
		    result = (Flowable) cframe;
		    return result.flatmap(new GenericInternalFunction((DelayedCallInterface) this,23,exp,env,globals));
		}
        
        /// <summary>
        /// Looks up the case-sensitive exception for this argument. Through label 21 the frame is
        /// kept only when the lookup result is not null.
        /// </summary>
        public           Flowable ApplyEnvironmentBody(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    return (Flowable) EvaluateWithFrame(exp,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this,21,env,globals));
		}
        
        /// <summary>
        /// Label 23 target; it delegates to ResolveAndBind.
        /// </summary>
        public           Flowable EvaluateAlternative(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    return (Flowable) ResolveAndBind(exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Returns FALSE when IsNull says CaseSensitiveException is null, and TRUE otherwise. Label
        /// 21 drops the frame on FALSE.
        /// </summary>
        public           Flowable CheckNotFalse(Environment env,Globals globals)
       {
		    if ((env.lookupVariable(Symbols.IsNull).apply(env.lookupVariable(Symbols.CaseSensitiveException).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE))
		        return  Globals.FALSE;
		    else
		        return  Globals.TRUE;
		}
        
        /// <summary>
        /// exp is not used; only the frame matters for the lookup.
        /// </summary>
        public           Flowable EvaluateWithFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    return (Flowable) EvaluateInFrame(cframe,env,globals);
		}
        
        /// <summary>
        /// Builds the key CompleteEventName + Literals.m132130 + OriginalArgName and looks it up in
        /// ArgsNameExceptions with GetHash. Each result is bound to CaseSensitiveException through
        /// label 19.
        /// </summary>
        public           Flowable EvaluateInFrame(Frame cframe,Environment env,Globals globals)
       {
		    // The frame is adjoined so that OriginalArgName from the match is visible to
		    // lookupVariable. CompleteEventName comes from the environment InitializeEnvironment
		    // built.
		    env = env.adjoin(cframe);
		    Flowable result = env.lookupVariable(Symbols.GetHash).apply(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CompleteEventName).crossCons(((Sexp) Literals.m132130).crossCons(env.lookupVariable(Symbols.OriginalArgName).crossCons(Compound.nil))),null,globals).crossCons(env.lookupVariable(Symbols.ArgsNameExceptions).crossCons(Compound.nil)),null,globals);
		    return result.flatmap(new GenericInternalFunction((DelayedCallInterface) this,19,cframe,env,globals));
		}
        
        /// <summary>
        /// Label 19 target: adds the hash result as CaseSensitiveException.
        /// </summary>
        public           Flowable AddSymbolBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    cframe = cframe.addBinding(new Binding(Symbols.CaseSensitiveException, exp));
		    return cframe;
		}
        
        /// <summary>
        /// Requires a VbArg form and binds its three fields through BindInOrder.
        /// </summary>
        public           Flowable ResolveAndBind(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
		        return (Flowable) BindInOrder(((Compound) exp).cdr,cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Exactly three fields, bound to F1, Type and Name in that order; any other length fails.
        /// </summary>
        public           Flowable BindInOrder(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (exp.Length() == 3)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.F1, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
		        exp = exp.cdr;
		        return cframe;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 10. CorrectedId is an Id of Literals.m132682 joined with the exception
        /// name. Information from OldId is copied onto it with CloneInfo. The method then recurses
        /// into CorrectParameter with the expression replaced by Caret(Sch, CorrectedId).
        /// </summary>
        public           Flowable DefineChainedFunctions(Environment env,Globals globals)
       {
		    ((Sexp) env.defineVariable(Symbols.CorrectedId, env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.StringAppend).apply(((Sexp) Literals.m132682).crossCons(env.lookupVariable(Symbols.CaseSensitiveException).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals))).forceAllSolutions();
		    // CloneInfo is invoked on CorrectedId with OldId as its argument, and it is forced
		    // only for its effect. CorrectedId must already be defined at this point.
		    MUtils.the_sexecuting(Symbols.CloneInfo, env.lookupVariable(Symbols.CorrectedId)).apply(env.lookupVariable(Symbols.OldId).crossCons(Compound.nil),null,globals).forceAllSolutions();
		    return env.lookupVariable(Symbols.CorrectParameter).apply(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.OriginalArgName).crossCons(env.lookupVariable(Symbols.TheArg).crossCons(env.lookupVariable(Symbols.Caret).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.CorrectedId).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)))),null,globals);
		}
        
        /// <summary>
        /// Pattern of closure 9. It has the same shape as closures 10 and 11, but the last argument
        /// is matched with LiteralMatcher (label 17), which accepts an Id equal to Name and adds no
        /// bindings.
        /// </summary>
        public           Flowable BindTwoSymbols(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    bool result = (exp == Compound.nil);
		    if (!result)
		    {
		        frame = frame.addBinding(new Binding(Symbols.EventName, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil);
		    if (!result)
		    {
		        frame = frame.addBinding(new Binding(Symbols.OriginalArgName, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil);
		    if (!result)
		        return AddFirstBinding(exp.car,frame,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this,17,exp.cdr,env,globals));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Searches the last argument with LiteralMatcher and passes each frame through
        /// SchMatcherInternalFunction under Symbols.Sch.
        /// </summary>
        public           Flowable MatchArgument(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		        return (Flowable) new MatchSchArgs().apply(new SchMatcherFuncList(new LiteralMatcher(env),null),exp.car,cframe,env,globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new LiteralMatcher(env),null),exp.car,env));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Binds TheArg and, through label 16, checks that it is a VbArg form.
        /// </summary>
        public           Flowable AddFirstBinding(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    Flowable result = null;
		    cframe = cframe.addBinding(new Binding(Symbols.TheArg, exp));
		    result = (Flowable) cframe;
		    return result.flatmap(new GenericInternalFunction((DelayedCallInterface) this,16,exp,env,globals));
		}
        
        /// <summary>
        /// Label 16 target; it delegates to ResolveFunctorForm.
        /// </summary>
        public           Flowable EvaluateSpecialCase(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    return (Flowable) ResolveFunctorForm(exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Requires a VbArg form; any other form gives the empty stream.
        /// </summary>
        public           Flowable ResolveFunctorForm(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
		        return (Flowable) BindThreeFields(((Compound) exp).cdr,cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Exactly three fields, bound to F1, Type and Name.
        /// </summary>
        public           Flowable BindThreeFields(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (exp.Length() == 3)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.F1, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
		        exp = exp.cdr;
		        return cframe;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 9. ArgName is built from OriginalArgName's characters with the first
        /// letter lowered. NewParamRef is Dot(Id(Literals.m132664), IdMarked(ArgName));
        /// Literals.m132664 is also the name given to the second VbArg in DefineHelperFunctions.
        /// The method recurses into CorrectParameter with the expression replaced by Caret(Sch,
        /// NewParamRef). IdMarked keeps LiteralMatcher from matching the new reference, and
        /// RestoreParameter closure 7 turns it back into Id.
        /// </summary>
        public           Flowable DefineSymbolValue(Environment env,Globals globals)
       {
		    ((Sexp) env.defineVariable(Symbols.ArgName, env.lookupVariable(Symbols.ExtractCharacters).apply(env.lookupVariable(Symbols.OriginalArgName).crossCons(Compound.nil),null,globals))).forceAllSolutions();
		    // ArgName is first defined, then overwritten with its lowered form. Both steps must
		    // come before NewParamRef is built from it.
		    env.setVariable(Symbols.ArgName, env.lookupVariable(Symbols.DowncaseFirstLetter).apply(env.lookupVariable(Symbols.ArgName).crossCons(Compound.nil),null,globals)).forceAllSolutions();
		    Flowable dot = env.lookupVariable(Symbols.Dot);
		    Flowable id = env.lookupVariable(Symbols.Id);
		    Compound idArgs;
		    // The one-element argument list for Id is built once and cached in Literals.z1132665.
		    if (Literals.z1132665 != null)
		        idArgs = Literals.z1132665;
		    else
		    {
		        idArgs = new Compound((Sexp) Literals.m132664,(Compound) Compound.nil);
		        Literals.z1132665 = idArgs;
		    }
		    ((Sexp) env.defineVariable(Symbols.NewParamRef, dot.apply(id.apply(idArgs,null,globals).crossCons(env.lookupVariable(Symbols.IdMarked).apply(env.lookupVariable(Symbols.ArgName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
		    // The same event name, original name and TheArg are passed on, so the next
		    // CorrectParameter call keeps correcting the same parameter in the rewritten
		    // expression.
		    return env.lookupVariable(Symbols.CorrectParameter).apply(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.OriginalArgName).crossCons(env.lookupVariable(Symbols.TheArg).crossCons(env.lookupVariable(Symbols.Caret).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.NewParamRef).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil)))),null,globals);
		}
        
        /// <summary>
        /// Pattern of closure 8: exactly four arguments. EventName, OriginalArgName and Arg are
        /// bound but only Exp, the last, is read by the body.
        /// </summary>
        public           Flowable BindFourItems(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    if (exp.Length() == 4)
		    {
		        frame = frame.addBinding(new Binding(Symbols.EventName, exp.car));
		        exp = exp.cdr;
		        frame = frame.addBinding(new Binding(Symbols.OriginalArgName, exp.car));
		        exp = exp.cdr;
		        frame = frame.addBinding(new Binding(Symbols.Arg, exp.car));
		        exp = exp.cdr;
		        frame = frame.addBinding(new Binding(Symbols.Exp, exp.car));
		        exp = exp.cdr;
		        return frame;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 8: Exp goes to RestoreParameter, whose closures 6 and 7 turn IdMarkedDot
        /// and IdMarked forms back into Id forms.
        /// </summary>
        public           Flowable ApplyFromEnvironment(Environment env,Globals globals)
       {
		    return env.lookupVariable(Symbols.RestoreParameter).apply(env.lookupVariable(Symbols.Exp).crossCons(Compound.nil),null,globals);
		}
        
        /// <summary>
        /// Pattern of closure 7. Exactly one argument, searched with QuoteBindingMatcher for an
        /// IdMarked form whose content is bound to Name.
        /// </summary>
        public           Flowable MatchSecondArgument(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		        return (Flowable) new MatchSchArgs().apply(new SchMatcherFuncList(new SchemeClosure.QuoteBindingMatcher(env),null),exp.car,frame,env,globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new SchemeClosure.QuoteBindingMatcher(env),null),exp.car,env));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 7. It replaces the matched spot with Id(Name) through Caret and Sch,
        /// then applies RestoreParameter again, so any further marked forms are handled in turn.
        /// </summary>
        public           Flowable LookupAndApply(Environment env,Globals globals)
       {
		    return env.lookupVariable(Symbols.RestoreParameter).apply(env.lookupVariable(Symbols.Caret).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.Name).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
		}
        
        /// <summary>
        /// Pattern of closure 6: exactly one argument, searched with SymbolBindingMatcher for an
        /// IdMarkedDot form whose content is bound to Name.
        /// </summary>
        public           Flowable MatchFirstSymbol(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		        return (Flowable) new MatchSchArgs().apply(new SchMatcherFuncList(new SchemeClosure.SymbolBindingMatcher(env),null),exp.car,frame,env,globals).flatmap(new SchMatcherInternalFunction(Symbols.Sch, new SchMatcherFuncList(new SchemeClosure.SymbolBindingMatcher(env),null),exp.car,env));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 6; it builds the same result as LookupAndApply, from an IdMarkedDot
        /// match.
        /// </summary>
        public           Flowable ApplyVariable(Environment env,Globals globals)
       {
		    return env.lookupVariable(Symbols.RestoreParameter).apply(env.lookupVariable(Symbols.Caret).apply(env.lookupVariable(Symbols.Sch).crossCons(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.Name).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals);
		}
        
        /// <summary>
        /// Pattern of closure 5: exactly one argument, bound to Exp. It accepts any expression.
        /// </summary>
        public           Flowable BindOneItem(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		    {
		        frame = frame.addBinding(new Binding(Symbols.Exp, exp.car));
		        return frame;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 5: Exp is returned unchanged, ending a RestoreParameter chain.
        /// </summary>
        public           Flowable LookupSymbol(Environment env,Globals globals)
       {
		    return (Flowable) env.lookupVariable(Symbols.Exp);
		}
        
        /// <summary>
        /// Pattern of closure 2: exactly two arguments, bound to EventParamName and Args.
        /// </summary>
        public           Flowable BindTwoItems(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    if (exp.Length() == 2)
		    {
		        frame = frame.addBinding(new Binding(Symbols.EventParamName, exp.car));
		        exp = exp.cdr;
		        frame = frame.addBinding(new Binding(Symbols.Args, exp.car));
		        exp = exp.cdr;
		        return frame;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 2: closure 3 is mapped over the Args segment, giving one result per
        /// argument.
        /// </summary>
        public           Flowable ApplyFirstClosure(Environment env,Globals globals)
       {
		    return env.lookupVariable(Symbols.MapSegment).apply(new SchemeClosure(3,env,globals).crossCons(env.lookupVariable(Symbols.Args).crossCons(Compound.nil)),null,globals);
		}
        
        /// <summary>
        /// Pattern of closure 3: exactly one argument, which must be a VbArg form.
        /// </summary>
        public           Flowable MatchExpressionArgs(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		        return ResolveExpression(exp.car,frame,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Requires the VbArg functor before binding the three fields.
        /// </summary>
        public           Flowable ResolveExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbArg)) != null)
		        return (Flowable) BindThreeSlots(((Compound) exp).cdr,cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Exactly three fields, bound to F1, Type and Name.
        /// </summary>
        public           Flowable BindThreeSlots(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (exp.Length() == 3)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.F1, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
		        exp = exp.cdr;
		        cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
		        exp = exp.cdr;
		        return cframe;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Body of closure 3. It builds Def(Name, Type, Dot(Id(EventParamName),
        /// Id(Literals.z1131903 joined with the characters of Name))), one definition per argument.
        /// </summary>
        public           Flowable BuildMatchResult(Environment env,Globals globals)
       {
		    return (Flowable) env.lookupVariable(Symbols.Def).apply(env.lookupVariable(Symbols.Name).crossCons(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.Dot).apply(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.EventParamName).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.Id).apply(env.lookupVariable(Symbols.StringAppend).apply(((Sexp) Literals.z1131903).crossCons(env.lookupVariable(Symbols.ExtractCharacters).apply(env.lookupVariable(Symbols.Name).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).crossCons(Compound.nil))),null,globals);
		}
        
        /// <summary>
        /// Pattern of closure 0. The first argument is matched as a VbSubDecl form. Through label
        /// 11 the remaining arguments must be exactly one, bound to NewEventHandlerName. An empty
        /// argument list gives the empty stream.
        /// </summary>
        public           Flowable EvaluateEachSexp(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    if (exp != Compound.nil)
		        return ResolveFunctorArgs(exp.car,frame,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this,11,exp.cdr,env,globals));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Label 11 target: the rest must be a one-element list.
        /// </summary>
        public           Flowable BindSingleItem(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.NewEventHandlerName, exp.car));
		        return cframe;
		    }
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Requires the VbSubDecl functor, then binds its fields through BindFirstTwoSlots.
        /// </summary>
        public           Flowable ResolveFunctorArgs(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.VbSubDecl)) != null)
		        return (Flowable) BindFirstTwoSlots(((Compound) exp).cdr,cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Like BindThreeThenEvaluate: it binds Modifiers and Type and splits the name string. Here
        /// the whole name is bound to SubName, and the remaining fields go to BindThreeArgs through
        /// label 10.
        /// </summary>
        public           Flowable BindFirstTwoSlots(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    bool result = (exp == Compound.nil);
		    if (!result)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.Modifiers, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil);
		    if (!result)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.Type, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil);
		    if (!result)
		        return EvaluateSubexpression(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this,10,exp.cdr,env,globals));
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Binds Args, Imps and Body in order, then requires exactly one more element, which must
        /// be a HandlesKeyword form. Running out of fields at any step gives the empty stream.
        /// </summary>
        public           Flowable BindThreeArgs(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    bool result = (exp == Compound.nil);
		    if (!result)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.Args, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil);
		    if (!result)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.Imps, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    result = (exp == Compound.nil);
		    if (!result)
		    {
		        cframe = cframe.addBinding(new Binding(Symbols.Body, exp.car));
		        exp = exp.cdr;
		    }
		    else
		        return KStream.theEmptyStream;
		    // A missing final element or a non-nil tail after it both fail.
		    result = (exp == Compound.nil || exp.cdr != Compound.nil);
		    if (!result)
		        return ResolveMarkedForm(exp.car,cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Requires the HandlesKeyword functor. Its entries after the functor are then bound as one
        /// segment.
        /// </summary>
        public           Flowable ResolveMarkedForm(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.HandlesKeyword)) != null)
		        return (Flowable) SegmentWrapper(((Compound) exp).cdr,cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Starts the segment at the first entry.
        /// </summary>
        public           Flowable SegmentWrapper(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    return (Flowable) CreateSegmentBinding(exp,exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Binds HandlesNames to every entry from exp to nil; this step cannot fail.
        /// </summary>
        public           Flowable CreateSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
       {
		    return cframe = cframe.addBinding(new Binding(Symbols.HandlesNames, new SegmentAtom(exp,(Compound) Compound.nil)));
		}
        
        /// <summary>
        /// Splits the name into CompName and EventName, then binds the whole name to SubName
        /// through label 9.
        /// </summary>
        public           Flowable EvaluateSubexpression(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    Flowable result4 = null;
		    result4 = EvaluateStringSexp(exp,cframe,env,globals);
		    return result4.flatmap(new GenericInternalFunction((DelayedCallInterface) this,9,exp,env,globals));
		}
        
        /// <summary>
        /// Label 9 target: adds SubName to each split frame.
        /// </summary>
        public           Flowable AddSymbolToFrame(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    cframe = cframe.addBinding(new Binding(Symbols.SubName, exp));
		    return cframe;
		}
        
        /// <summary>
        /// Only a StringAtom can be split; other expressions give the empty stream.
        /// </summary>
        public           Flowable EvaluateStringSexp(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp is StringAtom))
		        return EvaluateCharListSexp(((StringAtom) exp).toCharList(),cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        public           Flowable EvaluateCharListSexp(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    return (Flowable) InterleaveSegmentsAlt(exp,exp,cframe,env,globals);
		}
        
        /// <summary>
        /// The same last-separator scan as InterleaveSegments, resumed from the next character
        /// through label 8 instead of label 30.
        /// </summary>
        public           Flowable InterleaveSegmentsAlt(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
       {
		    Frame frame = cframe;
		    Flowable result = null;
		    SegmentAtom sg = new SegmentAtom(iseg,exp);
		    cframe = cframe.addBinding(new Binding(Symbols.CompName, sg));
		    while (exp != Compound.nil)
		    {
		        if ((result = EvaluateRemainder(exp,cframe,env,globals)) != KStream.theEmptyStream)
		            return result.interleave(new GenericPromise((DelayedCallInterface) this,8,exp,iseg,frame,env,globals));
		        exp = exp.cdr;
		        sg.setEnd(exp);
		    }
		    return EvaluateRemainder(exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Succeeds only on the separator character and drops it before EventName is bound.
        /// </summary>
        public           Flowable EvaluateRemainder(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp != Compound.nil && exp.car.equalp(Literals.z1132027)))
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    return EvaluateSegmentList(exp,exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Same as EvaluateSegments. EventName must contain no separator, and multi-frame results
        /// continue through label 7.
        /// </summary>
        public           Flowable EvaluateSegmentList(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
       {
		    Flowable result = null;
		    Frame frame = cframe;
		    SegmentAtom sg = new SegmentAtom(iseg,exp);
		    cframe = cframe.addBinding(new Binding(Symbols.EventName, sg));
		    while (exp != Compound.nil)
		    {
		        if ((result = CheckResultIsEmpty(exp.car,frame,env,globals)) != KStream.theEmptyStream)
		        {
		            exp = exp.cdr;
		            if (result.isSingletonStream())
		                frame = (Frame) result.getHead();
		            else
		                return result.flatmap(new GenericInternalFunction((DelayedCallInterface) this,7,exp,iseg,env,globals));
		        }
		        else
		            return ReturnFrameIfNil(exp,cframe,env,globals);
		        sg.setEnd(exp);
		    }
		    return ReturnFrameIfNil(exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Gives the frame for a non-separator character and the empty stream on the separator.
        /// </summary>
        public           Flowable CheckResultIsEmpty(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if (CheckEqualValue(exp,cframe,env,globals) != KStream.theEmptyStream)return KStream.theEmptyStream;
		    return cframe;
		}
        
        /// <summary>
        /// Accepts only once every character has been consumed.
        /// </summary>
        public           Flowable ReturnFrameIfNil(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if (exp == Compound.nil)
		        return cframe;
		    else
		        return KStream.theEmptyStream;
		}
        
        /// <summary>
        /// Returns the frame when exp is the separator, otherwise the empty stream.
        /// </summary>
        public           Flowable CheckEqualValue(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if (!exp.equalp(Literals.z1132027))return KStream.theEmptyStream;
		    return cframe;
		}
        
        /// <summary>
        /// Body of closure 0. CompName and EventName become the Component and Event strings, and
        /// both are renamed where needed. Each HandlesNames entry is then rewritten with closure 1.
        /// Result is built as a VbSubDecl named Component + Literals.z1132131 + Event. The handler
        /// is recorded through CollectEventHandlerInformationForCSharp, and Result is returned.
        /// </summary>
        public           Flowable InitializeClosure(Environment env,Globals globals)
       {
		    ((Sexp) env.defineVariable(Symbols.Component, env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.Event, env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil),null,globals))).forceAllSolutions();
		    // Event is renamed before Component, and both before closure 1 is created. Closure 1
		    // compares against the raw CompName and EventName and substitutes these renamed values
		    // when they match.
		    env.setVariable(Symbols.Event, env.lookupVariable(Symbols.RenameThisEventIfNecessary).apply(env.lookupVariable(Symbols.Component).crossCons(((Sexp) Compound.nil).crossCons(env.lookupVariable(Symbols.Event).crossCons(env.lookupVariable(Symbols.Event).crossCons(Compound.nil)))),null,globals)).forceAllSolutions();
		    // RenameThisComponentIfNecessary receives the current Component and nil.
		    env.setVariable(Symbols.Component, env.lookupVariable(Symbols.RenameThisComponentIfNecessary).apply(env.lookupVariable(Symbols.Component).crossCons(((Sexp) Compound.nil).crossCons(Compound.nil)),null,globals)).forceAllSolutions();
		    // MapSegment applies closure 1 to each handles entry. The results are spread into a
		    // new HandlesKeyword form that replaces HandlesNames.
		    env.setVariable(Symbols.HandlesNames, env.lookupVariable(Symbols.HandlesKeyword).apply(env.lookupVariable(Symbols.MapSegment).apply(new SchemeClosure(1,env,globals).crossCons(env.lookupVariable(Symbols.HandlesNames).crossCons(Compound.nil)),null,globals).crossAppend(Compound.nil),null,globals)).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.Result, env.lookupVariable(Symbols.VbSubDecl).apply(env.lookupVariable(Symbols.Modifiers).crossCons(env.lookupVariable(Symbols.Type).crossCons(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.Component).crossCons(((Sexp) Literals.z1132131).crossCons(env.lookupVariable(Symbols.Event).crossCons(Compound.nil))),null,globals).crossCons(env.lookupVariable(Symbols.Args).crossCons(env.lookupVariable(Symbols.Imps).crossCons(env.lookupVariable(Symbols.Body).crossCons(env.lookupVariable(Symbols.HandlesNames).crossCons(Compound.nil))))))),null,globals))).forceAllSolutions();
		    // Called for effect only. The same joined name is recomputed here rather than read
		    // back from Result.
		    env.lookupVariable(Symbols.CollectEventHandlerInformationForCSharp).apply(env.lookupVariable(Symbols.Result).crossCons(env.lookupVariable(Symbols.Component).crossCons(env.lookupVariable(Symbols.Event).crossCons(env.lookupVariable(Symbols.NewEventHandlerName).crossCons(env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.Component).crossCons(((Sexp) Literals.z1132131).crossCons(env.lookupVariable(Symbols.Event).crossCons(Compound.nil))),null,globals).crossCons(Compound.nil))))),null,globals).forceAllSolutions();
		    return env.lookupVariable(Symbols.Result);
		}
        
        /// <summary>
        /// Pattern of closure 1: exactly one argument, a string split at Literals.z1132251 into
        /// ComponentName and EventNameText.
        /// </summary>
        public           Flowable BindSingleSymbol(Compound exp,Environment env,Globals globals)
       {
		    Frame frame = PairFrame.nil;
		    if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		        return EvaluateStringSymbol(exp.car,frame,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        public           Flowable EvaluateStringSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp is StringAtom))
		        return EvaluateSymbolChars(((StringAtom) exp).toCharList(),cframe,env,globals);
		    else
		        return KStream.theEmptyStream;
		}
        
        public           Flowable EvaluateSymbolChars(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    return (Flowable) InterleaveSymbols(exp,exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Unlike the earlier scans, the suffix is not checked, so every separator gives a split.
        /// Example with a, S, b, S, c: the scan first finds (a; b, S, c), and the promise (label 5)
        /// finds (a, S, b; c). apply uses only the first frame unless it is called with
        /// CallXOperator.
        /// </summary>
        public           Flowable InterleaveSymbols(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
       {
		    Frame frame = cframe;
		    Flowable result = null;
		    SegmentAtom sg = new SegmentAtom(iseg,exp);
		    cframe = cframe.addBinding(new Binding(Symbols.ComponentName, sg));
		    while (exp != Compound.nil)
		    {
		        if ((result = SkipSymbolEqual(exp,cframe,env,globals)) != KStream.theEmptyStream)
		            return result.interleave(new GenericPromise((DelayedCallInterface) this,5,exp,iseg,frame,env,globals));
		        exp = exp.cdr;
		        sg.setEnd(exp);
		    }
		    return SkipSymbolEqual(exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Succeeds only on the separator and drops it before EventNameText is bound.
        /// </summary>
        public           Flowable SkipSymbolEqual(Compound exp,Frame cframe,Environment env,Globals globals)
       {
		    if ((exp != Compound.nil && exp.car.equalp(Literals.z1132251)))
		        exp = exp.cdr;
		    else
		        return KStream.theEmptyStream;
		    return BindSymbolSegment(exp,exp,cframe,env,globals);
		}
        
        /// <summary>
        /// Binds EventNameText to everything after the separator, whatever it contains.
        /// </summary>
        public           Flowable BindSymbolSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
       {
		    return cframe = cframe.addBinding(new Binding(Symbols.EventNameText, new SegmentAtom(exp,(Compound) Compound.nil)));
		}
        
        /// <summary>
        /// Body of closure 1; it turns one handles entry into a new string. CName is Component when
        /// ComponentName equals CompName or Literals.m132232; otherwise it is ComponentName as
        /// written. EName is Event when EventNameText equals EventName; otherwise it is
        /// EventNameText. When CheckDefineCondition holds, Literals.z1132235 is appended to EName.
        /// </summary>
        public           Flowable ApplyDefineTransform(Environment env,Globals globals)
       {
		    // equalNames passes through label 1 (ReduceCondition), which makes the test an OR with
		    // a comparison against Literals.m132232.
		    Flowable equalNames = env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.ComponentName).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.CompName).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals);
		    ((Sexp) env.defineVariable(Symbols.CName, equalNames.flatmap(new GenericInternalFunction((DelayedCallInterface) this,1,env,globals)).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.ComponentName).crossAppend(Compound.nil),null,globals) : env.lookupVariable(Symbols.Component))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.EName, env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventNameText).crossAppend(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventName).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.EventNameText).crossAppend(Compound.nil),null,globals) : env.lookupVariable(Symbols.Event))).forceAllSolutions();
		    (CheckDefineCondition(env,globals).getHead() == Globals.FALSE ? (Flowable) Globals.TRUE : env.setVariable(Symbols.EName, env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.EName).crossCons(((Sexp) Literals.z1132235).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
		    // The result is CName, then Literals.m132130, then EName.
		    return env.lookupVariable(Symbols.StringAppend).apply(env.lookupVariable(Symbols.CName).crossCons(((Sexp) Literals.m132130).crossCons(env.lookupVariable(Symbols.EName).crossCons(Compound.nil))),null,globals);
		}
        
        /// <summary>
        /// Defines EventRef as a dotted reference of ComponentName and EName, and PossibleEventName
        /// as Literals.z1132239 + EName. The result is FALSE unless EventRef resolves to a name
        /// that IsFromUserLibrary accepts.
        /// </summary>
        public           Flowable CheckDefineCondition(Environment env,Globals globals)
       {
		    ((Sexp) env.defineVariable(Symbols.EventRef, env.lookupVariable(Symbols.DotRef).apply(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.ComponentName).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(Symbols.IdRef).apply(env.lookupVariable(Symbols.EName).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
		    ((Sexp) env.defineVariable(Symbols.PossibleEventName, env.lookupVariable(Symbols.StringAppend).apply(((Sexp) Literals.z1132239).crossCons(env.lookupVariable(Symbols.EName).crossCons(Compound.nil)),null,globals))).forceAllSolutions();
		    Flowable result;
		    if (env.lookupVariable(Symbols.IsFromUserLibrary).apply(MUtils.the_sexecuting(Symbols.ResolveCompleteName, env.lookupVariable(Symbols.EventRef)).apply((Compound) Compound.nil,null,globals).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
		    {
		        Flowable notShadowable;
		        // When the library test passes, the result is TRUE if PossibleEventName is not
		        // shadowable, or not overridable, or is a reserved name. These are tried left to
		        // right through labels 4, 3 and 2, stopping at the first non-FALSE.
		        if (env.lookupVariable(Symbols.IsShadowableProp).apply(env.lookupVariable(Symbols.PossibleEventName).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
		            notShadowable = Globals.FALSE;
		        else
		            notShadowable = Globals.TRUE;
		        result = notShadowable.flatmap(new GenericInternalFunction((DelayedCallInterface) this,4,env,globals));
		    }
		    else
		        result = Globals.FALSE;
		    return result;
		}
        
        /// <summary>
        /// Label 4 step of that OR chain: a non-FALSE value is the result, and FALSE moves on to
        /// the overridable test. A symbolic value cannot be decided here and raises
        /// UnknownErrorException.
        /// </summary>
        public           Flowable ReduceSymbolic(Sexp arg,Environment env,Globals globals)
       {
		    if (arg.symbolicP())
		        throw new UnknownErrorException("Condition not reducible to constant");
		    if (arg == Globals.FALSE)
		    {
		        Flowable notOverridable;
		        if (env.lookupVariable(Symbols.IsOverridableProp).apply(env.lookupVariable(Symbols.PossibleEventName).crossCons(Compound.nil),null,globals).getHead() != Globals.FALSE)
		            notOverridable = Globals.FALSE;
		        else
		            notOverridable = Globals.TRUE;
		        return notOverridable.flatmap(new GenericInternalFunction((DelayedCallInterface) this,3,env,globals));
		    }
		    return (Flowable) arg;
		}
        
        /// <summary>
        /// Label 3 step: a non-FALSE value is the result, and FALSE moves on to IsAReservedName.
        /// </summary>
        public           Flowable ReduceConditionalB(Sexp arg,Environment env,Globals globals)
       {
		    if (arg.symbolicP())
		        throw new UnknownErrorException("Condition not reducible to constant");
		    if (arg == Globals.FALSE)
		        return env.lookupVariable(Symbols.IsAReservedName).apply(env.lookupVariable(Symbols.PossibleEventName).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this,2,env,globals));
		    return (Flowable) arg;
		}
        
        /// <summary>
        /// Label 2, the last step: a constant value is passed through as the chain's result, so
        /// FALSE here makes the whole OR FALSE.
        /// </summary>
        public           Flowable ReduceToFalse(Sexp arg,Environment env,Globals globals)
       {
		    if (arg.symbolicP())
		        throw new UnknownErrorException("Condition not reducible to constant");
		    if (arg == Globals.FALSE)
		        return  Globals.FALSE;
		    return (Flowable) arg;
		}
        
        /// <summary>
        /// Label 1: a match with CompName is the result, and FALSE moves on to comparing
        /// ComponentName with Literals.m132232.
        /// </summary>
        public           Flowable ReduceCondition(Sexp arg,Environment env,Globals globals)
       {
		    if (arg.symbolicP())
		        throw new UnknownErrorException("Condition not reducible to constant");
		    // The second comparison ends in label 0, which passes its constant value through.
		    if (arg == Globals.FALSE)
		        return env.lookupVariable(Symbols.IsEqual).apply(env.lookupVariable(Symbols.StringKeyword).apply(env.lookupVariable(Symbols.ComponentName).crossAppend(Compound.nil),null,globals).crossCons(((Sexp) Literals.m132232).crossCons(Compound.nil)),null,globals).flatmap(new GenericInternalFunction((DelayedCallInterface) this,0,env,globals));
		    return (Flowable) arg;
		}
        
        /// <summary>
        /// Label 0: returns the comparison's constant value; a symbolic value raises
        /// UnknownErrorException.
        /// </summary>
        public           Flowable ReduceFalseCheck(Sexp arg,Environment env,Globals globals)
       {
		    if (arg.symbolicP())
		        throw new UnknownErrorException("Condition not reducible to constant");
		    if (arg == Globals.FALSE)
		        return  Globals.FALSE;
		    return (Flowable) arg;
		}
        
        /// <summary>
        /// Resumes a suspended step by its label. state holds the values given to the
        /// GenericInternalFunction or GenericPromise after the label, in constructor order. arg is
        /// the value taken from the stream, usually a frame. Labels 33, 28, 25, 18, 15, 14, 13, 12
        /// and 6 adjoin the head of arg to this closure's env and run a clause body once per frame,
        /// for apply's CallXOperator path.
        /// </summary>
        public override Flowable call(int label,object[] state,Sexp arg)
        {
            Flowable result = null;
            switch (label)
            {
				// InternalFunction.addjoinresult is a static field, written here and read by the
				// very next statement.
				case 33: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = InitializeEnvironment(InternalFunction.addjoinresult,(Globals) state[0]);
				case 32: return result = BindFourParts((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				case 31: return result = AddBinding((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				case 30: return result = InterleaveSegments(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
				case 29: return result = EvaluateSegments((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2],(Globals) state[3]);
				case 28: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = BuildFirstClauseResult(InternalFunction.addjoinresult,(Globals) state[0]);
				case 27: return result = MatchFirstArgument((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				case 26: return result = ResolveFunctor((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				case 25: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = DefineChainedFunctions(InternalFunction.addjoinresult,(Globals) state[0]);
				case 24: return result = MatchHeadExpression((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				// After the VbArg check, label 22 runs the table guard. It receives TheArg from
				// state[0] and this closure's own env rather than state[1].
				case 23: return result = EvaluateAlternative((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]).flatmap(new GenericInternalFunction((DelayedCallInterface) this,22,(Sexp) state[0],env,(Globals) state[2]));
				case 22: return result = ApplyEnvironmentBody((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				// CheckNotFalse decides whether the frame is kept. A single non-FALSE value
				// returns arg, the frame. FALSE drops it. A result with several values is filtered
				// value by value through label 20.
				case 21: 
					Flowable valexpr = null;
					if ((valexpr = CheckNotFalse(((Environment) state[0]).adjoin((Frame) arg),(Globals) state[1])) != KStream.theEmptyStream)
					    if (valexpr.isSingletonStream())
					    {
					        if ((valexpr != Globals.FALSE))
					            return arg;
					        return result = KStream.theEmptyStream;
					    }
					    else
					        return valexpr.flatmap(new GenericInternalFunction((DelayedCallInterface) this,20,arg));
					return result = KStream.theEmptyStream;
				// state[0] is the frame saved by label 21; it is returned for each non-FALSE
				// value.
				case 20: 
					if ((arg != Globals.FALSE))
						return result = (Flowable) state[0];
					return KStream.theEmptyStream;
				case 19: return result = AddSymbolBinding(arg,(Frame) state[0],(Environment) state[1],(Globals) state[2]);
				case 18: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = DefineSymbolValue(InternalFunction.addjoinresult,(Globals) state[0]);
				case 17: return result = MatchArgument((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				case 16: return result = EvaluateSpecialCase((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				case 15: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = LookupAndApply(InternalFunction.addjoinresult,(Globals) state[0]);
				case 14: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = ApplyVariable(InternalFunction.addjoinresult,(Globals) state[0]);
				case 13: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = BuildMatchResult(InternalFunction.addjoinresult,(Globals) state[0]);
				case 12: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = InitializeClosure(InternalFunction.addjoinresult,(Globals) state[0]);
				case 11: return result = BindSingleItem((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				case 10: return result = BindThreeArgs((Compound) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				case 9: return result = AddSymbolToFrame((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
				case 8: return result = InterleaveSegmentsAlt(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
				case 7: return result = EvaluateSegmentList((Compound) state[0],(Compound) state[1],(Frame) arg,(Environment) state[2],(Globals) state[3]);
				case 6: InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
					return result = ApplyDefineTransform(InternalFunction.addjoinresult,(Globals) state[0]);
				case 5: return result = InterleaveSymbols(((Compound) state[0]).cdr,(Compound) state[1],(Frame) state[2],(Environment) state[3],(Globals) state[4]);
				case 4: return result = ReduceSymbolic(arg,(Environment) state[0],(Globals) state[1]);
				case 3: return result = ReduceConditionalB(arg,(Environment) state[0],(Globals) state[1]);
				case 2: return result = ReduceToFalse(arg,(Environment) state[0],(Globals) state[1]);
				case 1: return result = ReduceCondition(arg,(Environment) state[0],(Globals) state[1]);
				case 0: return result = ReduceFalseCheck(arg,(Environment) state[0],(Globals) state[1]);
            }
            return result;
        }
        
		/// <summary>
		/// Selects which clause apply runs. It is set only by the constructor.
		/// </summary>
		public int closureid = 0;
		
		/// <summary>
		/// globals is accepted but not stored; only env reaches the base class.
		/// </summary>
		public SchemeClosure(int cid,Environment env,Globals globals):base(env)
		{closureid = cid;}
		
		/// <summary>
		/// Matches args with the clause for closureid. Normally only the first frame is used, and
		/// the body runs in env adjoined with it. With Symbols.CallXOperator, clauses 0, 1, 3, 4,
		/// 6, 7, 9, 10 and 11 instead flatmap the body over every frame through a labelled
		/// continuation. Clauses 2, 5, 8, 12 and 13 always use the first frame.
		/// </summary>
		public override Flowable apply(Compound args,Flowable exp,Globals globals)
		{
		    Flowable result = null;
		    Flowable argexp = null;
		    switch (closureid)
		    {
				case 13: 
					if ((argexp = BindTwoArguments(args,env,globals)) != KStream.theEmptyStream)
					{
					    result = RunFinalizer(env.adjoin((Frame) argexp.getHead()),globals);
					}
					break;
				case 12: 
					if ((argexp = BindSingleArgument(args,env,globals)) != KStream.theEmptyStream)
					{
					    result = RunAssignment(env.adjoin((Frame) argexp.getHead()),globals);
					}
					break;
				case 11: 
					if ((argexp = BindThreeArguments(args,env,globals)) != KStream.theEmptyStream)
					    if (exp != Symbols.CallXOperator)
					    {
					        result = BuildFirstClauseResult(env.adjoin((Frame) argexp.getHead()),globals);
					    }
					    else
					        return result = argexp.flatmap(new GenericInternalFunction((DelayedCallInterface) this,28,globals));
					break;
				case 10: 
					if ((argexp = BindFirstTwo(args,env,globals)) != KStream.theEmptyStream)
					    if (exp != Symbols.CallXOperator)
					    {
					        result = DefineChainedFunctions(env.adjoin((Frame) argexp.getHead()),globals);
					    }
					    else
					        return result = argexp.flatmap(new GenericInternalFunction((DelayedCallInterface) this,25,globals));
					break;
				case 9: 
					if ((argexp = BindTwoSymbols(args,env,globals)) != KStream.theEmptyStream)
					    if (exp != Symbols.CallXOperator)
					    {
					        result = DefineSymbolValue(env.adjoin((Frame) argexp.getHead()),globals);
					    }
					    else
					        return result = argexp.flatmap(new GenericInternalFunction((DelayedCallInterface) this,18,globals));
					break;
				case 8: 
					if ((argexp = BindFourItems(args,env,globals)) != KStream.theEmptyStream)
					{
					    result = ApplyFromEnvironment(env.adjoin((Frame) argexp.getHead()),globals);
					}
					break;
				case 7: 
					if ((argexp = MatchSecondArgument(args,env,globals)) != KStream.theEmptyStream)
					    if (exp != Symbols.CallXOperator)
					    {
					        result = LookupAndApply(env.adjoin((Frame) argexp.getHead()),globals);
					    }
					    else
					        return result = argexp.flatmap(new GenericInternalFunction((DelayedCallInterface) this,15,globals));
					break;
				case 6: 
					if ((argexp = MatchFirstSymbol(args,env,globals)) != KStream.theEmptyStream)
					    if (exp != Symbols.CallXOperator)
					    {
					        result = ApplyVariable(env.adjoin((Frame) argexp.getHead()),globals);
					    }
					    else
					        return result = argexp.flatmap(new GenericInternalFunction((DelayedCallInterface) this,14,globals));
					break;
				case 5: 
					if ((argexp = BindOneItem(args,env,globals)) != KStream.theEmptyStream)
					{
					    result = LookupSymbol(env.adjoin((Frame) argexp.getHead()),globals);
					}
					break;
				case 3: 
					if ((argexp = MatchExpressionArgs(args,env,globals)) != KStream.theEmptyStream)
					    if (exp != Symbols.CallXOperator)
					    {
					        result = BuildMatchResult(env.adjoin((Frame) argexp.getHead()),globals);
					    }
					    else
					        return result = argexp.flatmap(new GenericInternalFunction((DelayedCallInterface) this,13,globals));
					break;
				case 1: 
					if ((argexp = BindSingleSymbol(args,env,globals)) != KStream.theEmptyStream)
					    if (exp != Symbols.CallXOperator)
					    {
					        result = ApplyDefineTransform(env.adjoin((Frame) argexp.getHead()),globals);
					    }
					    else
					        return result = argexp.flatmap(new GenericInternalFunction((DelayedCallInterface) this,6,globals));
					break;
				case 4: 
					if ((argexp = EvaluateHead(args,env,globals)) != KStream.theEmptyStream)
					    if (exp != Symbols.CallXOperator)
					    {
					        result = InitializeEnvironment(env.adjoin((Frame) argexp.getHead()),globals);
					    }
					    else
					        return result = argexp.flatmap(new GenericInternalFunction((DelayedCallInterface) this,33,globals));
					break;
				case 2: 
					if ((argexp = BindTwoItems(args,env,globals)) != KStream.theEmptyStream)
					{
					    result = ApplyFirstClosure(env.adjoin((Frame) argexp.getHead()),globals);
					}
					break;
				case 0: 
					if ((argexp = EvaluateEachSexp(args,env,globals)) != KStream.theEmptyStream)
					    if (exp != Symbols.CallXOperator)
					    {
					        result = InitializeClosure(env.adjoin((Frame) argexp.getHead()),globals);
					    }
					    else
					        return result = argexp.flatmap(new GenericInternalFunction((DelayedCallInterface) this,12,globals));
					break;
            }
			// No match: under CallXOperator the result is the empty stream. Otherwise exp is
			// returned as is if it is a SymbolAtom, and any other exp raises
			// OutOfTheLanguageException.
			if (argexp == KStream.theEmptyStream)
			{
			    if (exp == Symbols.CallXOperator)
			        return KStream.theEmptyStream;
			    else if (exp is SymbolAtom)
			        return exp;
			    else
			        throw new OutOfTheLanguageException(exp);
			}
		    return result;
		}
		
		/// <summary>
		/// Rebinds the same clause to another environment. globals is passed as null, which the
		/// constructor does not use.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{return new SchemeClosure(closureid,env,null);}
        
        
    /// <summary>
    /// Accepts a Dot form with exactly two parts whose second part is a one-element Id equal to the
    /// frame's Name binding. The first part is bound to Item.
    /// </summary>
    [Serializable()]
    	public	class ExpressionMatcher : SchMatcherFunc
    	{

    		/// <summary>
    		/// The matching methods take an env parameter that hides this field.
    		/// </summary>
    		private Environment env = null;
		public ExpressionMatcher(Environment e)
		{
		env = e;
		}
    		public               Flowable MatchExpression(Sexp exp,Frame cframe,Environment env,Globals globals)
    	    {
    		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Dot)) != null)
    		        return  BindHeadSegment(((Compound) exp).cdr,cframe,env,globals);
    		    else
    		        return KStream.theEmptyStream;
    		}
            
            /// <summary>
            /// An empty tail fails. After Item is bound there must be exactly one more part.
            /// </summary>
            public           Flowable BindHeadSegment(Compound exp,Frame cframe,Environment env,Globals globals)
           {
    		    bool result = (exp == Compound.nil);
    		    if (!result)
    		    {
    		        cframe = cframe.addBinding(new Binding(Symbols.Item, exp.car));
    		        exp = exp.cdr;
    		    }
    		    else
    		        return KStream.theEmptyStream;
    		    result = (exp == Compound.nil || exp.cdr != Compound.nil);
    		    if (!result)
    		        return MatchSubexpression(exp.car,cframe,env,globals);
    		    else
    		        return KStream.theEmptyStream;
    		}
            
            /// <summary>
            /// Requires the Id functor on the second part of the Dot form.
            /// </summary>
            public           Flowable MatchSubexpression(Sexp exp,Frame cframe,Environment env,Globals globals)
           {
    		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)) != null)
    		        return (Flowable) MatchTerminal(((Compound) exp).cdr,cframe,env,globals);
    		    else
    		        return KStream.theEmptyStream;
    		}
            
            public           Flowable MatchTerminal(Compound exp,Frame cframe,Environment env,Globals globals)
           {
    		    // The negations accept only a one-element tail whose element is equalp to the
    		    // first value bound to Name. The frame is returned unchanged.
    		    if (!((exp == Compound.nil  || (exp.cdr != Compound.nil)) || !cframe.getBinding(Symbols.Name).firstValue().equalp(exp.car)))
    		        return cframe;
    		    else
    		        return KStream.theEmptyStream;
    		}
            
		    public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
		    {return (Flowable) MatchExpression(exp,cframe,env,globals);}
        
    	}

    /// <summary>
    /// Accepts an Id form equal to Name. Then, through label 0 of its own call, it binds the whole
    /// matched form to OldId.
    /// </summary>
    [Serializable()]
    	public	class ArgumentMatcher : SchMatcherFunc
    	{

    		private Environment env = null;
		public ArgumentMatcher(Environment e)
		{
		env = e;
		}
            
            /// <summary>
            /// Label 0 carries the matched expression exp in state[0], so OldId is bound to the
            /// whole Id form rather than its content.
            /// </summary>
            public           Flowable MatchArgumentExpr(Sexp exp,Frame cframe,Environment env,Globals globals)
           {
                Flowable result = null;
    		    result = (Flowable) MatchArgumentHead(exp,cframe,env,globals);
    		    return result.flatmap(new GenericInternalFunction((DelayedCallInterface) this,0,exp,env,globals));
    		}
            
            public           Flowable BindArgumentSymbol(Sexp exp,Frame cframe,Environment env,Globals globals)
           {
    		    cframe = cframe.addBinding(new Binding(Symbols.OldId, exp));
    		    return cframe;
    		}
            
            public           Flowable MatchArgumentHead(Sexp exp,Frame cframe,Environment env,Globals globals)
           {
    		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)) != null)
    		        return  MatchArgumentTail(((Compound) exp).cdr,cframe,env,globals);
    		    else
    		        return KStream.theEmptyStream;
    		}
            
            /// <summary>
            /// Accepts a one-element tail equalp to the first value bound to Name, and leaves the
            /// frame unchanged.
            /// </summary>
            public           Flowable MatchArgumentTail(Compound exp,Frame cframe,Environment env,Globals globals)
           {
    		    if (!((exp == Compound.nil  || (exp.cdr != Compound.nil)) || !cframe.getBinding(Symbols.Name).firstValue().equalp(exp.car)))
    		        return cframe;
    		    else
    		        return KStream.theEmptyStream;
    		}
            
            /// <summary>
            /// Only label 0 is dispatched; any other label returns null.
            /// </summary>
            public override Flowable call(int label,object[] state,Sexp arg)
            {
                Flowable result = null;
                switch (label)
                {
    				case 0: return result = BindArgumentSymbol((Sexp) state[0],(Frame) arg,(Environment) state[1],(Globals) state[2]);
                }
                return result;
            }

		    public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
		    {return (Flowable) MatchArgumentExpr(exp,cframe,env,globals);}
        
    	}

    /// <summary>
    /// Accepts an Id form whose single element equals Name, and adds no bindings.
    /// </summary>
    [Serializable()]
    	public	class LiteralMatcher : SchMatcherFunc
    	{

    		private Environment env = null;
		public LiteralMatcher(Environment e)
		{
		env = e;
		}
    		public               Flowable MatchLiteral(Sexp exp,Frame cframe,Environment env,Globals globals)
    	    {
    		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Id)) != null)
    		        return  MatchLiteralTail(((Compound) exp).cdr,cframe,env,globals);
    		    else
    		        return KStream.theEmptyStream;
    		}
            
            /// <summary>
            /// The same single-element comparison with Name as in the other Id matchers.
            /// </summary>
            public           Flowable MatchLiteralTail(Compound exp,Frame cframe,Environment env,Globals globals)
           {
    		    if (!((exp == Compound.nil  || (exp.cdr != Compound.nil)) || !cframe.getBinding(Symbols.Name).firstValue().equalp(exp.car)))
    		        return cframe;
    		    else
    		        return KStream.theEmptyStream;
    		}
            
		    public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
		    {return (Flowable) MatchLiteral(exp,cframe,env,globals);}
        
    	}

    /// <summary>
    /// Accepts an IdMarked form with exactly one part and binds that part to Name. It does not
    /// compare against any existing Name.
    /// </summary>
    [Serializable()]
    	public	class QuoteBindingMatcher : SchMatcherFunc
    	{

    		private Environment env = null;
		public QuoteBindingMatcher(Environment e)
		{
		env = e;
		}
            
            public           Flowable MatchQuoteExpr(Sexp exp,Frame cframe,Environment env,Globals globals)
           {
    		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdMarked)) != null)
    		        return  BindQuoteArgument(((Compound) exp).cdr,cframe,env,globals);
    		    else
    		        return KStream.theEmptyStream;
    		}
            
            /// <summary>
            /// An empty tail or more than one part fails.
            /// </summary>
            public           Flowable BindQuoteArgument(Compound exp,Frame cframe,Environment env,Globals globals)
           {
    		    if (!((exp == Compound.nil  || (exp.cdr != Compound.nil))))
    		    {
    		        cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
    		        return cframe;
    		    }
    		    else
    		        return KStream.theEmptyStream;
    		}
            
		    public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
		    {return (Flowable) MatchQuoteExpr(exp,cframe,env,globals);}
        
    	}

    /// <summary>
    /// Accepts an IdMarkedDot form with exactly one part and binds that part to Name.
    /// </summary>
    [Serializable()]
    	public	class SymbolBindingMatcher : SchMatcherFunc
    	{

    		private Environment env = null;
		public SymbolBindingMatcher(Environment e)
		{
		env = e;
		}
    		public               Flowable MatchSymbolExpr(Sexp exp,Frame cframe,Environment env,Globals globals)
    	    {
    		    if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.IdMarkedDot)) != null)
    		        return  BindSymbolArgument(((Compound) exp).cdr,cframe,env,globals);
    		    else
    		        return KStream.theEmptyStream;
    		}
            
            /// <summary>
            /// An empty tail or more than one part fails.
            /// </summary>
            public           Flowable BindSymbolArgument(Compound exp,Frame cframe,Environment env,Globals globals)
           {
    		    if (!((exp == Compound.nil  || (exp.cdr != Compound.nil))))
    		    {
    		        cframe = cframe.addBinding(new Binding(Symbols.Name, exp.car));
    		        return cframe;
    		    }
    		    else
    		        return KStream.theEmptyStream;
    		}
            
		    public override Flowable match(Sexp exp,Frame cframe,Environment env,Globals globals)
		    {return (Flowable) MatchSymbolExpr(exp,cframe,env,globals);}
        
    	}
    }
}
