/*
 * Matches rule and query expressions against patterns and produces streams of frames, where
 * KStream.theEmptyStream means no match and a bare Frame is returned for a single success. Each
 * Apply…Form method first tests the expression's functor with WfeHelper. It then hands the
 * argument list to a method that either requires exactly one argument, or walks the list and
 * chains further work through flatmap or interleave on a GenericInternalFunction or GenericPromise
 * built on this closure. The query path runs from ApplyConjunctionForm down to
 * EvaluateSegmentPattern, which splits a string's characters at a marker constant and binds the
 * parts before and after it. InstallRuleSystem assigns m137784 and z1137783, and RunAssertionQuery
 * later reads both.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    
    public partial class RuleClosure : ClosureAtom
    {

        /// <summary>
        /// wfeFunctorCheckExpression gives null unless the functor is z1138049; on a match the
        /// compound's cdr is the argument list to conjoin, and any other expression yields no
        /// frames.
        /// </summary>
        public Flowable ApplyAndForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = null;
            if ((matched = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1138049)) != null)
            {
                return this.ConjoinClauses(((Compound)matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the first clause through ApplyOrForm, then flatmaps each resulting frame through
        /// the internal function chosen by callId 46, carrying the remaining clauses, env and
        /// globals so the rest of the list is handled per frame. An empty clause list gives the
        /// empty stream, not the input frame.
        /// </summary>
        public Flowable ConjoinClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!object.ReferenceEquals(exp, Compound.nil)))
            {
                Flowable stream = this.ApplyOrForm(exp.car, cframe, env, globals);
                RuleClosure target = this;
                int callId = 46;
                object[] callArgs = new object[3];
                callArgs[0] = exp.cdr;
                callArgs[1] = env;
                callArgs[2] = globals;
                return stream.flatmap(new GenericInternalFunction(target, callId, callArgs));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a one-element list; nil or a list with a second element fails. For (c) it
        /// returns cframe extended with z1138349 bound to c, and that frame serves as the
        /// single-result stream.
        /// </summary>
        public Flowable BindSingleAndClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(exp, Compound.nil) || (!object.ReferenceEquals(exp.cdr, Compound.nil))))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(PatternSymbols.z1138349, exp.car));
                return cframe;
            }
        }
        /// <summary>
        /// Same shape as ApplyAndForm, but with functor m137814 and a single-argument binding
        /// instead of a conjunction.
        /// </summary>
        public Flowable ApplyOrForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = null;
            if ((matched = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != null)
            {
                return this.BindSingleOrClause(((Compound)matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same one-element rule as BindSingleAndClause; the element is bound to m138070.
        /// </summary>
        public Flowable BindSingleOrClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(exp, Compound.nil) || (!object.ReferenceEquals(exp.cdr, Compound.nil))))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(PatternSymbols.m138070, exp.car));
                return cframe;
            }
        }
        /// <summary>
        /// Builds list arguments from environment variables with crossCons and crossAppend, and
        /// applies looked-up functions to them with a null frame.
        /// </summary>
        public Flowable InstallRuleSystem(Environment env, Globals globals)
        {
            // forceAllSolutions is called on what setVariable returns, so that stream is driven to
            // completion before the next statement runs.
            env.setVariable(PatternSymbols.m137784, env.lookupVariable(PatternSymbols.m138102).apply(env.lookupVariable(PatternSymbols.m138138).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137799).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
            env.setVariable(PatternSymbols.z1137783, env.lookupVariable(PatternSymbols.m138104).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.z1137809).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1138103).apply(env.lookupVariable(PatternSymbols.m137832).apply(env.lookupVariable(PatternSymbols.m138070).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
            // Reads m137784 and z1137783, both assigned just above, so this must stay after those
            // two statements; the stream is returned unforced, leaving evaluation to the caller.
            return env.lookupVariable(PatternSymbols.m137822).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138115.crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Uses the same functor test as ApplyAndForm but continues into the query path, where each
        /// clause is evaluated against a string rather than bound.
        /// </summary>
        public Flowable ApplyConjunctionForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = null;
            if ((matched = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.z1138049)) != null)
            {
                return this.ConjoinQueryClauses(((Compound)matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same chaining as ConjoinClauses, with ApplyFirstClauseForm on the first clause and
        /// callId 45 for the per-frame continuation; an empty list again yields no frames.
        /// </summary>
        public Flowable ConjoinQueryClauses(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!object.ReferenceEquals(exp, Compound.nil)))
            {
                Flowable stream = this.ApplyFirstClauseForm(exp.car, cframe, env, globals);
                RuleClosure target = this;
                int callId = 45;
                object[] callArgs = new object[3];
                callArgs[0] = exp.cdr;
                callArgs[1] = env;
                callArgs[2] = globals;
                return stream.flatmap(new GenericInternalFunction(target, callId, callArgs));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same one-element rule as the other Bind methods; the element is bound to m138138.
        /// </summary>
        public Flowable BindSingleQueryClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(exp, Compound.nil) || (!object.ReferenceEquals(exp.cdr, Compound.nil))))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                cframe = cframe.addBinding(new Binding(PatternSymbols.m138138, exp.car));
                return cframe;
            }
        }
        /// <summary>
        /// Shares functor m137814 with ApplyOrForm, but evaluates the single argument instead of
        /// binding it.
        /// </summary>
        public Flowable ApplyFirstClauseForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            Sexp matched = null;
            if ((matched = WfeHelper.wfeFunctorCheckExpression(exp, PatternSymbols.m137814)) != null)
            {
                return this.EvaluateSingleClause(((Compound)matched).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one argument is required; zero or several give the empty stream.
        /// </summary>
        public Flowable EvaluateSingleClause(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((object.ReferenceEquals(exp, Compound.nil) || (!object.ReferenceEquals(exp.cdr, Compound.nil))))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return this.EvaluateAtomClause(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// Only a StringAtom can match, and its characters are turned into a list to split; any
        /// other atom or compound gives no frames.
        /// </summary>
        public Flowable EvaluateAtomClause(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp is StringAtom))
            {
                return this.EvaluateStringCharacters(((StringAtom)(exp)).toCharList(), cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable EvaluateStringCharacters(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            // Passing the same list as both scan position and segment start makes the first
            // segment empty.
            return this.EvaluateSegmentPattern(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Grows a segment from iseg and, at each position, tries to find the marker there, so the
        /// segment bound to m138070 covers every element before the tried position. For the list x
        /// y M z, with M the marker, x and y fail and the segment grows to x y; at M the rest z is
        /// handed on. A success returns at once, interleaved with a GenericPromise carrying the
        /// current position, iseg and the original frame.
        /// </summary>
        public Flowable EvaluateSegmentPattern(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            // startFrame keeps the frame as it was before the m138070 binding, and that is the
            // frame given to the promise.
            Frame startFrame = cframe;
            Flowable result = null;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            // segment is extended in place by setEnd inside the loop rather than rebound at each
            // step.
            cframe = cframe.addBinding(new Binding(PatternSymbols.m138070, segment));
            while ((!object.ReferenceEquals(exp, Compound.nil)))
            {
                if ((!object.ReferenceEquals((result = this.SkipLeadingMarker(exp, cframe, env, globals)), KStream.theEmptyStream)))
                {
                    Flowable stream = result;
                    RuleClosure target = this;
                    int callId = 44;
                    object[] callArgs = new object[5];
                    callArgs[0] = exp;
                    callArgs[1] = iseg;
                    callArgs[2] = startFrame;
                    callArgs[3] = env;
                    callArgs[4] = globals;
                    return stream.interleave(new GenericPromise(target, callId, callArgs));
                }
                // Advance first, then move the segment's end to the new position, so the segment
                // always stops just before the next element to try.
                exp = exp.cdr;
                segment.setEnd(exp);
            }
            // Here exp is nil, and SkipLeadingMarker rejects nil, so this last call yields the
            // empty stream.
            return this.SkipLeadingMarker(exp, cframe, env, globals);
        }
        /// <summary>
        /// Succeeds only when the current element equals the marker constant z1138055; it drops
        /// that element and matches what follows.
        /// </summary>
        public Flowable SkipLeadingMarker(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (!object.ReferenceEquals(exp, Compound.nil) && exp.car.equalp(SyntaxConstants.z1138055))
            {
                exp = exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return this.EvaluateFrameSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Consumes the remaining elements, each of which must differ from the marker, and binds
        /// m138060 to the segment running from just after the marker to the end. For the rest z, z
        /// passes, exp becomes nil, and cframe comes back with m138060 bound to z. A second marker
        /// stops the loop with the empty stream, because the list is not exhausted.
        /// </summary>
        public Flowable EvaluateFrameSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable result = null;
            // currentFrame starts as the frame without the m138060 binding and is what each
            // element test receives; the frame finally returned is cframe, which carries the
            // binding.
            Frame currentFrame = cframe;
            SegmentAtom segment = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(PatternSymbols.m138060, segment));
            while ((!object.ReferenceEquals(exp, Compound.nil)))
            {
                if ((!object.ReferenceEquals((result = this.MatchFrameOrEmpty(exp.car, currentFrame, env, globals)), KStream.theEmptyStream)))
                {
                    exp = exp.cdr;
                    // A singleton result keeps the loop going in place. A result with more frames
                    // is handed to flatmap with callId 43, carrying the rest and iseg, and returns
                    // immediately.
                    if (result.isSingletonStream())
                    {
                        currentFrame = ((Frame)(result.getHead()));
                    }
                    else
                    {
                        Flowable stream = result;
                        RuleClosure target = this;
                        int callId = 43;
                        object[] callArgs = new object[4];
                        callArgs[0] = exp;
                        callArgs[1] = iseg;
                        callArgs[2] = env;
                        callArgs[3] = globals;
                        return stream.flatmap(new GenericInternalFunction(target, callId, callArgs));
                    }
                }
                else
                {
                    return this.ReturnFrameIfExhausted(exp, cframe, env, globals);
                }
                // Reached only after an element was consumed, so the segment now ends at the
                // unconsumed rest.
                segment.setEnd(exp);
            }
            return this.ReturnFrameIfExhausted(exp, cframe, env, globals);
        }
        /// <summary>
        /// Inverts MatchSymbolConstant: the marker fails, and any other element passes with cframe
        /// unchanged.
        /// </summary>
        public Flowable MatchFrameOrEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!object.ReferenceEquals(this.MatchSymbolConstant(exp, cframe, env, globals), KStream.theEmptyStream)))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Success requires every element to be consumed; this is called both after the loop and
        /// when a marker stops it early.
        /// </summary>
        public Flowable ReturnFrameIfExhausted(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (object.ReferenceEquals(exp, Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSymbolConstant(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            // Compares with equalp rather than by reference, so any value equal to z1138055 counts
            // as the marker.
            if (!exp.equalp(SyntaxConstants.z1138055))
            {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Applies z1137969 to a list of z1137783's value and a constant, flatmaps it with callId
        /// 42, and chooses by the first result. Globals.FALSE, compared by reference, selects
        /// InstallMatcherRuleSet, and anything else selects InstallMatcherRules. Either one is
        /// forced before the final expression.
        /// </summary>
        public Flowable RunAssertionQuery(Environment env, Globals globals)
        {
            if (object.ReferenceEquals(env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138113.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 42, new object[] {env, globals})).getHead(), Globals.FALSE))
            {
                this.InstallMatcherRuleSet(env, globals).forceAllSolutions();
            }
            else
            {
                this.InstallMatcherRules(env, globals).forceAllSolutions();
            }
            // Reads z1137783 and m137784, so both must already hold values, as InstallRuleSystem
            // sets them. The shape matches InstallRuleSystem's returned expression, except that
            // the middle list element is the m137824 value itself rather than a z1137899
            // application over z1137783.
            return env.lookupVariable(PatternSymbols.m137822).apply(env.lookupVariable(PatternSymbols.z1137899).apply(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137814).apply(env.lookupVariable(PatternSymbols.m138114).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138115.crossCons(env.lookupVariable(PatternSymbols.m137784).crossCons(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(PatternSymbols.m137824).crossCons(env.lookupVariable(PatternSymbols.m137834).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Symbolic arguments throw UnknownErrorException, so only a reduced constant gets through.
        /// Globals.FALSE, matched by reference, triggers an application of z1137969 to z1137783 and
        /// constant m138112, flatmapped with callId 41. Every other constant is returned as its own
        /// single result.
        /// </summary>
        public Flowable ReduceConditionTrue(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (object.ReferenceEquals(arg, Globals.FALSE))
            {
                return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.m138112.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 41, new object[] {env, globals
				}));
            }
            else
            {
                return arg;
            }
        }
        /// <summary>
        /// Mirrors ReduceConditionTrue and differs only in using constant z1138111 and callId 40.
        /// </summary>
        public Flowable ReduceConditionFalse(Sexp arg, Environment env, Globals globals)
        {
            if (arg.symbolicP())
            {
                throw new UnknownErrorException("Condition not reducible to constant");
            }
            if (object.ReferenceEquals(arg, Globals.FALSE))
            {
                return env.lookupVariable(PatternSymbols.z1137969).apply(env.lookupVariable(PatternSymbols.z1137783).crossCons(SyntaxConstants.z1138111.crossCons(Compound.nil)), null, globals).flatmap(new GenericInternalFunction(this, 40, new object[] {env, globals
				}));
            }
            else
            {
                return arg;
            }
        }
    }
}
