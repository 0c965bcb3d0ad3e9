/*
 * Rewrites nested web-item descriptions through five rule bodies held in one closure class, with
 * closureid choosing the body. apply passes the call arguments to a matching method, which returns
 * either a binding frame or KStream.theEmptyStream. On a match it extends the captured environment
 * with the first frame and runs the body, which calls functions looked up in that environment.
 * Matches that can have several solutions are built as lazy streams: flatmap and interleave
 * receive GenericInternalFunction or GenericPromise objects carrying a label and saved state, and
 * call later resumes the step for that label. Body 2 creates an id-3 closure over its own
 * environment, so body 3 can read the WebItems binding made there.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_xfc_dmbttft1_mtq 
{
    ///<summary>
    /// Generated Serializable AtomClosure
    ///</summary>
    [System.Serializable]
    public class RuleClosure2 : ClosureAtom
    {
        ///<summary>
        /// Closure ID
        ///</summary>
        public int closureid = 0;
    
        ///<summary>
        /// Constructor of Serializable AtomClosure
        ///</summary>
        public RuleClosure2(int cid, Environment env,Globals globals) : base(env)
        {
            // globals is not stored; only the id and, through the base constructor, the
            // environment are kept, so a copy needs just these two.
            closureid = cid;
        }
    
        ///<summary>
        /// Entry point of closure1130427007857
        ///</summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
        Flowable res = null;
        Flowable argstream = null;
        // Each case first runs a parser that returns KStream.theEmptyStream on no match, and
        // otherwise a frame or stream of frames whose head is adjoined to env before the body
        // runs. An id outside 0–4 matches no case and leaves argstream null, so apply returns
        // null.
        switch(closureid){
            case 3:
                // Id 3 is the per-index step created by ApplySingleArg: one argument, bound as
                // IndexI.
                argstream = ParseSingleArgAlt(args, env, globals);
                if(argstream != KStream.theEmptyStream){
                    res = RunSingleArgAlt(env.adjoin((Frame)argstream.getHead()), globals);
                }
                break;
            case 4:
                // Id 4 takes exactly four arguments; any other count yields the empty stream and
                // the fallback below.
                argstream = ParseFourArgs(args, env, globals);
                if(argstream != KStream.theEmptyStream){
                    res = ApplyFourArgs(env.adjoin((Frame)argstream.getHead()), globals);
                }
                break;
            case 2:
                // Id 2 takes exactly one argument, the WebItems list.
                argstream = ParseSingleArg(args, env, globals);
                if(argstream != KStream.theEmptyStream){
                    res = ApplySingleArg(env.adjoin((Frame)argstream.getHead()), globals);
                }
                break;
            case 1:
                // Ids 1 and 0 match against the elements of a segment argument and can produce
                // several frames. Outside a CallXOperator call only the first frame is used. Under
                // CallXOperator every frame is expanded through flatmap, routed back through call
                // with label 4 here or label 0 below.
                argstream = ApplyFirstGoal(args, env, globals);
                if(argstream != KStream.theEmptyStream){
                    if(exp != WebClassKeywords.CallXOperator){
                        // The result is EventName followed by the items AddWebItemEvents yields
                        // for OtherEvents. For a segment (E1 X) where E1 carries the name click,
                        // it is click followed by the output for (X).
                        res = ExpandGoalList(env.adjoin((Frame)argstream.getHead()), globals);
                    }else{
                        res = argstream.flatmap(new GenericInternalFunction(this,4, new object[] { globals }));
                    }
                }
                break;
            case 0:
                argstream = ApplySegmentGoal(args, env, globals);
                if(argstream != KStream.theEmptyStream){
                    if(exp != WebClassKeywords.CallXOperator){
                        res = CollectAllGoals(env.adjoin((Frame)argstream.getHead()), globals);
                    }else{
                        res = argstream.flatmap(new GenericInternalFunction(this,0, new object[] { globals }));
                    }
                }
                break;
            }
        // No match: under CallXOperator this just means no solutions. Otherwise a symbol
        // expression is returned unchanged, and any other expression is rejected with
        // OutOfTheLanguageException.
        if (argstream == KStream.theEmptyStream) {
            if (exp == WebClassKeywords.CallXOperator) {
                res = KStream.theEmptyStream;
            } else { 
                if (exp is SymbolAtom) { 
                    res = exp; 
                } else {
                     throw new OutOfTheLanguageException(exp); 
                } 
            }
        }

        return res;
        }

        ///<summary>
        /// Copy method for Closure
        ///</summary>
        public override ClosureAtom getcopy(Environment env)
        {
            // The copy keeps the rule id and takes the new environment; globals is passed as null
            // because the constructor does not keep it.
            return new RuleClosure2(closureid, env, null);
        }




    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ParseFourArgs(Compound exp, Environment env, Globals globals) {
        // Binds the four arguments in order to Properties, Attributes, Declarations and Options,
        // so (p a d o) gives Properties=p and Options=o. The returned Frame serves directly as the
        // one-element match result.
        Frame cframe = PairFrame.nil;
        if (exp.Length() == 4) {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.Properties , exp.car));
            
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(WebClassKeywords.Attributes , exp.car));
            
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(WebClassKeywords.Declarations , exp.car));
            
            exp = exp.cdr;
            cframe = cframe.addBinding(new Binding(WebClassKeywords.Options , exp.car));
            
            exp = exp.cdr;
            return cframe;
        }
         else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Builds one list through SegmentSymbol. Its first element is ProcessProps applied to the
    /// elements of reversed Properties; crossAppend splices them in as separate arguments. Reversed
    /// Attributes, Declarations and Options follow, each passed through SegmentReverse on its own.
    /// </summary>
    public Flowable ApplyFourArgs(Environment env, Globals globals) { return (env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.ProcessProps).apply(env.lookupVariable(WebClassKeywords.SegmentReverse).apply(env.lookupVariable(WebClassKeywords.Properties).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(WebClassKeywords.SegmentReverse).apply(env.lookupVariable(WebClassKeywords.Attributes).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WebClassKeywords.SegmentReverse).apply(env.lookupVariable(WebClassKeywords.Declarations).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(WebClassKeywords.SegmentReverse).apply(env.lookupVariable(WebClassKeywords.Options).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals)); }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ParseSingleArg(Compound exp, Environment env, Globals globals) {
        Frame cframe = PairFrame.nil;
        // The test accepts exactly one argument: it fails on an empty list and on a list with a
        // second element.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.WebItems , exp.car));
            
            return cframe;
        }
         else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Calls IterN with the length of WebItems and a fresh id-3 closure over this environment. That
    /// closure inherits WebItems from env, so DefineAndExpand can look it up alongside the IndexI
    /// it is given. With three web items, IterN receives 3 and the closure.
    /// </summary>
    public Flowable ApplySingleArg(Environment env, Globals globals) { return (env.lookupVariable(WebClassKeywords.IterN).apply(env.lookupVariable(WebClassKeywords.SegmentLength).apply(env.lookupVariable(WebClassKeywords.WebItems).crossCons(Compound.nil), null, globals).crossCons(new RuleClosure2(3, env,  globals).crossCons(Compound.nil)), null, globals)); }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ParseSingleArgAlt(Compound exp, Environment env, Globals globals) {
        // Same one-argument shape as ParseSingleArg, but the value is bound as IndexI.
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.IndexI , exp.car));
            
            return cframe;
        }
         else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// Body of id 3; it only delegates.
    /// </summary>
    public Flowable RunSingleArgAlt(Environment env, Globals globals) { return DefineAndExpand(env, globals); }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable DefineAndExpand(Environment env, Globals globals) {
        ((Sexp) env.defineVariable(WebClassKeywords.Elem, env.lookupVariable(WebClassKeywords.SegmentRef).apply(env.lookupVariable(WebClassKeywords.IndexI).crossCons(env.lookupVariable(WebClassKeywords.WebItems).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
        // Elem was defined above as SegmentRef applied to IndexI and WebItems, and forced so the
        // binding exists before ResolveSolutions reads its head.
        return ResolveSolutions(env, globals);
    }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ResolveSolutions(Environment env, Globals globals) { Sexp rbranch =  env.lookupVariable(WebClassKeywords.Elem).getHead(); Flowable cond = null; Frame cframe = PairFrame.nil; if ((cond = MatchSecondClause(rbranch, cframe, env,  globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame)cond.getHead());  return ExpandSolutions(env, globals); } if ((cond = MatchFirstClause(rbranch, cframe, env,  globals)) != KStream.theEmptyStream) { env = env.adjoin((Frame)cond.getHead());  return (env.lookupVariable(WebClassKeywords.PutHash).apply(env.lookupVariable(WebClassKeywords.WebItemName).crossCons(env.lookupVariable(WebClassKeywords.WebItemPropertiesGlobal).crossCons(env.lookupVariable(WebClassKeywords.AddWebItemProp).apply(env.lookupVariable(WebClassKeywords.ElemsList).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals)); } return Compound.nil; }

    /// <summary>
    /// This is the fallback clause of ResolveSolutions. Any AmpVbWebItemObject element with a type
    /// and a name matches here, so ResolveSolutions tries MatchSecondClause first; in the other
    /// order the event-aware clause would never be reached. On success the whole tail after the
    /// name becomes ElemsList and is stored by PutHash under WebItemName in WebItemPropertiesGlobal
    /// after AddWebItemProp. If neither clause matches, ResolveSolutions returns Compound.nil.
    /// </summary>
    public Flowable MatchFirstClause(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpVbWebItemObject)) != null) { return BindClauseHead(((Compound) exp).cdr, cframe, env,  globals); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable BindClauseHead(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Type and name are both required; a list with fewer than two elements fails with the
        // empty stream.
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.TypeSymbol , exp.car));
            
            exp = exp.cdr;
        }
         else {
            return KStream.theEmptyStream;
        }
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.WebItemName , exp.car));
            
            exp = exp.cdr;
        }
         else {
            return KStream.theEmptyStream;
        }
        // Both segment bounds start at the remaining tail.
        return BindClauseSegment(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// The segment runs from exp to the end of the list, so ElemsList is everything after the name,
    /// possibly empty.
    /// </summary>
    public Flowable BindClauseSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return (cframe = cframe.addBinding(new Binding(WebClassKeywords.ElemsList , new SegmentAtom(exp, Compound.nil)))); }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ExpandSolutions(Environment env, Globals globals) {
        // Stores the properties with the event object cut out. ElemOne (the elements before it)
        // and ElemTwo (the elements after it) are joined through SegmentSymbol and passed to
        // AddWebItemProp. This put is forced at once because its value is dropped and only the
        // next put is returned.
        env.lookupVariable(WebClassKeywords.PutHash).apply(env.lookupVariable(WebClassKeywords.WebItemName).crossCons(env.lookupVariable(WebClassKeywords.WebItemPropertiesGlobal).crossCons(env.lookupVariable(WebClassKeywords.AddWebItemProp).apply(env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.ElemOne).crossAppend(env.lookupVariable(WebClassKeywords.ElemTwo).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals).forceAllSolutions();
        // The returned put records, under WebItemName in DefinedUserEvents, the EventsDecl entries
        // run through AddWebItemEvents.
        return (env.lookupVariable(WebClassKeywords.PutHash).apply(env.lookupVariable(WebClassKeywords.WebItemName).crossCons(env.lookupVariable(WebClassKeywords.DefinedUserEvents).crossCons(env.lookupVariable(WebClassKeywords.AddWebItemEvents).apply(env.lookupVariable(WebClassKeywords.EventsDecl).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals));
    }

    /// <summary>
    /// Uses the same functor as MatchFirstClause, but the tail must also contain an element that
    /// passes MatchThirdFunctor.
    /// </summary>
    public Flowable MatchSecondClause(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpVbWebItemObject)) != null) { return BindSecondClauseHead(((Compound) exp).cdr, cframe, env,  globals); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable BindSecondClauseHead(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Requires a type and a name, just as BindClauseHead does.
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.TypeSymbol , exp.car));
            
            exp = exp.cdr;
        }
         else {
            return KStream.theEmptyStream;
        }
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.WebItemName , exp.car));
            
            exp = exp.cdr;
        }
         else {
            return KStream.theEmptyStream;
        }
        // The search for the event object starts with an empty prefix at the first element after
        // the name.
        return InterleaveSegments(exp, exp, cframe, env, globals);
    }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable InterleaveSegments(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
        // oenv keeps the frame without ElemOne, so a resumed search binds a new segment instead of
        // reusing s.
        Frame oenv = cframe;
        Flowable res = null;
        // s starts empty, with start and end both at iseg, and grows through setEnd as the scan
        // moves on.
        SegmentAtom s = new SegmentAtom(iseg, exp);
        cframe = cframe.addBinding(new Binding(WebClassKeywords.ElemOne , s));
        // Scans left to right, trying the element at each position as the event object. For the
        // tail (a R b) where only R matches: a fails, s becomes (a), R matches and ElemTwo is (b).
        while (exp != Compound.nil) {
            if ((res = FlatmapRest(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                // The first hit is returned at once. The label-8 promise resumes the scan one
                // element later, so matches of later elements are interleaved lazily into the
                // stream.
                return res.interleave(new GenericPromise(this, 8, new object[] { exp, iseg, oenv, env, globals }));
            }
            exp = exp.cdr;
            // Moving the end adds the element just rejected to the ElemOne prefix.
            s.setEnd(exp);
        }
        // exp is nil here, so this yields the empty stream when no element matched.
        return FlatmapRest(exp, cframe, env, globals);
    }

    /// <summary>
    /// Matches the current element as the event object; each resulting frame goes through label 7,
    /// which binds ElemTwo to the elements after it.
    /// </summary>
    public Flowable FlatmapRest(Compound exp, Frame cframe, Environment env, Globals globals) { if (exp != Compound.nil) { return MatchThirdFunctor(exp.car, cframe, env,  globals).flatmap(new GenericInternalFunction(this,7, new object[] { exp.cdr, env, globals })); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable CollectSegmentBinding(Compound exp, Frame cframe, Environment env, Globals globals) { return BindSegmentRest(exp, exp, cframe, env, globals); }

    /// <summary>
    /// ElemTwo runs to the end of the list.
    /// </summary>
    public Flowable BindSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return (cframe = cframe.addBinding(new Binding(WebClassKeywords.ElemTwo , new SegmentAtom(exp, Compound.nil)))); }

    /// <summary>
    /// The event object must have functor AmpRubyObject. Its arguments are checked in order: a type
    /// entry, then an event-count property, then the declarations.
    /// </summary>
    public Flowable MatchThirdFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpRubyObject)) != null) { return FlatmapThird(((Compound) exp).cdr, cframe, env,  globals); } return KStream.theEmptyStream; }

    /// <summary>
    /// The first argument must pass MatchFifthFunctor; label 6 then continues with the rest.
    /// </summary>
    public Flowable FlatmapThird(Compound exp, Frame cframe, Environment env, Globals globals) { if (exp != Compound.nil) { return MatchFifthFunctor(exp.car, cframe, env,  globals).flatmap(new GenericInternalFunction(this,6, new object[] { exp.cdr, env, globals })); } return KStream.theEmptyStream; }

    /// <summary>
    /// The next argument must be the AmpVbProp event-count entry; label 5 then binds what follows
    /// as EventsDecl.
    /// </summary>
    public Flowable FlatmapFourth(Compound exp, Frame cframe, Environment env, Globals globals) { if (exp != Compound.nil) { return MatchFourthFunctor(exp.car, cframe, env,  globals).flatmap(new GenericInternalFunction(this,5, new object[] { exp.cdr, env, globals })); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ProcessRestSegment(Compound exp, Frame cframe, Environment env, Globals globals) { return BindRestSegment(exp, exp, cframe, env, globals); }

    /// <summary>
    /// EventsDecl holds every remaining argument of the event object, possibly none.
    /// </summary>
    public Flowable BindRestSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return (cframe = cframe.addBinding(new Binding(WebClassKeywords.EventsDecl , new SegmentAtom(exp, Compound.nil)))); }

    public Flowable MatchFourthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpVbProp)) != null) { return ParseEqualityGoal(((Compound) exp).cdr, cframe, env,  globals); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ParseEqualityGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Accepts exactly three arguments with EventCountKey first, binding the second as
        // NumberSymbol and the third as SymbolF. (EventCountKey 2 f) gives NumberSymbol=2 and
        // SymbolF=f.
        bool z = (exp.Length() == 3);
        if (z) {
             z = (exp.car.equalp(WebClassKeys.EventCountKey));
            if (!z) {
                return KStream.theEmptyStream;
            }
        }
         else {
            return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(WebClassKeywords.NumberSymbol , exp.car));
        
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(WebClassKeywords.SymbolF , exp.car));
        
        exp = exp.cdr;
        return cframe;
    }

    /// <summary>
    /// Type check for the event object: functor AmpType with a single argument equal to EventsKey.
    /// </summary>
    public Flowable MatchFifthFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpType)) != null) { return CheckEmptyTail(((Compound) exp).cdr, cframe, env,  globals); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable CheckEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Succeeds only for a one-element list whose element is equalp EventsKey. It binds nothing
        // and passes the incoming frame through.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(WebClassKeys.EventsKey))) {
            return cframe;
        }
         else {
            return KStream.theEmptyStream;
        }
    }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ApplyFirstGoal(Compound exp, Environment env, Globals globals) {
        // Body 1 expects one argument that is a SegmentAtom; anything else, or a different count,
        // gives the empty stream.
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return MatchGoalAtom(exp.car, cframe, env, globals);
        }
         else {
            return KStream.theEmptyStream;
        }
    }

    /// <summary>
    /// The segment's list value is matched element by element.
    /// </summary>
    public Flowable MatchGoalAtom(Sexp exp, Frame cframe, Environment env, Globals globals) { if (exp is SegmentAtom) { return FlatmapSegmentGoals(((SegmentAtom) exp).segmentValue(), cframe, env,  globals); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable FlatmapSegmentGoals(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Only the first element is examined. It must be an AmpRubyObject event entry, and label 3
        // then binds the rest of the list as OtherEvents. An empty segment fails.
        if (exp != Compound.nil) {
            return MatchGoalFunctor(exp.car, cframe, env,  globals).flatmap(new GenericInternalFunction(this,3, new object[] { exp.cdr, env, globals }));
        }
         else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable BindGoalSegment(Compound exp, Frame cframe, Environment env, Globals globals) { return BindGoalSegmentRest(exp, exp, cframe, env, globals); }

    /// <summary>
    /// OtherEvents is the rest of the segment after the matched entry.
    /// </summary>
    public Flowable BindGoalSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return (cframe = cframe.addBinding(new Binding(WebClassKeywords.OtherEvents , new SegmentAtom(exp, Compound.nil)))); }

    /// <summary>
    /// Entry shape: AmpRubyObject whose arguments start with an AmpType entry, then an AmpVbProp
    /// name entry. The remaining arguments become EventProp through label 1.
    /// </summary>
    public Flowable MatchGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpRubyObject)) != null) { return FlatmapGoalsTail(((Compound) exp).cdr, cframe, env,  globals); } return KStream.theEmptyStream; }

    /// <summary>
    /// Label 2 continues with the arguments after the type entry.
    /// </summary>
    public Flowable FlatmapGoalsTail(Compound exp, Frame cframe, Environment env, Globals globals) { if (exp != Compound.nil) { return MatchThirdGoalFunctor(exp.car, cframe, env,  globals).flatmap(new GenericInternalFunction(this,2, new object[] { exp.cdr, env, globals })); } return KStream.theEmptyStream; }

    /// <summary>
    /// Label 1 binds whatever follows the name entry.
    /// </summary>
    public Flowable FlatmapSecondGoal(Compound exp, Frame cframe, Environment env, Globals globals) { if (exp != Compound.nil) { return MatchSecondGoalFunctor(exp.car, cframe, env,  globals).flatmap(new GenericInternalFunction(this,1, new object[] { exp.cdr, env, globals })); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable BindSecondSegment(Compound exp, Frame cframe, Environment env, Globals globals) { return BindSecondSegmentRest(exp, exp, cframe, env, globals); }

    /// <summary>
    /// EventProp holds the remaining arguments of the entry, possibly none.
    /// </summary>
    public Flowable BindSecondSegmentRest(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return (cframe = cframe.addBinding(new Binding(WebClassKeywords.EventProp , new SegmentAtom(exp, Compound.nil)))); }

    public Flowable MatchSecondGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpVbProp)) != null) { return ParseTripleGoal(((Compound) exp).cdr, cframe, env,  globals); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ParseTripleGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Exactly three arguments with NameKey first; the second is bound as EventName and the
        // third as SymbolF.
        bool z = (exp.Length() == 3);
        if (z) {
             z = (exp.car.equalp(WebClassKeys.NameKey));
            if (!z) {
                return KStream.theEmptyStream;
            }
        }
         else {
            return KStream.theEmptyStream;
        }
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(WebClassKeywords.EventName , exp.car));
        
        exp = exp.cdr;
        cframe = cframe.addBinding(new Binding(WebClassKeywords.SymbolF , exp.car));
        
        exp = exp.cdr;
        return cframe;
    }

    /// <summary>
    /// Unlike MatchFifthFunctor, this accepts any single type argument and binds it as EventT.
    /// </summary>
    public Flowable MatchThirdGoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) { if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, WebClassKeywords.AmpType)) != null) { return BindSingleGoal(((Compound) exp).cdr, cframe, env,  globals); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable BindSingleGoal(Compound exp, Frame cframe, Environment env, Globals globals) {
        // Exactly one argument is required.
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.EventT , exp.car));
            
            return cframe;
        }
         else {
            return KStream.theEmptyStream;
        }
    }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ExpandGoalList(Environment env, Globals globals) { return (env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.EventName).crossCons(env.lookupVariable(WebClassKeywords.AddWebItemEvents).apply(env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.OtherEvents).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals)); }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable ApplySegmentGoal(Compound exp, Environment env, Globals globals) {
        // Body 0 also needs a single SegmentAtom argument, but it accepts any non-empty segment.
        Frame cframe = PairFrame.nil;
        if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
            return MatchSegmentGoal(exp.car, cframe, env, globals);
        }
         else {
            return KStream.theEmptyStream;
        }
    }

    public Flowable MatchSegmentGoal(Sexp exp, Frame cframe, Environment env, Globals globals) { if (exp is SegmentAtom) { return BindSegmentHead(((SegmentAtom) exp).segmentValue(), cframe, env,  globals); } return KStream.theEmptyStream; }


    ///<summary>
    /// Generated body for closure1130427007857
    ///</summary>
    public Flowable BindSegmentHead(Compound exp, Frame cframe, Environment env, Globals globals) {
        // The first element is bound as Other without any shape check; an empty segment fails.
        if (exp != Compound.nil) {
            cframe = cframe.addBinding(new Binding(WebClassKeywords.Other , exp.car));
            
            exp = exp.cdr;
        }
         else {
            return KStream.theEmptyStream;
        }
        return BindSegmentTail(exp, exp, cframe, env, globals);
    }

    /// <summary>
    /// RestProp holds the rest of the segment.
    /// </summary>
    public Flowable BindSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) { return (cframe = cframe.addBinding(new Binding(WebClassKeywords.RestProp , new SegmentAtom(exp, Compound.nil)))); }

    /// <summary>
    /// Drops the first element: the result is just the items AddWebItemEvents yields for RestProp,
    /// spliced into a SegmentSymbol list. For (X E2) it is the output for (E2).
    /// </summary>
    public Flowable CollectAllGoals(Environment env, Globals globals) { return (env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.AddWebItemEvents).apply(env.lookupVariable(WebClassKeywords.SegmentSymbol).apply(env.lookupVariable(WebClassKeywords.RestProp).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals)); }


    ///<summary>
    /// Dispatch of delayed calls for closure1130427007857
    ///</summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
        Flowable res = null;
        // The labels match those passed to GenericInternalFunction and GenericPromise above. For
        // the matching steps, arg is the frame from the previous match, and state holds the
        // remaining list, the environment and globals.
        switch(label){
            case 8:
                // Label 8 resumes InterleaveSegments after the element that already matched,
                // starting from the saved frame oenv.
                res = InterleaveSegments(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 7:
                // Label 7 binds ElemTwo after an event object has matched.
                res = CollectSegmentBinding((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 6:
                // Label 6 follows a passed type entry and checks the event-count entry.
                res = FlatmapFourth((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5:
                // Label 5 follows the event-count entry and binds EventsDecl.
                res = ProcessRestSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 4:
                // Labels 4 and 0 serve CallXOperator calls. Each frame is adjoined to the
                // closure's environment, kept in InternalFunction.addjoinresult, and expanded by
                // the body of id 1 or id 0. state[0] is globals.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                res = ExpandGoalList(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 3:
                // Label 3 binds OtherEvents after a whole entry has matched.
                res = BindGoalSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 2:
                // Label 2 follows the type entry and checks the name entry.
                res = FlatmapSecondGoal((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1:
                // Label 1 binds EventProp after the name entry.
                res = BindSecondSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0:
                // Same as label 4, but for the body of id 0.
                InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
                res = CollectAllGoals(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            }
        return res;
    }

}
}
