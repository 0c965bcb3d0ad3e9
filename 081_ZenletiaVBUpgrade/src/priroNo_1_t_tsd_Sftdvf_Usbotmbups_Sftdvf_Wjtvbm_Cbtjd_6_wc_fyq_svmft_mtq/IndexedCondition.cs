/*
 * Implements four rewrite rules over argument lists; closureid picks which one apply runs. Each
 * rule runs a chain of matcher methods that walk the list, check form heads through WfeHelper,
 * bind parts of the input into a Frame and run guard calls through functions looked up in the
 * environment. A failed step yields KStream.theEmptyStream and a successful one yields frames.
 * Steps that can give several frames are chained with flatmap over a GenericInternalFunction,
 * whose integer label tells call which continuation to run, with the rest of the input carried in
 * its state array. On success a Build method evaluates a new form in this.env adjoined with a
 * result frame.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.utils;
    using System;
    
    
    /// <summary>
    /// Closure atom whose behaviour depends only on closureid and the environment given to the base
    /// constructor. getcopy rebuilds it from just those two values, so any added per-instance state
    /// would also have to be passed there.
    /// </summary>
    [Serializable()]
    public class IndexedCondition
        : ClosureAtom
    {
        
        /// <summary>
        /// Selects the rule in apply. Rule 3 binds a value after a keyword tag and rule 2 binds a
        /// pair. Rules 1 and 0 match a subject, then one or two structured items, then a trailing
        /// segment. Values outside 0 to 3 match no case of the switch.
        /// </summary>
        public int closureid = 0;
        
        /// <summary>
        /// The globals argument is not stored. Only env reaches the base class; it is then read as
        /// this.env by apply and by continuation labels 16 and 6 when they adjoin match frames.
        /// </summary>
        public IndexedCondition(int cid, Environment env, Globals globals)
            : 
                base(env)
        {
            this.closureid = cid;
        }
        
        /// <summary>
        /// Runs the matcher chosen by closureid on args, then builds the rewrite in this.env
        /// adjoined with a result frame. exp serves both as a mode flag and as the fallback result.
        /// When it is Symbols.m33700, rules 0 and 1 expand every matching frame and a failed match
        /// gives the empty stream. Otherwise only the first frame is expanded, and a failed match
        /// returns exp if it is a SymbolAtom or throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable retval = null;
            Flowable matchresults = null;
            switch (this.closureid)
            {
                case 3:
                    // Rule 3 yields either a single frame or the empty stream, so the empty-stream
                    // test is the only check needed before taking the head.
                    matchresults = this.MatchTaggedBinding(args, this.env, globals);
                    if ((matchresults != KStream.theEmptyStream))
                    {
                        // getHead takes the first frame. Adjoining it to this.env makes the match
                        // bindings, here z133983, visible to the lookups in BuildTaggedExpansion.
                        retval = this.BuildTaggedExpansion(this.env.adjoin(((Frame)(matchresults.getHead()))), globals);
                    }
                    break;
                case 2:
                    // Rule 2 never looks at exp on success: the pair expansion is built from the
                    // first frame even in m33700 mode.
                    matchresults = this.MatchPairBinding(args, this.env, globals);
                    if ((matchresults != KStream.theEmptyStream))
                    {
                        retval = this.BuildPairExpansion(this.env.adjoin(((Frame)(matchresults.getHead()))), globals);
                    }
                    break;
                case 1:
                    // Rule 1 can produce several frames, because its guards and segment scan may
                    // branch, so the two modes below differ in how many of them are expanded.
                    matchresults = this.MatchSequenceRest(args, this.env, globals);
                    if ((matchresults != KStream.theEmptyStream))
                    {
                        // Outside m33700 mode only the first frame of a possibly multi-frame match
                        // stream is expanded; any later solutions are dropped.
                        if ((exp != Symbols.m33700))
                        {
                            retval = this.BuildOutputExpansion(this.env.adjoin(((Frame)(matchresults.getHead()))), globals);
                        }
                        else
                        {
                            // In m33700 mode each frame in the match stream becomes its own
                            // expansion. Label 16 in call adjoins that frame to this.env and calls
                            // BuildOutputExpansion, with globals carried as state[0].
                            retval = matchresults.flatmap(new GenericInternalFunction(this, 16, new Object [] {
                                        globals}));
                        }
                    }
                    break;
                case 0:
                    // Rule 0 mirrors rule 1 but takes one structured item before the trailing
                    // segment instead of two. Its subject guard tests whether the head of z133715
                    // is FALSE, whereas rule 1 tests the z133715 value itself.
                    matchresults = this.MatchSegmentSequence(args, this.env, globals);
                    if ((matchresults != KStream.theEmptyStream))
                    {
                        if ((exp != Symbols.m33700))
                        {
                            retval = this.BuildRestExpansion(this.env.adjoin(((Frame)(matchresults.getHead()))), globals);
                        }
                        else
                        {
                            // Label 6 in call does for BuildRestExpansion what label 16 does for
                            // BuildOutputExpansion.
                            retval = matchresults.flatmap(new GenericInternalFunction(this, 6, new Object [] {
                                        globals}));
                        }
                    }
                    break;
            }
            // Shared by all four rules. Any rule whose matcher produced the empty stream arrives
            // here with retval still null.
            if ((matchresults == KStream.theEmptyStream))
            {
                if ((exp == Symbols.m33700))
                {
                    // In m33700 mode a failed match is reported as an empty result stream instead
                    // of an error or the input.
                    retval = KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is SymbolAtom))
                    {
                        // A bare symbol that no rule matches is returned unchanged, so symbols
                        // pass through outside m33700 mode.
                        return exp;
                    }
                    else
                    {
                        // Any other unmatched expression is rejected with an exception carrying
                        // exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return retval;
        }
        
        /// <summary>
        /// Rule 3 matcher: accepts exactly two arguments whose first is equalp to Keywords.m33950,
        /// and binds z133983 to the second. For example, (m33950 v) gives a frame with z133983 = v.
        /// Both (v m33950) and a three-element list give the empty stream. The returned frame is
        /// the stream whose head apply takes as the match.
        /// </summary>
        public Flowable MatchTaggedBinding(Compound exp, Environment env, Globals globals)
        {
            // PairFrame.nil is the empty starting frame. addBinding returns the frame to carry on
            // with, which is why every call's result is assigned back to cframe throughout this
            // class.
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                if ((exp.car.equalp(((Sexp)(Keywords.m33950)))))
                {
                    // Skips the keyword so that exp.car is the value to bind.
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(Symbols.z133983, ((Flowable)(exp.car))));
                    exp = exp.cdr;
                    return cframe;
                }
                else
                {
                    return KStream.theEmptyStream;
                }
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Evaluates z133701 applied to a one-element list holding z133945 applied to the z133983
        /// value; in call notation, z133701(z133945(z133983)). Each crossCons onto Compound.nil
        /// builds a one-element argument list, and every function is found through env, so the
        /// match frame must already be adjoined.
        /// </summary>
        public Flowable BuildTaggedExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.z133701).apply(env.lookupVariable(Symbols.z133945).apply(env.lookupVariable(Symbols.z133983).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Rule 2 matcher: any two-element list matches, with no check on its contents. m34026
        /// binds the first element and z133983 the second. Any other length, including the empty
        /// list, yields the empty stream.
        /// </summary>
        public Flowable MatchPairBinding(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp.Length() == 2))
            {
                cframe = cframe.addBinding(new Binding(Symbols.m34026, ((Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Symbols.z133983, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Builds z133701 applied to z133945(z133983), followed by the elements of
        /// z133947(z134025(m34026, m33950), z133983). The z133947 result is joined with crossAppend
        /// rather than crossCons, so it forms the argument tail instead of one nested element. For
        /// example, if z133947 returns (p q), the call becomes z133701(z133945(...), p, q).
        /// </summary>
        public Flowable BuildPairExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.z133701).apply(env.lookupVariable(Symbols.z133945).apply(env.lookupVariable(Symbols.z133983).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(env.lookupVariable(Symbols.z133947).apply(env.lookupVariable(Symbols.z134025).apply(env.lookupVariable(Symbols.m34026).crossCons(((Sexp)(Keywords.m33950)).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.z133983).crossCons(((Flowable)(Compound.nil)))), null, globals).crossAppend(((Flowable)(Compound.nil)))), null, globals);
        }
        
        /// <summary>
        /// Rule 1 matcher, given the whole argument list. The first argument is bound as z133943
        /// and kept only if the guard in ResolveSegmentResult passes. Each surviving frame then
        /// goes through label 15 to MatchListItems with the remaining arguments. The accepted shape
        /// is: subject, a z133739 form, a z133945 form, then zero or more items of type z133979. An
        /// empty argument list fails.
        /// </summary>
        public Flowable MatchSequenceRest(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                // The state order (rest of list, env, globals) is exactly what label 15 in call
                // unpacks; the two must stay in step.
                return this.ResolveSegmentResult(this.BindSubjectArgument(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 15, new Object [] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Second step of rule 1: the first remaining item must be a z133739 form accepted by
        /// MatchFunctorAny. On success, label 14 hands the items after it to MatchListRest. A list
        /// with no items fails.
        /// </summary>
        public Flowable MatchListItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return this.MatchFunctorAny(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new Object [] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Third step of rule 1: the next item must be z133945 wrapping exactly one z133739 form,
        /// checked through MatchFunctorForm. Label 13 then passes the items after it to
        /// MatchListAll as the trailing segment.
        /// </summary>
        public Flowable MatchListRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return this.MatchFunctorForm(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 13, new Object [] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the segment scan with iseg equal to exp, so the segment begins at the first item
        /// after the two structured items.
        /// </summary>
        public Flowable MatchListAll(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentTail(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Binds z133951 to a SegmentAtom starting at iseg, then walks exp and requires every item
        /// to pass MatchAtomType, moving the segment end to the current position after each
        /// accepted item. Success needs the walk to reach Compound.nil. With remaining items (a b)
        /// both of type z133979, the end moves to (b) and then to nil, and the frame is returned.
        /// An empty remainder succeeds with an empty segment.
        /// </summary>
        public Flowable MatchSegmentTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            // tempcframe is the frame used for per-item checks. It is kept apart from cframe,
            // which gains the segment binding and is the frame returned on success.
            Frame tempcframe = cframe;
            SegmentAtom repeaterfirst = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.z133951, repeaterfirst));
            while ((exp != Compound.nil))
            {
                // Each item is checked against tempcframe, the frame as it was before the segment
                // binding was added.
                matchresult = this.MatchAtomType(exp.car, tempcframe, env, globals);
                if ((matchresult != KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    // A single result simply replaces the working frame, and the loop continues
                    // with the next item.
                    if (matchresult.isSingletonStream())
                    {
                        tempcframe = ((Frame)(matchresult.getHead()));
                    }
                    else
                    {
                        // With several results, each one resumes the scan through label 12. That
                        // call re-enters this method with the already advanced exp and the
                        // original iseg, so each branch builds its own SegmentAtom from the same
                        // start.
                        return matchresult.flatmap(new GenericInternalFunction(this, 12, new Object [] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                }
                else
                {
                    // exp is not nil on this path, so MatchEmptyTail yields the empty stream: one
                    // non-matching item rejects the whole segment.
                    return this.MatchEmptyTail(exp, cframe, env, globals);
                }
                // Moves the segment end past the item just accepted, so the segment covers
                // everything from iseg up to the current position.
                repeaterfirst.setEnd(exp);
            }
            return this.MatchEmptyTail(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Keeps the frame unchanged when AMHelper.isType accepts exp for the type named by
        /// z133979, and drops it otherwise. It adds no binding, so it can only keep or drop the
        /// frame.
        /// </summary>
        public Flowable MatchAtomType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!(AMHelper.isType(Symbols.z133979, exp, env, globals))))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        /// <summary>
        /// Accepts only when the whole list has been consumed, which is what makes the segment
        /// cover every remaining item.
        /// </summary>
        public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// A non-null result from wfeFunctorCheckExpression is cast to Compound, and its cdr, the
        /// arguments after the head, is matched next. A null result means the item is not a z133945
        /// form and the branch fails.
        /// </summary>
        public Flowable MatchFunctorForm(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.z133945)))) != null))
            {
                return this.MatchSingleArgForm(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument: a non-nil list whose cdr is nil.
        /// </summary>
        public Flowable MatchSingleArgForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return this.MatchFunctorArg(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a z133739 form and passes its argument list to MatchArgSequence.
        /// </summary>
        public Flowable MatchFunctorArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.z133739)))) != null))
            {
                return this.MatchArgSequence(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be an m33740 form that passes MatchOperatorCall. Label 11 then
        /// requires the remaining arguments to be exactly one z133945 form, through MatchUnaryForm.
        /// An empty argument list fails.
        /// </summary>
        public Flowable MatchArgSequence(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return this.MatchOperatorCall(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 11, new Object [] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached through label 11 with the arguments that follow the m33740 form.
        /// </summary>
        public Flowable MatchUnaryForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return this.MatchUnaryFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a z133945 form and checks its argument against the existing binding in
        /// MatchSecondArgIsBound.
        /// </summary>
        public Flowable MatchUnaryFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.z133945)))) != null))
            {
                return this.MatchSecondArgIsBound(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Does not bind: the single argument must be equalp to the value z133983 already holds in
        /// cframe, which BindLastArgument set while matching the first item. For example, if the
        /// first item bound z133983 to x, this item must wrap x again. This depends on the first
        /// item being matched before the second.
        /// </summary>
        public Flowable MatchSecondArgIsBound(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && ((exp.cdr == Compound.nil) && cframe.getBinding(Symbols.z133983).firstValue().equalp(exp.car))))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires an m33740 form whose arguments go to MatchOperatorArgs.
        /// </summary>
        public Flowable MatchOperatorCall(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.m33740)))) != null))
            {
                return this.MatchOperatorArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument, bound as z133949, after which the CheckBoundFalse guard decides
        /// whether the frame survives.
        /// </summary>
        public Flowable MatchOperatorArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return this.ResolveMatchResult(this.AddSubjectBinding(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Turns a guard result into a frame stream. It evaluates CheckBoundFalse in env adjoined
        /// with the candidate frame and keeps the frame if the result is a single value other than
        /// Globals.FALSE. It drops the frame on FALSE or an empty result. For a multi-valued
        /// result, label 10 keeps one copy per non-FALSE value, so a guard stream (TRUE FALSE TRUE)
        /// yields the frame twice.
        /// </summary>
        public Flowable ResolveMatchResult(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable matchresults = null;
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            matchresults = null;
            // Adjoining the candidate frame is what lets the guard's lookup of z133949 see the
            // argument just bound.
            matchresults = this.CheckBoundFalse(env.adjoin(((Frame)(matchresult))), globals);
            if ((matchresults == KStream.theEmptyStream))
            {
                matchresults = KStream.theEmptyStream;
            }
            else
            {
                if ((matchresults.isSingletonStream() == false))
                {
                    matchresults = matchresults.flatmap(new GenericInternalFunction(this, 10, new Object [] {
                                matchresult}));
                }
                else
                {
                    if ((matchresults != Globals.FALSE))
                    {
                        matchresults = matchresult;
                    }
                    else
                    {
                        matchresults = KStream.theEmptyStream;
                    }
                }
            }
            return matchresults;
        }
        
        /// <summary>
        /// Guard for rule 1's second item. If z133963 applied to the z133949 value returns a result
        /// whose head is Globals.FALSE, the guard fails with FALSE and m34006 is never called.
        /// Otherwise the guard's result is m34006 applied to the z133949 value and Keywords.m33962.
        /// </summary>
        public Flowable CheckBoundFalse(Environment env, Globals globals)
        {
            if ((env.lookupVariable(Symbols.z133963).apply(env.lookupVariable(Symbols.z133949).crossCons(((Flowable)(Compound.nil))), null, globals).getHead() == Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return env.lookupVariable(Symbols.m34006).apply(env.lookupVariable(Symbols.z133949).crossCons((((Sexp)(Keywords.m33962)).crossCons(((Flowable)(Compound.nil))))), null, globals);
            }
        }
        
        /// <summary>
        /// Binding-only step; it cannot fail, and its frame is then judged by ResolveMatchResult.
        /// </summary>
        public Flowable AddSubjectBinding(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.z133949, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Requires a z133739 form and passes its arguments to MatchNestedArgs.
        /// </summary>
        public Flowable MatchFunctorAny(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.z133739)))) != null))
            {
                return this.MatchNestedArgs(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be an m33740 form that passes MatchOperatorNested. Label 9 then
        /// requires exactly one more argument, a z133945 form whose single argument becomes
        /// z133983.
        /// </summary>
        public Flowable MatchNestedArgs(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return this.MatchOperatorNested(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 9, new Object [] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached through label 9 with the arguments after the m33740 form; anything other than
        /// exactly one fails.
        /// </summary>
        public Flowable MatchSingleSubArgForm(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return this.MatchSubFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a z133945 form and hands its arguments to BindLastArgument.
        /// </summary>
        public Flowable MatchSubFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.z133945)))) != null))
            {
                return this.BindLastArgument(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds z133983 to the single argument. This is the value MatchSecondArgIsBound later
        /// compares against and the value the Build methods read.
        /// </summary>
        public Flowable BindLastArgument(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.z133983, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires an m33740 form whose arguments go to MatchCallPattern.
        /// </summary>
        public Flowable MatchOperatorNested(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.m33740)))) != null))
            {
                return this.MatchCallPattern(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument, bound as z133993, then judged by the EvaluateTestCall guard.
        /// </summary>
        public Flowable MatchCallPattern(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return this.ResolveCallResult(this.BindCallArgument(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same pattern as ResolveMatchResult, with EvaluateTestCall as the guard and label 8
        /// filtering multi-valued results.
        /// </summary>
        public Flowable ResolveCallResult(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable matchresults = null;
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            matchresults = null;
            matchresults = this.EvaluateTestCall(env.adjoin(((Frame)(matchresult))), globals);
            if ((matchresults == KStream.theEmptyStream))
            {
                matchresults = KStream.theEmptyStream;
            }
            else
            {
                if ((matchresults.isSingletonStream() == false))
                {
                    matchresults = matchresults.flatmap(new GenericInternalFunction(this, 8, new Object [] {
                                matchresult}));
                }
                else
                {
                    if ((matchresults != Globals.FALSE))
                    {
                        matchresults = matchresult;
                    }
                    else
                    {
                        matchresults = KStream.theEmptyStream;
                    }
                }
            }
            return matchresults;
        }
        
        /// <summary>
        /// Guard: the result of z133963 applied to the z133993 value. Unlike CheckBoundFalse there
        /// is no second call, and ResolveCallResult judges the whole result, not just its head.
        /// </summary>
        public Flowable EvaluateTestCall(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.z133963).apply(env.lookupVariable(Symbols.z133993).crossCons(((Flowable)(Compound.nil))), null, globals);
        }
        
        public Flowable BindCallArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.z133993, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Guard for rule 1's subject, using the same pattern as ResolveMatchResult. The guard
        /// value is the z133715 variable looked up in env adjoined with the frame, and label 7
        /// handles a multi-valued lookup.
        /// </summary>
        public Flowable ResolveSegmentResult(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable matchresults = null;
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            matchresults = null;
            matchresults = this.LookupSegmentValue(env.adjoin(((Frame)(matchresult))), globals);
            if ((matchresults == KStream.theEmptyStream))
            {
                matchresults = KStream.theEmptyStream;
            }
            else
            {
                if ((matchresults.isSingletonStream() == false))
                {
                    matchresults = matchresults.flatmap(new GenericInternalFunction(this, 7, new Object [] {
                                matchresult}));
                }
                else
                {
                    if ((matchresults != Globals.FALSE))
                    {
                        matchresults = matchresult;
                    }
                    else
                    {
                        matchresults = KStream.theEmptyStream;
                    }
                }
            }
            return matchresults;
        }
        
        /// <summary>
        /// Ignores the subject bound in the frame and returns the z133715 variable as seen through
        /// env.
        /// </summary>
        public Flowable LookupSegmentValue(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.z133715);
        }
        
        /// <summary>
        /// Binding-only step for rule 1's subject; it cannot fail.
        /// </summary>
        public Flowable BindSubjectArgument(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.z133943, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Builds the rule 1 rewrite: z133921 applied to the subject z133943, then
        /// z133739(m33740(), z133945(z133983)), then z133945(z133739(m33740(), z133983), m33946
        /// applied to the elements of z133947(z133949, z133983)). The items of the z133951 segment
        /// are spliced in as the last arguments. m33740 is called with an empty argument list.
        /// Every function is resolved through env, so the match frame must be adjoined first.
        /// </summary>
        public Flowable BuildOutputExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.z133921).apply(env.lookupVariable(Symbols.z133943).crossCons(env.lookupVariable(Symbols.z133739).apply(env.lookupVariable(Symbols.m33740).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z133945).apply(env.lookupVariable(Symbols.z133983).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.z133945).apply(env.lookupVariable(Symbols.z133739).apply(env.lookupVariable(Symbols.m33740).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z133983).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.m33946).apply(env.lookupVariable(Symbols.z133947).apply(env.lookupVariable(Symbols.z133949).crossCons(env.lookupVariable(Symbols.z133983).crossCons(((Flowable)(Compound.nil)))), null, globals).crossAppend(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.z133951).crossAppend(((Flowable)(Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Rule 0 matcher: binds the first argument as z133943, passes it through the
        /// ResolveSegmentMatch guard, and continues through label 5 with the remaining arguments.
        /// The accepted shape is: subject, one z133739 form, then zero or more items of type
        /// z133979. An empty argument list fails.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Environment env, Globals globals)
        {
            Frame cframe = PairFrame.nil;
            if ((exp != Compound.nil))
            {
                return this.ResolveSegmentMatch(this.BindRestSubject(exp.car, cframe, env, globals), env, globals).flatmap(new GenericInternalFunction(this, 5, new Object [] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first remaining item must be a z133739 form accepted by MatchFirstSegmentItem. Label
        /// 4 then treats every item after it as the trailing segment.
        /// </summary>
        public Flowable MatchSegmentRest(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return this.MatchFirstSegmentItem(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object [] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// As in MatchListAll, the segment starts at the first item after the structured one.
        /// </summary>
        public Flowable MatchSegmentAll(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            return this.MatchSegmentLoop(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same algorithm as MatchSegmentTail, with MatchSegmentType, CheckSegmentEnd and label 3
        /// in place of their rule 1 counterparts. The segment binding z133951 is again made before
        /// the walk, and its end is advanced after each accepted item.
        /// </summary>
        public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
        {
            Flowable matchresult = null;
            Frame tempcframe = cframe;
            SegmentAtom repeaterfirst = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(Symbols.z133951, repeaterfirst));
            while ((exp != Compound.nil))
            {
                matchresult = this.MatchSegmentType(exp.car, tempcframe, env, globals);
                if ((matchresult != KStream.theEmptyStream))
                {
                    exp = exp.cdr;
                    if (matchresult.isSingletonStream())
                    {
                        tempcframe = ((Frame)(matchresult.getHead()));
                    }
                    else
                    {
                        return matchresult.flatmap(new GenericInternalFunction(this, 3, new Object [] {
                                    exp,
                                    iseg,
                                    env,
                                    globals}));
                    }
                }
                else
                {
                    // exp is non-nil here, so CheckSegmentEnd gives the empty stream and one
                    // failing item rejects the segment.
                    return this.CheckSegmentEnd(exp, cframe, env, globals);
                }
                repeaterfirst.setEnd(exp);
            }
            return this.CheckSegmentEnd(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same test as MatchAtomType: keeps the frame only for items of the z133979 type and never
        /// adds a binding.
        /// </summary>
        public Flowable MatchSegmentType(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if ((!(AMHelper.isType(Symbols.z133979, exp, env, globals))))
            {
                return KStream.theEmptyStream;
            }
            else
            {
                return cframe;
            }
        }
        
        /// <summary>
        /// Succeeds only when the scan has consumed every item.
        /// </summary>
        public Flowable CheckSegmentEnd(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp == Compound.nil))
            {
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires a z133739 form and passes its arguments to MatchSegmentItems.
        /// </summary>
        public Flowable MatchFirstSegmentItem(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.z133739)))) != null))
            {
                return this.MatchSegmentItems(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The first argument must be an m33740 form that passes MatchItemSubject. Label 2 then
        /// requires exactly one further argument through MatchSingleItem.
        /// </summary>
        public Flowable MatchSegmentItems(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if ((exp != Compound.nil))
            {
                return this.MatchItemSubject(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object [] {
                            exp.cdr,
                            env,
                            globals}));
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Reached through label 2 with the arguments after the m33740 form.
        /// </summary>
        public Flowable MatchSingleItem(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return this.MatchSingleItemArg(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The single argument must be a z133945 form; its arguments go to MatchItemTail.
        /// </summary>
        public Flowable MatchSingleItemArg(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.z133945)))) != null))
            {
                return this.MatchItemTail(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// The z133945 form must have exactly one argument.
        /// </summary>
        public Flowable MatchItemTail(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return this.MatchItemFunctor(exp.car, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// That one argument must be a z133757 form, whose arguments go to BindItemValue.
        /// </summary>
        public Flowable MatchItemFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.z133757)))) != null))
            {
                return this.BindItemValue(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds m33944 to the z133757 form's single argument; BuildRestExpansion later rebuilds
        /// z133757 around this value.
        /// </summary>
        public Flowable BindItemValue(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                cframe = cframe.addBinding(new Binding(Symbols.m33944, ((Flowable)(exp.car))));
                return cframe;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Requires an m33740 form whose arguments go to MatchItemChain.
        /// </summary>
        public Flowable MatchItemSubject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp)(Symbols.m33740)))) != null))
            {
                return this.MatchItemChain(((Compound)(exp)).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Exactly one argument, bound as z133949, then judged by the CheckItemNotFalse guard.
        /// </summary>
        public Flowable MatchItemChain(Compound exp, Frame cframe, Environment env, Globals globals)
        {
            if (((exp != Compound.nil) && (exp.cdr == Compound.nil)))
            {
                return this.ResolveItemResult(this.BindItemSubject(exp.car, cframe, env, globals), env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Same pattern as ResolveMatchResult, with CheckItemNotFalse as the guard and label 1
        /// filtering multi-valued results.
        /// </summary>
        public Flowable ResolveItemResult(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable matchresults = null;
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            matchresults = null;
            matchresults = this.CheckItemNotFalse(env.adjoin(((Frame)(matchresult))), globals);
            if ((matchresults == KStream.theEmptyStream))
            {
                matchresults = KStream.theEmptyStream;
            }
            else
            {
                if ((matchresults.isSingletonStream() == false))
                {
                    matchresults = matchresults.flatmap(new GenericInternalFunction(this, 1, new Object [] {
                                matchresult}));
                }
                else
                {
                    if ((matchresults != Globals.FALSE))
                    {
                        matchresults = matchresult;
                    }
                    else
                    {
                        matchresults = KStream.theEmptyStream;
                    }
                }
            }
            return matchresults;
        }
        
        /// <summary>
        /// Same two-stage test as CheckBoundFalse: a FALSE head from z133963 fails at once.
        /// Otherwise the second call goes to z133961 instead of m34006, with the z133949 value and
        /// Keywords.m33962.
        /// </summary>
        public Flowable CheckItemNotFalse(Environment env, Globals globals)
        {
            if ((env.lookupVariable(Symbols.z133963).apply(env.lookupVariable(Symbols.z133949).crossCons(((Flowable)(Compound.nil))), null, globals).getHead() == Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return env.lookupVariable(Symbols.z133961).apply(env.lookupVariable(Symbols.z133949).crossCons((((Sexp)(Keywords.m33962)).crossCons(((Flowable)(Compound.nil))))), null, globals);
            }
        }
        
        /// <summary>
        /// Binding-only step; it cannot fail, and ResolveItemResult decides whether the frame
        /// survives.
        /// </summary>
        public Flowable BindItemSubject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.z133949, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Same pattern as ResolveMatchResult, with TestHeadIsFalse as the guard and label 0
        /// filtering multi-valued results.
        /// </summary>
        public Flowable ResolveSegmentMatch(Flowable matchresult, Environment env, Globals globals)
        {
            Flowable matchresults = null;
            if ((matchresult == KStream.theEmptyStream))
            {
                return KStream.theEmptyStream;
            }
            matchresults = null;
            matchresults = this.TestHeadIsFalse(env.adjoin(((Frame)(matchresult))), globals);
            if ((matchresults == KStream.theEmptyStream))
            {
                matchresults = KStream.theEmptyStream;
            }
            else
            {
                if ((matchresults.isSingletonStream() == false))
                {
                    matchresults = matchresults.flatmap(new GenericInternalFunction(this, 0, new Object [] {
                                matchresult}));
                }
                else
                {
                    if ((matchresults != Globals.FALSE))
                    {
                        matchresults = matchresult;
                    }
                    else
                    {
                        matchresults = KStream.theEmptyStream;
                    }
                }
            }
            return matchresults;
        }
        
        /// <summary>
        /// Inverts the head of z133715: a head equal to Globals.FALSE passes with TRUE, and any
        /// other head fails with FALSE. The bound subject is not consulted.
        /// </summary>
        public Flowable TestHeadIsFalse(Environment env, Globals globals)
        {
            if ((env.lookupVariable(Symbols.z133715).getHead() != Globals.FALSE))
            {
                return Globals.FALSE;
            }
            else
            {
                return Globals.TRUE;
            }
        }
        
        /// <summary>
        /// Binding-only step for rule 0's subject; it cannot fail.
        /// </summary>
        public Flowable BindRestSubject(Sexp exp, Frame cframe, Environment env, Globals globals)
        {
            cframe = cframe.addBinding(new Binding(Symbols.z133943, ((Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Builds the rule 0 rewrite in the same outline as BuildOutputExpansion, but
        /// z133757(m33944) appears wherever that method uses the z133983 value. The m33946 call
        /// receives the elements of z133947(m33948(z133949, m33950), z133757(m33944)). The items of
        /// the z133951 segment again end the argument list.
        /// </summary>
        public Flowable BuildRestExpansion(Environment env, Globals globals)
        {
            return env.lookupVariable(Symbols.z133921).apply(env.lookupVariable(Symbols.z133943).crossCons(env.lookupVariable(Symbols.z133739).apply(env.lookupVariable(Symbols.m33740).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z133757).apply(env.lookupVariable(Symbols.m33944).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.z133945).apply(env.lookupVariable(Symbols.z133739).apply(env.lookupVariable(Symbols.m33740).apply(((Compound)(Compound.nil)), null, globals).crossCons(env.lookupVariable(Symbols.z133757).apply(env.lookupVariable(Symbols.m33944).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.m33946).apply(env.lookupVariable(Symbols.z133947).apply(env.lookupVariable(Symbols.m33948).apply(env.lookupVariable(Symbols.z133949).crossCons(((Sexp)(Keywords.m33950)).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.z133757).apply(env.lookupVariable(Symbols.m33944).crossCons(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossAppend(((Flowable)(Compound.nil))), null, globals).crossCons(((Flowable)(Compound.nil)))), null, globals).crossCons(env.lookupVariable(Symbols.z133951).crossAppend(((Flowable)(Compound.nil)))))), null, globals);
        }
        
        /// <summary>
        /// Continuation dispatcher for every flatmap in this class. label selects the step, state
        /// holds what that step needs beyond the current frame, and arg is the stream element being
        /// mapped. Labels 0, 1, 7, 8 and 10 filter guard values, 6 and 16 build one expansion per
        /// match, and the rest resume matching with arg as the frame. Each label's state layout
        /// must match the array built where its GenericInternalFunction is created.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable retval = null;
            switch (label)
            {
                case 16:
                    // The adjoined environment is parked in the static field
                    // InternalFunction.addjoinresult, which is shared through the type, and it is
                    // read back on the next line.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    retval = this.BuildOutputExpansion(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 15:
                    // state is (remaining arguments, env, globals) from MatchSequenceRest, and arg
                    // is a frame that passed the subject guard.
                    retval = this.MatchListItems(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 14:
                    retval = this.MatchListRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 13:
                    retval = this.MatchListAll(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 12:
                    // Labels 12 and 3 carry four state values: the advanced list, the segment
                    // start iseg, env and globals.
                    retval = this.MatchSegmentTail(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 11:
                    retval = this.MatchUnaryForm(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 10:
                    // Filter step: arg is one value of a multi-valued guard. The saved candidate
                    // frame survives once for each value other than Globals.FALSE.
                    if ((arg != Globals.FALSE))
                    {
                        retval = ((Flowable)(state[0]));
                    }
                    else
                    {
                        // Returning the empty stream drops this branch from the flatmap result.
                        return KStream.theEmptyStream;
                    }
                    break;
                case 9:
                    retval = this.MatchSingleSubArgForm(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 8:
                    if ((arg != Globals.FALSE))
                    {
                        retval = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 7:
                    if ((arg != Globals.FALSE))
                    {
                        retval = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 6:
                    // As with label 16, the environment passes through
                    // InternalFunction.addjoinresult before it is used.
                    InternalFunction.addjoinresult = this.env.adjoin(((Frame)(arg.getHead())));
                    retval = this.BuildRestExpansion(InternalFunction.addjoinresult, ((Globals)(state[0])));
                    break;
                case 5:
                    // state is (remaining arguments, env, globals) from MatchSegmentSequence, and
                    // arg is a frame that passed TestHeadIsFalse.
                    retval = this.MatchSegmentRest(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 4:
                    retval = this.MatchSegmentAll(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 3:
                    retval = this.MatchSegmentLoop(((Compound)(state[0])), ((Compound)(state[1])), ((Frame)(arg)), ((Environment)(state[2])), ((Globals)(state[3])));
                    break;
                case 2:
                    retval = this.MatchSingleItem(((Compound)(state[0])), ((Frame)(arg)), ((Environment)(state[1])), ((Globals)(state[2])));
                    break;
                case 1:
                    if ((arg != Globals.FALSE))
                    {
                        retval = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
                case 0:
                    if ((arg != Globals.FALSE))
                    {
                        retval = ((Flowable)(state[0]));
                    }
                    else
                    {
                        return KStream.theEmptyStream;
                    }
                    break;
            }
            return retval;
        }
        
        /// <summary>
        /// Copies the closure into a new environment and keeps closureid. The constructor ignores
        /// its globals argument, so null is passed.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new IndexedCondition(this.closureid, env, null);
        }
    }
}
