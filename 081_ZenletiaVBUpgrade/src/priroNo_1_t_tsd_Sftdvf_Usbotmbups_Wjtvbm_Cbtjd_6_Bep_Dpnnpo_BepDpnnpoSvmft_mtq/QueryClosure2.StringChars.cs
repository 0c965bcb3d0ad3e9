/*
 * Matches parsed s-expressions against fixed shapes and returns a stream of binding frames, one
 * for each way the match succeeds, with KStream.theEmptyStream meaning no match. Each shape is
 * checked by a chain of small methods: a functor test through WfeHelper, an arity test on the
 * argument list, a StringAtom test, and then a split of the string's character list. In the
 * BindFirstAndEvaluate path, the split binds Symbols.CompName to the characters before a sentinel
 * value and Symbols.EventName to those after it. Steps that can yield several frames are passed to
 * flatmap or interleave with a numbered continuation on this object. ApplyRelationRules reads the
 * bound names back from an environment to build its result.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Bep_Dpnnpo_BepDpnnpoSvmft_mtq {

    using System;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.utils;

    public partial class QueryClosure2 : ClosureAtom {
        /// <summary>
        /// Accepts exactly two elements. The first is bound to Symbols.Item and the second must
        /// match EvaluateAndFlatMap. An empty list, one element, or three or more elements give the
        /// empty stream.
        /// </summary>
        public Flowable BindFirstAndEvaluate(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(!(exp==Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Symbols.Item, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return(KStream.theEmptyStream);
            }
            // After the first element is dropped, exactly one must remain: exp is non-nil and its
            // cdr is nil.
            if(!( exp==Compound.nil || (!(exp.cdr==Compound.nil)) )) {
                return(EvaluateAndFlatMap(exp.car,cframe,env,globals));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Runs the ColonId string match on the element, then flatmaps each resulting frame through
        /// continuation 14 on this object, which carries the same element, env and globals.
        /// </summary>
        public Flowable EvaluateAndFlatMap(Sexp exp,Frame cframe,Environment env,Globals globals) {
            Flowable ret00 = null;
            ret00 = CheckFunctorAndEvaluate(exp,cframe,env,globals);
            return(ret00.flatmap(new GenericInternalFunction((DelayedCallInterface)this,14,exp,env,globals)));
        }

        /// <summary>
        /// Binds Symbols.Reference to the whole expression and returns the extended frame as the
        /// only result.
        /// </summary>
        public Flowable BindExpression(Sexp exp,Frame cframe,Environment env,Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Reference, (Flowable)exp));
            return(cframe);
        }

        /// <summary>
        /// A null result from wfeFunctorCheckExpression means exp lacks the ColonId functor and the
        /// match fails. Otherwise exp is reassigned to the returned form and only its arguments,
        /// the cdr, go on.
        /// </summary>
        public Flowable CheckFunctorAndEvaluate(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ColonId))==null)) {
                return(EvaluateSingleItem(((Compound)exp).cdr,cframe,env,globals));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Requires exactly one argument; zero arguments, or two or more, fail.
        /// </summary>
        public Flowable EvaluateSingleItem(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(! ( exp==Compound.nil || (!(exp.cdr==Compound.nil)) )) {
                return(EvaluateStringAsChars(exp.car,cframe,env,globals));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Only a StringAtom matches. Its characters become a list so the split can walk them one
        /// at a time.
        /// </summary>
        public Flowable EvaluateStringAsChars(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(exp is StringAtom) {
                return(EvaluateCharSegments(((StringAtom)exp).toCharList(),cframe,env,globals));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Starts the split with the segment start and the cursor both at the head of the character
        /// list.
        /// </summary>
        public Flowable EvaluateCharSegments(Compound exp,Frame cframe,Environment env,Globals globals) {
            return(InterleaveSegments(exp,exp,cframe,env,globals));
        }

        /// <summary>
        /// Tries each position as the place of the sentinel. i0 is bound once and then stretched
        /// with setEnd, so CompName always covers the characters passed so far. For example, with
        /// a, b, sentinel, c the tries at a and b fail, and at the sentinel CompName covers a and
        /// b.
        /// </summary>
        public Flowable InterleaveSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            Frame cframe0 = cframe;
            Flowable ret0 = null;
            SegmentAtom i0 = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(Symbols.CompName, (Flowable)i0));
            while(! (exp==Compound.nil)) {
                // The first position that yields frames returns them interleaved with promise 13.
                // The promise holds the cursor, the segment start, and cframe0, which is the frame
                // from before the CompName binding.
                if(!((ret0 = SkipSentinel(exp,cframe,env,globals))==KStream.theEmptyStream)) {
                    return(
                    ret0.interleave(
                    new GenericPromise((DelayedCallInterface)this,13,exp,iseg,cframe0,env,globals)));
                }
                // The cursor advances before setEnd, so the segment includes the element just
                // passed over.
                exp = exp.cdr;
                i0.setEnd(exp);
            }
            // Here exp is nil, so SkipSentinel fails. A string with no sentinel, or an empty
            // string, yields the empty stream.
            return(SkipSentinel(exp,cframe,env,globals));
        }

        /// <summary>
        /// Succeeds only when the current element is equalp to CompoundCache.z1209055. That element
        /// is skipped, and the rest starts the second segment.
        /// </summary>
        public Flowable SkipSentinel(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(! ( exp==Compound.nil || !exp.car.equalp(CompoundCache.z1209055) )) {
                exp = exp.cdr;
            } else {
                return(KStream.theEmptyStream);
            }
            return(MatchSegmentElements(exp,exp,cframe,env,globals));
        }

        /// <summary>
        /// Binds Symbols.EventName to a segment that grows over each accepted element. Each element
        /// is tested against cframe0, which lacks the EventName binding. A single-frame result
        /// replaces cframe0, and a multi-frame result is flatmapped through continuation 12 with
        /// the remaining list. Meeting another sentinel reaches CompleteSegment with a non-nil
        /// list, which fails. So for a, sentinel, b, sentinel, c the first split is rejected and
        /// InterleaveSegments moves on, giving CompName a, sentinel, b and EventName c.
        /// </summary>
        public Flowable MatchSegmentElements(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            Flowable ret0 = null;
            Frame cframe0 = cframe;
            SegmentAtom i0 = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(Symbols.EventName, (Flowable)i0));
            while(! (exp==Compound.nil)) {
                if(!((ret0 = CheckElementMatches(exp.car,cframe0,env,globals))==KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if(ret0.isSingletonStream()) {
                        cframe0 = (Frame)ret0.getHead();
                    } else {
                        return(
                        ret0.flatmap(new GenericInternalFunction((DelayedCallInterface)this,12,exp,iseg,env,globals)));
                    }
                } else {
                    return(CompleteSegment(exp,cframe,env,globals));
                }
                // Extends the EventName segment to include the element just accepted.
                i0.setEnd(exp);
            }
            // The list is exhausted here, so the frame carrying the full EventName binding is
            // returned.
            return(CompleteSegment(exp,cframe,env,globals));
        }

        /// <summary>
        /// Inverts MatchSentinel: an element passes, with the frame unchanged, only when it is not
        /// the sentinel.
        /// </summary>
        public Flowable CheckElementMatches(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(! (MatchSentinel(exp,cframe,env,globals)==KStream.theEmptyStream) ) {
                return(KStream.theEmptyStream);
            }
            return(cframe);
        }

        /// <summary>
        /// Succeeds only when the whole remainder was consumed.
        /// </summary>
        public Flowable CompleteSegment(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(exp==Compound.nil) {
                return(cframe);
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Returns the frame when the element is equalp to the sentinel and the empty stream
        /// otherwise.
        /// </summary>
        public Flowable MatchSentinel(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(! exp.equalp(CompoundCache.z1209055)) {
                return(KStream.theEmptyStream);
            }
            return(cframe);
        }

        /// <summary>
        /// First replaces EventName with StringType applied to the elements of the EventName
        /// segment. forceAllSolutions runs that before EventName is read again. The result is
        /// ColonCall applied to a list: DotOp applied to Item and Reference, consed onto
        /// AdoCommonCallEventParamCorrection applied to EventName and Params.
        /// </summary>
        public Flowable ApplyRelationRules(Environment env,Globals globals) {
            env.setVariable(Symbols.EventName, env.lookupVariable(Symbols.StringType).apply(env.lookupVariable(Symbols.EventName).crossAppend((Flowable)Compound.nil),(Flowable)null,globals)).forceAllSolutions();
            return(env.lookupVariable(Symbols.ColonCall).apply(env.lookupVariable(Symbols.DotOp).apply(env.lookupVariable(Symbols.Item).crossCons(env.lookupVariable(Symbols.Reference).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossCons(env.lookupVariable(Symbols.AdoCommonCallEventParamCorrection).apply(env.lookupVariable(Symbols.EventName).crossCons(env.lookupVariable(Symbols.Params).crossCons((Flowable)Compound.nil)),(Flowable)null,globals).crossAppend((Flowable)Compound.nil)),(Flowable)null,globals));
        }

        /// <summary>
        /// Matches a form with the ColonCall functor and passes its arguments on.
        /// </summary>
        public Flowable EvaluateCallArguments(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ColonCall))==null)) {
                return(EvaluateArgumentList(((Compound)exp).cdr,cframe,env,globals));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Needs at least one argument. The first must match EvaluateHeadArgument, and each
        /// resulting frame is flatmapped through continuation 11 with the remaining arguments.
        /// </summary>
        public Flowable EvaluateArgumentList(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(!(exp==Compound.nil)) {
                return(EvaluateHeadArgument(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction((DelayedCallInterface)this,11,exp.cdr,env,globals)));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Binds Params to a segment from the given list to nil, covering every remaining element.
        /// An empty list gives an empty segment.
        /// </summary>
        public Flowable BindSegmentFromStart(Compound exp,Frame cframe,Environment env,Globals globals) {
            return(BindSegmentTail(exp,exp,cframe,env,globals));
        }

        public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            return(cframe = cframe.addBinding(new Binding(Symbols.Params, (Flowable)new SegmentAtom(exp,Compound.nil))));
        }

        /// <summary>
        /// Matches a form with the DotOp functor and passes its arguments on.
        /// </summary>
        public Flowable EvaluateHeadArgument(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.DotOp))==null)) {
                return(BindHeadAndEvaluate(((Compound)exp).cdr,cframe,env,globals));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Has the same two-element shape as BindFirstAndEvaluate. The first element is bound to
        /// Item, and exactly one more must follow, which is handled by EvaluateRemainder.
        /// </summary>
        public Flowable BindHeadAndEvaluate(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(!(exp==Compound.nil)) {
                cframe = cframe.addBinding(new Binding(Symbols.Item, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return(KStream.theEmptyStream);
            }
            if(!( exp==Compound.nil || (!(exp.cdr==Compound.nil)) )) {
                return(EvaluateRemainder(exp.car,cframe,env,globals));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Flatmaps each frame from the ColonId match through continuation 10, which carries this
        /// element.
        /// </summary>
        public Flowable EvaluateRemainder(Sexp exp,Frame cframe,Environment env,Globals globals) {
            Flowable ret00 = null;
            ret00 = EvaluateFunctorTail(exp,cframe,env,globals);
            return(ret00.flatmap(new GenericInternalFunction((DelayedCallInterface)this,10,exp,env,globals)));
        }

        /// <summary>
        /// Binds Reference to the expression and returns the frame as the only result.
        /// </summary>
        public Flowable BindValue(Sexp exp,Frame cframe,Environment env,Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Reference, (Flowable)exp));
            return(cframe);
        }

        /// <summary>
        /// Matches a form with the ColonId functor; the match fails if the check returns null.
        /// </summary>
        public Flowable EvaluateFunctorTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(!((exp = WfeHelper.wfeFunctorCheckExpression(exp,Symbols.ColonId))==null)) {
                return(EvaluateSingleTail(((Compound)exp).cdr,cframe,env,globals));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Requires exactly one argument.
        /// </summary>
        public Flowable EvaluateSingleTail(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(! ( exp==Compound.nil || (!(exp.cdr==Compound.nil)) )) {
                return(EvaluateStringTail(exp.car,cframe,env,globals));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        /// <summary>
        /// Only a StringAtom goes on, as its character list.
        /// </summary>
        public Flowable EvaluateStringTail(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(exp is StringAtom) {
                return(EvaluateStringCharsTail(((StringAtom)exp).toCharList(),cframe,env,globals));
            } else {
                return(KStream.theEmptyStream);
            }
        }

        public Flowable EvaluateStringCharsTail(Compound exp,Frame cframe,Environment env,Globals globals) {
            return(InterleaveStringSegments(exp,exp,cframe,env,globals));
        }

        /// <summary>
        /// Performs the same split as InterleaveSegments, but each sentinel position goes to
        /// SkipSentinelTail and further results are deferred through promise 9.
        /// </summary>
        public Flowable InterleaveStringSegments(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            Frame cframe0 = cframe;
            Flowable ret0 = null;
            SegmentAtom i0 = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(Symbols.CompName, (Flowable)i0));
            while(! (exp==Compound.nil)) {
                if(!((ret0 = SkipSentinelTail(exp,cframe,env,globals))==KStream.theEmptyStream)) {
                    return(
                    ret0.interleave(
                    new GenericPromise((DelayedCallInterface)this,9,exp,iseg,cframe0,env,globals)));
                }
                exp = exp.cdr;
                i0.setEnd(exp);
            }
            return(SkipSentinelTail(exp,cframe,env,globals));
        }

        /// <summary>
        /// Passes only when the element is equalp to the sentinel, then skips it.
        /// </summary>
        public Flowable SkipSentinelTail(Compound exp,Frame cframe,Environment env,Globals globals) {
            if(! ( exp==Compound.nil || !exp.car.equalp(CompoundCache.z1209055) )) {
                exp = exp.cdr;
            } else {
                return(KStream.theEmptyStream);
            }
            return(MatchSegmentTail(exp,exp,cframe,env,globals));
        }

        /// <summary>
        /// Performs the same walk as MatchSegmentElements, except that CheckTailMatches tests each
        /// element, multi-frame results go through continuation 8, and z1209185 decides the
        /// outcome.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) {
            Flowable ret0 = null;
            Frame cframe0 = cframe;
            SegmentAtom i0 = new SegmentAtom(iseg,exp);
            cframe = cframe.addBinding(new Binding(Symbols.EventName, (Flowable)i0));
            while(! (exp==Compound.nil)) {
                if(!((ret0 = CheckTailMatches(exp.car,cframe0,env,globals))==KStream.theEmptyStream)) {
                    exp = exp.cdr;
                    if(ret0.isSingletonStream()) {
                        cframe0 = (Frame)ret0.getHead();
                    } else {
                        return(
                        ret0.flatmap(new GenericInternalFunction((DelayedCallInterface)this,8,exp,iseg,env,globals)));
                    }
                } else {
                    return(z1209185(exp,cframe,env,globals));
                }
                i0.setEnd(exp);
            }
            return(z1209185(exp,cframe,env,globals));
        }

        /// <summary>
        /// Passes the element, with the frame unchanged, only when z1209187 gives the empty stream
        /// for it.
        /// </summary>
        public Flowable CheckTailMatches(Sexp exp,Frame cframe,Environment env,Globals globals) {
            if(! (z1209187(exp,cframe,env,globals)==KStream.theEmptyStream) ) {
                return(KStream.theEmptyStream);
            }
            return(cframe);
        }

    }

}
