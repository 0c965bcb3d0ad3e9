/*
 * Matches an argument list against a fixed pattern and rebuilds it. Somewhere in the list, after a
 * prefix bound to S1, one element must pass a check as a compound whose head equals EqualsOperator
 * or NotEqualsOperator, either directly or as a typed expression; that head is bound to Func2, the
 * rest of that compound to S3, and the list items after the element to S2. QueryClosure10 holds
 * four copies of this matcher (Query, Lookup, Rule and Fact), and closureid picks one in apply;
 * the copies differ only in their continuation labels and in the operator symbol their Root method
 * applies last. Matching runs over streams of frames: each step returns a frame or the empty
 * stream, and further alternatives are deferred in GenericPromise or GenericInternalFunction
 * objects carrying a label and saved arguments, which call dispatches back to the matching method.
 * A Root method then evaluates the rebuilt expression in the closure environment adjoined with a
 * matching frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_svmft_qsfdfefodf_svmft_mtq {
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;

    /// <summary>
    /// Closure atom whose closureid chooses one of the four match-and-rebuild routines; getcopy
    /// rebinds an instance to another environment under the same id.
    /// </summary>
    [System.Serializable]
    public class QueryClosure10 : ClosureAtom {
        /// <summary>
        /// Entry for the Query matcher (closureid 3): starts from the empty frame PairFrame.nil and
        /// tries split points from the first element, with iseg fixed to the whole list so S1
        /// always starts there.
        /// </summary>
        public Flowable QueryStart(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return QueryLoop(exp, exp, cframe, env, globals) ;
        }
        /// <summary>
        /// Finds the first split point at which QueryTail yields any frame. S1 is bound to a
        /// SegmentAtom running from iseg to the current position; the loop moves that end forward
        /// by mutating the same segment object, so the frame already holding S1 sees the longer
        /// prefix without a new binding. For (p q r): first S1 is empty and QueryTail sees (p q r);
        /// on failure S1 covers p and QueryTail sees (q r); then S1 covers p q with (r); at nil S1
        /// covers the whole list and QueryTail returns the empty stream.
        /// </summary>
        public Flowable QueryLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Frame from before S1 was added; the resumed loop starts from it so it binds its own
            // fresh segment instead of stacking a second S1 onto this frame.
            Frame sframe = cframe;
            Flowable nframe = null;
            SegmentAtom sframes = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, sframes)) ;
            while (exp != Compound.nil) {
                // On the first success the frames found here are returned, interleaved with a
                // promise labelled 22 whose call resumes QueryLoop at exp.cdr with the saved
                // frame, so later split points come from that promise rather than from this loop.
                if ((!((nframe = QueryTail(exp, cframe, env, globals)) == KStream.theEmptyStream))) return nframe.interleave(new GenericPromise(this,22,new object[]{exp,iseg,sframe,env,globals}) );
                exp = exp.cdr;
                // Extends the S1 segment in place to end where the next attempt begins.
                sframes.setEnd(exp) ;
            };
            // Reached only when every split failed; exp is nil here, so this yields the empty
            // stream.
            return QueryTail(exp, cframe, env, globals)
 ;
            }
        /// <summary>
        /// Checks the element at exp.car with QueryElementCheck, then for each resulting frame
        /// label 21 calls QuerySegmentStart with the rest of the list, binding it as S2. A nil exp
        /// gives the empty stream, which is what ends QueryLoop.
        /// </summary>
        public Flowable QueryTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) return QueryElementCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,21,new object[]{exp.cdr,env,globals}) );
            return KStream.theEmptyStream
;
            }
        /// <summary>
        /// Binds S2 to everything from exp to the end of the list; for exp = (e2 e3) S2 covers e2
        /// e3, and for nil it is an empty segment.
        /// </summary>
        public Flowable QuerySegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return QuerySegmentAdd(exp, exp, cframe, env, globals);
            }
        /// <summary>
        /// iseg is not read; the extended frame itself is returned and used as a one-frame result.
        /// </summary>
        public Flowable QuerySegmentAdd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp,Compound.nil ))) ;
            }
        /// <summary>
        /// Runs the element through WfeHelper.wfeCheckExpression; a null result rejects it with the
        /// empty stream, otherwise the returned expression is used as a Compound and its head must
        /// match an operator.
        /// </summary>
        public Flowable QueryElementCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp= WfeHelper.wfeCheckExpression(exp)) != null)) return QueryElementTail((exp as Compound), cframe, env, globals);
            return KStream.theEmptyStream
;
            }
        /// <summary>
        /// Requires a non-empty compound: its head goes through QueryElementFlat and, for each
        /// frame, label 20 binds the remaining items to S3. For (h x y), h must be an equals or
        /// not-equals operator and S3 covers x y; an empty compound gives the empty stream.
        /// </summary>
        public Flowable QueryElementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) return QueryElementFlat(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,20,new object[]{exp.cdr,env,globals}) );
            return KStream.theEmptyStream
;
            }
        /// <summary>
        /// Binds S3 to the segment from exp to the end; QueryElementBind does not read iseg.
        /// </summary>
        public Flowable QueryElementStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return QueryElementBind(exp, exp, cframe, env, globals);
            }
        public Flowable QueryElementBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp,Compound.nil ))) ;
            }
        /// <summary>
        /// Collects the frames in which the head matches either operator, then label 19 records the
        /// head itself under Func2 in each, so the Root step applies whichever operator was found.
        /// </summary>
        public Flowable QueryElementFlat(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable nframe = null;
            nframe = QueryInterleave(exp, cframe, env, globals);
            return nframe.flatmap(new GenericInternalFunction(this,19,new object[]{exp,env,globals}) );
            }
        /// <summary>
        /// Continuation for label 19: binds Func2 to the matched head, which may be the bare
        /// operator symbol or a typed expression wrapping it.
        /// </summary>
        public Flowable QueryAdd(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp)) ;
            return cframe;
            }
        /// <summary>
        /// Tests EqualsOperator first; the NotEqualsOperator test is deferred in a promise labelled
        /// 18 that carries the untouched frame, so both alternatives start from the same bindings.
        /// </summary>
        public Flowable QueryInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame sframe = cframe;
            Flowable nframe = null;
            nframe = QueryMatchB(exp, cframe, env, globals);
            return nframe.interleave(new GenericPromise(this,18,new object[]{exp,sframe,env,globals}) );
            }
        /// <summary>
        /// Succeeds when exp equals NotEqualsOperator or is a typed expression whose inner
        /// expression does, returning the input frame unchanged as a single result; anything else
        /// gives the empty stream.
        /// </summary>
        public Flowable QueryMatchA(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator)))) return KStream.theEmptyStream;
            return cframe
;
            }
        /// <summary>
        /// Same test as QueryMatchA, made against EqualsOperator.
        /// </summary>
        public Flowable QueryMatchB(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator)))) return KStream.theEmptyStream;
            return cframe
;
            }
        /// <summary>
        /// Evaluates the replacement through variables the frame supplies via env. The Func2 value
        /// is applied to S3's items (crossAppended with nil). Its result is crossCons'd onto nil
        /// and passed to ParenOperator. That result is crossCons'd with S2's items, S1's items are
        /// crossAppended with it, and CastOperator is applied to the whole.
        /// </summary>
        public Flowable QueryRoot(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.CastOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))) ,null ,globals);
            }
        /// <summary>
        /// Lookup entry, used for closureid 2; same empty-frame start and split search as
        /// QueryStart.
        /// </summary>
        public Flowable LookupStart(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return LookupLoop(exp, exp, cframe, env, globals) ;
        }
        /// <summary>
        /// Mirrors QueryLoop: S1 grows in place across failed splits, and the promise labelled 16
        /// resumes LookupLoop at the next split point from the frame saved before S1 was bound.
        /// </summary>
        public Flowable LookupLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame sframe = cframe;
            Flowable nframe = null;
            SegmentAtom sframes = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, sframes)) ;
            while (exp != Compound.nil) {
                if ((!((nframe = LookupTail(exp, cframe, env, globals)) == KStream.theEmptyStream))) return nframe.interleave(new GenericPromise(this,16,new object[]{exp,iseg,sframe,env,globals}) );
                exp = exp.cdr;
                sframes.setEnd(exp) ;
            };
            // All splits failed; LookupTail of nil yields the empty stream.
            return LookupTail(exp, cframe, env, globals)
 ;
            }
        /// <summary>
        /// Label 15 leads to LookupSegmentStart, binding the items after the matched element to S2.
        /// </summary>
        public Flowable LookupTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) return LookupElementCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,15,new object[]{exp.cdr,env,globals}) );
            return KStream.theEmptyStream
;
            }
        /// <summary>
        /// Binds S2 from exp to the end of the list through LookupSegmentAdd.
        /// </summary>
        public Flowable LookupSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return LookupSegmentAdd(exp, exp, cframe, env, globals);
            }
        public Flowable LookupSegmentAdd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp,Compound.nil ))) ;
            }
        /// <summary>
        /// Same normalisation and rejection rule as QueryElementCheck.
        /// </summary>
        public Flowable LookupElementCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp= WfeHelper.wfeCheckExpression(exp)) != null)) return LookupElementTail((exp as Compound), cframe, env, globals);
            return KStream.theEmptyStream
;
            }
        /// <summary>
        /// Label 14 binds the compound's remaining items to S3 through LookupElementStart.
        /// </summary>
        public Flowable LookupElementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) return LookupElementFlat(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,14,new object[]{exp.cdr,env,globals}) );
            return KStream.theEmptyStream
;
            }
        /// <summary>
        /// Binds S3 from exp to the end; iseg is unused by LookupElementBind.
        /// </summary>
        public Flowable LookupElementStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return LookupElementBind(exp, exp, cframe, env, globals);
            }
        public Flowable LookupElementBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp,Compound.nil ))) ;
            }
        /// <summary>
        /// Label 13 records the matched head under Func2 through LookupAdd.
        /// </summary>
        public Flowable LookupElementFlat(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable nframe = null;
            nframe = LookupInterleave(exp, cframe, env, globals);
            return nframe.flatmap(new GenericInternalFunction(this,13,new object[]{exp,env,globals}) );
            }
        public Flowable LookupAdd(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp)) ;
            return cframe;
            }
        /// <summary>
        /// EqualsOperator is tried first; label 12 defers the NotEqualsOperator test on the saved
        /// frame.
        /// </summary>
        public Flowable LookupInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame sframe = cframe;
            Flowable nframe = null;
            nframe = LookupMatchB(exp, cframe, env, globals);
            return nframe.interleave(new GenericPromise(this,12,new object[]{exp,sframe,env,globals}) );
            }
        /// <summary>
        /// Frame passes through unchanged only for NotEqualsOperator, bare or typed.
        /// </summary>
        public Flowable LookupMatchA(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator)))) return KStream.theEmptyStream;
            return cframe
;
            }
        /// <summary>
        /// Frame passes through unchanged only for EqualsOperator, bare or typed.
        /// </summary>
        public Flowable LookupMatchB(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator)))) return KStream.theEmptyStream;
            return cframe
;
            }
        /// <summary>
        /// Same construction as QueryRoot, except the last operator applied is
        /// PreDecrementOperator.
        /// </summary>
        public Flowable LookupRoot(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.PreDecrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))) ,null ,globals);
            }
        /// <summary>
        /// Rule entry, used for closureid 1; starts from the empty frame like the other families.
        /// </summary>
        public Flowable RuleStart(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return RuleLoop(exp, exp, cframe, env, globals) ;
        }
        /// <summary>
        /// Mirrors QueryLoop, with promise label 10 resuming RuleLoop at the next split point from
        /// the frame saved before S1.
        /// </summary>
        public Flowable RuleLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame sframe = cframe;
            Flowable nframe = null;
            SegmentAtom sframes = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, sframes)) ;
            while (exp != Compound.nil) {
                if ((!((nframe = RuleTail(exp, cframe, env, globals)) == KStream.theEmptyStream))) return nframe.interleave(new GenericPromise(this,10,new object[]{exp,iseg,sframe,env,globals}) );
                exp = exp.cdr;
                sframes.setEnd(exp) ;
            };
            // Only reached with exp at nil, so the result is the empty stream.
            return RuleTail(exp, cframe, env, globals)
 ;
            }
        /// <summary>
        /// Label 9 binds the items after the matched element to S2 through RuleSegmentStart.
        /// </summary>
        public Flowable RuleTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) return RuleElementCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,9,new object[]{exp.cdr,env,globals}) );
            return KStream.theEmptyStream
;
            }
        public Flowable RuleSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return RuleSegmentAdd(exp, exp, cframe, env, globals);
            }
        public Flowable RuleSegmentAdd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp,Compound.nil ))) ;
            }
        /// <summary>
        /// Rejects the element when WfeHelper.wfeCheckExpression returns null; otherwise continues
        /// with its result as a Compound.
        /// </summary>
        public Flowable RuleElementCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp= WfeHelper.wfeCheckExpression(exp)) != null)) return RuleElementTail((exp as Compound), cframe, env, globals);
            return KStream.theEmptyStream
;
            }
        /// <summary>
        /// Label 8 binds the compound's remaining items to S3 through RuleElementStart.
        /// </summary>
        public Flowable RuleElementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) return RuleElementFlat(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,8,new object[]{exp.cdr,env,globals}) );
            return KStream.theEmptyStream
;
            }
        public Flowable RuleElementStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return RuleElementBind(exp, exp, cframe, env, globals);
            }
        public Flowable RuleElementBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp,Compound.nil ))) ;
            }
        /// <summary>
        /// Label 7 records the matched head under Func2 through RuleAdd.
        /// </summary>
        public Flowable RuleElementFlat(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable nframe = null;
            nframe = RuleInterleave(exp, cframe, env, globals);
            return nframe.flatmap(new GenericInternalFunction(this,7,new object[]{exp,env,globals}) );
            }
        public Flowable RuleAdd(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp)) ;
            return cframe;
            }
        /// <summary>
        /// EqualsOperator first; label 6 defers the NotEqualsOperator test on the saved frame.
        /// </summary>
        public Flowable RuleInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame sframe = cframe;
            Flowable nframe = null;
            nframe = RuleMatchB(exp, cframe, env, globals);
            return nframe.interleave(new GenericPromise(this,6,new object[]{exp,sframe,env,globals}) );
            }
        public Flowable RuleMatchA(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator)))) return KStream.theEmptyStream;
            return cframe
;
            }
        public Flowable RuleMatchB(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator)))) return KStream.theEmptyStream;
            return cframe
;
            }
        /// <summary>
        /// Same construction as QueryRoot, except the last operator applied is
        /// PreIncrementOperator.
        /// </summary>
        public Flowable RuleRoot(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.PreIncrementOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))) ,null ,globals);
            }
        /// <summary>
        /// Fact entry, used for closureid 0; starts from the empty frame like the other families.
        /// </summary>
        public Flowable FactStart(Compound exp, Environment env, Globals globals) {
            Frame cframe = PairFrame.nil;
            return FactLoop(exp, exp, cframe, env, globals) ;
        }
        /// <summary>
        /// Mirrors QueryLoop, with promise label 4 resuming FactLoop at the next split point from
        /// the frame saved before S1.
        /// </summary>
        public Flowable FactLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame sframe = cframe;
            Flowable nframe = null;
            SegmentAtom sframes = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.S1, sframes)) ;
            while (exp != Compound.nil) {
                if ((!((nframe = FactTail(exp, cframe, env, globals)) == KStream.theEmptyStream))) return nframe.interleave(new GenericPromise(this,4,new object[]{exp,iseg,sframe,env,globals}) );
                exp = exp.cdr;
                sframes.setEnd(exp) ;
            };
            // Only reached with exp at nil, so the result is the empty stream.
            return FactTail(exp, cframe, env, globals)
 ;
            }
        /// <summary>
        /// Label 3 binds the items after the matched element to S2 through FactSegmentStart.
        /// </summary>
        public Flowable FactTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) return FactElementCheck(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,3,new object[]{exp.cdr,env,globals}) );
            return KStream.theEmptyStream
;
            }
        public Flowable FactSegmentStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return FactSegmentAdd(exp, exp, cframe, env, globals);
            }
        public Flowable FactSegmentAdd(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.S2, new SegmentAtom(exp,Compound.nil ))) ;
            }
        /// <summary>
        /// Rejects the element when WfeHelper.wfeCheckExpression returns null; otherwise continues
        /// with its result as a Compound.
        /// </summary>
        public Flowable FactElementCheck(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (((exp= WfeHelper.wfeCheckExpression(exp)) != null)) return FactElementTail((exp as Compound), cframe, env, globals);
            return KStream.theEmptyStream
;
            }
        /// <summary>
        /// Label 2 binds the compound's remaining items to S3 through FactElementStart.
        /// </summary>
        public Flowable FactElementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if ((exp != Compound.nil)) return FactElementFlat(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this,2,new object[]{exp.cdr,env,globals}) );
            return KStream.theEmptyStream
;
            }
        public Flowable FactElementStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return FactElementBind(exp, exp, cframe, env, globals);
            }
        public Flowable FactElementBind(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return  cframe = cframe.addBinding(new Binding(Symbols.S3, new SegmentAtom(exp,Compound.nil ))) ;
            }
        /// <summary>
        /// Label 1 records the matched head under Func2 through FactAdd.
        /// </summary>
        public Flowable FactElementFlat(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable nframe = null;
            nframe = FactInterleave(exp, cframe, env, globals);
            return nframe.flatmap(new GenericInternalFunction(this,1,new object[]{exp,env,globals}) );
            }
        public Flowable FactAdd(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe = cframe.addBinding(new Binding(Symbols.Func2, exp)) ;
            return cframe;
            }
        /// <summary>
        /// EqualsOperator first; label 0 defers the NotEqualsOperator test on the saved frame.
        /// </summary>
        public Flowable FactInterleave(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame sframe = cframe;
            Flowable nframe = null;
            nframe = FactMatchB(exp, cframe, env, globals);
            return nframe.interleave(new GenericPromise(this,0,new object[]{exp,sframe,env,globals}) );
            }
        public Flowable FactMatchA(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.NotEqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.NotEqualsOperator)))) return KStream.theEmptyStream;
            return cframe
;
            }
        public Flowable FactMatchB(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if (!(exp.equalp(Symbols.EqualsOperator) || (exp.typedExpressionp() && exp.getExpression().equalp(Symbols.EqualsOperator)))) return KStream.theEmptyStream;
            return cframe
;
            }
        /// <summary>
        /// Same construction as QueryRoot, except the last operator applied is NotOperator.
        /// </summary>
        public Flowable FactRoot(Environment env, Globals globals) {
            return env.lookupVariable(Symbols.NotOperator).apply(env.lookupVariable(Symbols.S1).crossAppend(env.lookupVariable(Symbols.ParenOperator).apply(env.lookupVariable(Symbols.Func2).apply(env.lookupVariable(Symbols.S3).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(Symbols.S2).crossAppend(Compound.nil))) ,null ,globals);
            }
        /// <summary>
        /// Resumes deferred work: the label names the method to run and how state is laid out, and
        /// arg is the value produced by the preceding stream step. Labels come in blocks of six per
        /// family: 23 to 18 for Query, 17 to 12 for Lookup, 11 to 6 for Rule and 5 to 0 for Fact. A
        /// label with no case leaves nframe null.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable nframe = null;
            switch (label) {
            // Per-frame Root for the CallXOperator path: the frame is arg's head, adjoined to the
            // closure's env and held in the static InternalFunction.addjoinresult, which every
            // such case overwrites and reads back at once; state[0] is the globals saved by apply.
            case 23: InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                nframe = QueryRoot(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            // state[0] is the position that just succeeded, so the loop restarts at its cdr with
            // the original list start and the frame saved before S1 was bound.
            case 22: nframe = QueryLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            // arg is the frame from the element check; state[0] is the list rest that becomes S2.
            case 21: nframe = QuerySegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // state[0] is the compound rest that becomes S3.
            case 20: nframe = QueryElementStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // state[0] is the head that just matched, stored as Func2.
            case 19: nframe = QueryAdd((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            // Alternative operator test; it uses the frame saved in state[1] and ignores arg.
            case 18: nframe = QueryMatchA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            // Same per-frame Root step as the Query case, ending in LookupRoot.
            case 17: InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                nframe = LookupRoot(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 16: nframe = LookupLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 15: nframe = LookupSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 14: nframe = LookupElementStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 13: nframe = LookupAdd((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 12: nframe = LookupMatchA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            // Same per-frame Root step as the Query case, ending in RuleRoot.
            case 11: InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                nframe = RuleRoot(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 10: nframe = RuleLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 9: nframe = RuleSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 8: nframe = RuleElementStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 7: nframe = RuleAdd((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 6: nframe = RuleMatchA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            // Same per-frame Root step as the Query case, ending in FactRoot.
            case 5: InternalFunction.addjoinresult = env.adjoin((Frame)(arg.getHead()));
                nframe = FactRoot(InternalFunction.addjoinresult, (Globals)state[0]);
                break;
            case 4: nframe = FactLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 3: nframe = FactSegmentStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 2: nframe = FactElementStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1: nframe = FactAdd((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0: nframe = FactMatchA((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            }
            return nframe;
            }
        /// <summary>
        /// Selects the family in apply: 3 is Query, 2 Lookup, 1 Rule and 0 Fact; getcopy keeps it.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only cid is stored here; env goes to the ClosureAtom constructor and globals is not
        /// read.
        /// </summary>
        public QueryClosure10(int cid,Environment env, Globals globals) : base(env) {
            closureid = cid ;
            }
        /// <summary>
        /// Runs the family chosen by closureid on args. When frames are found, an exp other than
        /// CallXOperator uses only the first frame to build a single Root result, while
        /// CallXOperator flatmaps every frame through the family's Root label. With no match,
        /// CallXOperator yields the empty stream, a SymbolAtom exp is returned as it is, and any
        /// other exp raises OutOfTheLanguageException.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable nframe = null;
            Flowable found = null;
            // An id outside 0 to 3 matches no case, so found and nframe stay null and null is
            // returned.
            switch (closureid) {
            case 3: found = QueryStart(args, env, globals);
                // No match is recognised by comparing with KStream.theEmptyStream, the value every
                // failing step in this class returns.
                if (found != KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) nframe = QueryRoot(env.adjoin((Frame)(found.getHead())), globals);
                    else nframe = found.flatmap(new GenericInternalFunction(this,23,new object[]{globals}));
                }
                break;
            case 2: found = LookupStart(args, env, globals);
                if (found != KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) nframe = LookupRoot(env.adjoin((Frame)(found.getHead())), globals);
                    else nframe = found.flatmap(new GenericInternalFunction(this,17,new object[]{globals}));
                }
                break;
            case 1: found = RuleStart(args, env, globals);
                if (found != KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) nframe = RuleRoot(env.adjoin((Frame)(found.getHead())), globals);
                    else nframe = found.flatmap(new GenericInternalFunction(this,11,new object[]{globals}));
                }
                break;
            case 0: found = FactStart(args, env, globals);
                if (found != KStream.theEmptyStream) {
                    if (exp != Symbols.CallXOperator) nframe = FactRoot(env.adjoin((Frame)(found.getHead())), globals);
                    else nframe = found.flatmap(new GenericInternalFunction(this,5,new object[]{globals}));
                }
                break;
            }
            // Shared fallback taken after whichever family ran found nothing.
            if (found == KStream.theEmptyStream) {
                if (exp == Symbols.CallXOperator) nframe = KStream.theEmptyStream;
                else if (exp is SymbolAtom) nframe = exp;
                else throw new OutOfTheLanguageException(exp);
            }
            return nframe;
            }
        /// <summary>
        /// The copy keeps the family id but takes the given environment; globals is passed as null,
        /// which the constructor does not use.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new QueryClosure10(closureid, env ,null);
        }
        }
}
