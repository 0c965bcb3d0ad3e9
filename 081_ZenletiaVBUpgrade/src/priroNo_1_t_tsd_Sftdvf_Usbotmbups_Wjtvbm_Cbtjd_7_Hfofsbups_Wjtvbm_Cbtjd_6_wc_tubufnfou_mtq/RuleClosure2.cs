/*
 * Implements four pattern rewrite rules as one closure, picked by closureid, each matching its
 * argument list against nested functor forms and producing a result stream. Each rule first runs a
 * matching chain that adds bindings to a Frame, starting from PairFrame.nil, and returns
 * KStream.theEmptyStream for no match or one or more frames. apply then adjoins a frame to the
 * closure's environment and runs the rule's body, which reads the bound symbols back through
 * lookupVariable. Where matching can fork, the chain defers work through GenericInternalFunction
 * and GenericPromise objects carrying an integer label and a state array, and call dispatches on
 * that label back into the matchers or bodies. The exp argument of apply doubles as a mode flag:
 * CallXOperatorSymbol asks for every solution, any other value for the first, with a fallback when
 * nothing matches.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {
    /// <summary>
    /// Rule closure whose behaviour is chosen by closureid: 3 runs the argument under
    /// SetByrefSymbol, 2 rebuilds an ArgAmpSymbol form, 1 returns its single argument, and 0
    /// rebuilds a list around an element holding a SeqKeywordSymbol form.
    /// </summary>
    [Serializable] 
    public class RuleClosure2
            : ClosureAtom {
        /// <summary>
        /// Matcher for closureid 3: accepts only an argument list with exactly one element; an
        /// empty list or two or more elements give the empty stream without any matching.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = PairFrame.nil;
            return (exp!=Compound.nil&&exp.cdr==Compound.nil) ? ApplyMatchThenContinue(exp.car, cframe, env, globals) : KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the element and then, through label 7 in call, binds RescueArgSymbol to the
        /// whole element in every frame the match yields; flatmap over the empty stream stays
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchThenContinue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable m20483 = MatchFunctorHead(exp, cframe, env, globals);
            return
                    m20483
                              .flatmap((InternalFunction)new GenericInternalFunction(this,7, exp, env, globals));
        }
        /// <summary>
        /// Continuation for label 7. The extended Frame is returned directly as the result stream,
        /// as the matchers throughout this class do.
        /// </summary>
        public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe =
                    cframe
                              .addBinding(new Binding(SymbolRegistry.RescueArgSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Succeeds only when the element is a form whose functor is VbArgKeywordSymbol; the
        /// helper's non-null result is that form, and everything after its first element goes on to
        /// ProcessArguments.
        /// </summary>
        public Flowable MatchFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbArgKeywordSymbol))!=null)
            {
                return ProcessArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
       }
        public Flowable ProcessArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds RestSymbol to the whole remaining list as a segment running to the end, so any
        /// argument count, including none, matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return
                    cframe=
                            cframe
                                      .addBinding(new Binding(SymbolRegistry.RestSymbol,
                                                                        new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Body of closureid 3, run on an environment adjoined with one match frame. It executes
        /// the RescueArgSymbol value under SetByrefSymbol, applying it to the one-element list
        /// (Globals.FALSE), and forces all of that stream's solutions so its effects finish first;
        /// the value returned is the RescueArgSymbol binding itself, not the stream that execution
        /// produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSubgoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            MUtils
                    .the_sexecuting(SymbolRegistry.SetByrefSymbol, env.lookupVariable(SymbolRegistry.RescueArgSymbol))
                              .apply(((WellKnownAtoms.CachedCompound02!=null) ? WellKnownAtoms.CachedCompound02 : ((WellKnownAtoms.CachedCompound02=new Compound(Globals.FALSE, Compound.nil)))), null, globals)
                              .forceAllSolutions();
            return env.lookupVariable(SymbolRegistry.RescueArgSymbol);
        }
        /// <summary>
        /// Matcher for closureid 2, with the same one-element rule as RunHead but the ArgAmpSymbol
        /// chain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Environment env, Globals globals) {
            Frame cframe19079 = PairFrame.nil;
            return (exp!=Compound.nil&&exp.cdr==Compound.nil) ? MatchSecondFunctor(exp.car, cframe19079, env, globals) : KStream.theEmptyStream;
        }
        /// <summary>
        /// Accepts only forms whose functor is ArgAmpSymbol; the rest of the form is handed to
        /// ProcessBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.ArgAmpSymbol))!=null)
            {
                return ProcessBody(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
       }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ProcessSequence(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the list into a leading run of elements that EvaluateElement accepts, bound to
        /// OptSymbol, and a remainder passed to BindRemaining. Example: for (o o T N D), where each
        /// o is an OptionalAmpSymbol form with nothing after its functor, OptSymbol spans o o and
        /// BindRemaining receives (T N D).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Flowable cres = null;
            // currentcframe lacks the OptSymbol binding and is the frame elements are matched in;
            // cframe, holding the binding, is what BindRemaining receives.
            Frame currentcframe = cframe;
            // Empty on the first call because iseg equals exp; when resumed through label 5, exp
            // is already past the matched elements, so the segment starts out covering them.
            SegmentAtom sas20324 = new SegmentAtom(iseg, exp);
            cframe =
                    cframe
                              .addBinding(new Binding(SymbolRegistry.OptSymbol,
                                                                sas20324));
            while(exp!=Compound.nil)
            {
                        // The first element that does not match ends the run; it and everything
                        // after it go to BindRemaining.
                        if((cres=EvaluateElement(exp.car, currentcframe, env, globals))!=KStream.theEmptyStream)
                        {
                            exp=exp.cdr;
                            // A single resulting frame is carried on in this loop; several frames
                            // fork the search, each resuming from the remaining exp through label
                            // 5 with the same iseg, so each branch binds its own OptSymbol
                            // segment.
                            if(cres.isSingletonStream())
                            {
                                currentcframe=(Frame) cres.getHead();
                            }
                            else
                            {
                                return cres.flatmap((InternalFunction)new GenericInternalFunction(this,5, exp, iseg, env, globals));
                            }
                        }
                        else
                        {
                            return BindRemaining(exp, cframe, env, globals);
                        }
                // Moves the OptSymbol segment's end past the element just matched.
                sas20324.setEnd(exp);
            }
            // Reached only when every element matched, so exp is nil and BindRemaining returns the
            // empty stream.
            return BindRemaining(exp, cframe, env, globals);
       }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchListFunctor(exp, cframe, env, globals);
        }
        /// <summary>
        /// Needs at least two more elements: the first is bound to TypeSymbol, the second must pass
        /// AMHelper.isType for RStringSymbol and is bound to ArgNameSymbol, and the rest go to
        /// BindTail. Fewer than two elements, or a second that fails the type test, gives the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemaining(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp!=Compound.nil)
            {
                        cframe =
                                cframe
                                          .addBinding(new Binding(SymbolRegistry.TypeSymbol,
                                                                            exp.car));
                        exp=exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            if(exp!=Compound.nil)
            {
                        if(AMHelper.isType(SymbolRegistry.RStringSymbol, exp.car, env, globals))
                        {
                            cframe =
                                    cframe
                                              .addBinding(new Binding(SymbolRegistry.ArgNameSymbol,
                                                                                    exp.car));
                        }
                        else
                        {
                            return KStream.theEmptyStream;
                        }
                        exp=exp.cdr;
            }
            else
            {
                return KStream.theEmptyStream;
            }
            return BindTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds DefaultValueQuerySymbol to everything left as a segment: (T N) leaves it empty, (T
        /// N D1 D2) makes it D1 D2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return
                    cframe=
                            cframe
                                      .addBinding(new Binding(SymbolRegistry.DefaultValueQuerySymbol,
                                                                        new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts an element only if it is an OptionalAmpSymbol form; CheckEnd then demands
        /// nothing after the functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchListFunctor(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.OptionalAmpSymbol))!=null)
            {
                return CheckEnd(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
       }
        /// <summary>
        /// Returns the frame unchanged as a one-frame stream, so an accepted element adds no
        /// bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEnd(Compound exp, Frame cframe, Environment env, Globals globals) {
            return (exp==Compound.nil) ? cframe : KStream.theEmptyStream;
        }
        /// <summary>
        /// Body of closureid 2: applies the value of ArgAmpSymbol to a list built, in order, from
        /// the OptSymbol segment, the result of applying the ByValAmpSymbol value to no arguments,
        /// the TypeSymbol and ArgNameSymbol values, and the DefaultValueQuerySymbol segment.
        /// Example: with OptSymbol o o, TypeSymbol T, ArgNameSymbol N and defaults D, the list is o
        /// o, B, T, N, D, where B is that result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CombineResults(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.ArgAmpSymbol).apply((env.lookupVariable(SymbolRegistry.OptSymbol).crossAppend(env.lookupVariable(SymbolRegistry.ByValAmpSymbol).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.TypeSymbol).crossCons(env.lookupVariable(SymbolRegistry.ArgNameSymbol).crossCons(env.lookupVariable(SymbolRegistry.DefaultValueQuerySymbol).crossAppend(Compound.nil)))))), null, globals);
        }
        /// <summary>
        /// Matcher for closureid 1: binds ArgSymbol to the sole argument; any other argument count
        /// gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstItem(Compound exp, Environment env, Globals globals) {
            Frame cframe20377 = PairFrame.nil;
            if(exp!=Compound.nil&&exp.cdr==Compound.nil)
            {
                cframe20377=
                            cframe20377
                                        .addBinding(new Binding(SymbolRegistry.ArgSymbol,
                                                                          exp.car));
                return cframe20377;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 1: returns the argument bound by BindFirstItem unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupFirstItem(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.ArgSymbol);
        }
        /// <summary>
        /// Matcher for closureid 0: starts the split search with an empty frame over the whole
        /// argument list; any length is accepted, but an empty list finds nothing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame cframe = PairFrame.nil;
            return CollectInterleaved(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Tries each position of exp as the place of one element accepted by EvaluateHead:
        /// S1Symbol is bound to the elements before it and, through label 2, S2Symbol to those
        /// after it. Positions are tried left to right; at the first match the results are
        /// interleaved with a label 3 promise that resumes one element further, so later splits are
        /// produced lazily. Example: for (a X b) with only X matching, S1Symbol is a and S2Symbol
        /// is b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectInterleaved(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame currentcframe = cframe;
            Flowable cres = null;
            SegmentAtom sas8252 = new SegmentAtom(iseg, exp);
            cframe =
                    cframe
                              .addBinding(new Binding(SymbolRegistry.S1Symbol,
                                                                sas8252));
            while(exp!=Compound.nil)
            {
                        if((cres=EvaluateHead(exp, cframe, env, globals))!=KStream.theEmptyStream)
                        {
                            // The promise keeps currentcframe, which has no S1Symbol binding, so
                            // the resumed search binds a fresh segment starting at iseg.
                            return cres.interleave(new GenericPromise(this,3, exp, iseg, currentcframe, env, globals));
                        }
                        else
                        {
                            exp=exp.cdr;
                        }
                // After a miss the segment end advances, so S1Symbol covers every element skipped
                // so far.
                sas8252.setEnd(exp);
            }
            // exp is nil here, so this gives the empty stream.
            return EvaluateHead(exp, cframe, env, globals);
       }
        /// <summary>
        /// Matches only the first element of exp; in each resulting frame, label 2 then binds
        /// S2Symbol to exp.cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp!=Compound.nil)
            {
                Flowable cres = MatchHeadFunctor(exp.car, cframe, env, globals);
                return
                        cres
                                  .flatmap((InternalFunction)new GenericInternalFunction(this,2, exp.cdr, env, globals));
            }
            else
            {
                return KStream.theEmptyStream;
            }
       }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CollectSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentTail(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2Symbol to all of exp as a segment, which may be empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return
                    cframe=
                            cframe
                                      .addBinding(new Binding(SymbolRegistry.S2Symbol,
                                                                        new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Accepts only a SeqKeywordSymbol form and searches the arguments after its functor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadFunctor(Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.SeqKeywordSymbol))!=null)
            {
                return ProcessHeadArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
       }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessHeadArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return InterleaveArguments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same search shape as CollectInterleaved, binding EwisSymbol to the prefix before the
        /// matched position and resuming through label 1. EvaluateFirstArgument succeeds only on a
        /// one-element list, so the last argument is the only position that can match. Example: for
        /// arguments (a b S) with S a VbSubDeclSymbol form, EwisSymbol spans a b; if the last
        /// argument is not such a form, nothing is produced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Frame currentcframe = cframe;
            Flowable cres = null;
            SegmentAtom sas22160 = new SegmentAtom(iseg, exp);
            cframe =
                    cframe
                              .addBinding(new Binding(SymbolRegistry.EwisSymbol,
                                                                sas22160));
            while(exp!=Compound.nil)
            {
                        if((cres=EvaluateFirstArgument(exp, cframe, env, globals))!=KStream.theEmptyStream)
                        {
                            // The label 1 promise resumes after the last element, where the loop
                            // ends and EvaluateFirstArgument on nil gives the empty stream.
                            return cres.interleave(new GenericPromise(this,1, exp, iseg, currentcframe, env, globals));
                        }
                        else
                        {
                            exp=exp.cdr;
                        }
                // Extends the EwisSymbol segment past the skipped element.
                sas22160.setEnd(exp);
            }
            return EvaluateFirstArgument(exp, cframe, env, globals);
       }
        /// <summary>
        /// Succeeds only when exactly one element is left in exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (exp!=Compound.nil&&exp.cdr==Compound.nil) ? EvaluateFirstItem(exp.car, cframe, env, globals) : KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the element as a VbSubDeclSymbol form and, through label 0, binds SubSymbol to
        /// the whole element in each frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstItem(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Flowable m20413 = MatchFunctorCall(exp, cframe, env, globals);
            return
                    m20413
                              .flatmap((InternalFunction)new GenericInternalFunction(this,0, exp, env, globals));
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            cframe =
                    cframe
                              .addBinding(new Binding(SymbolRegistry.SubSymbol, exp));
            return cframe;
        }
        /// <summary>
        /// Accepts only a VbSubDeclSymbol form; the part after its functor is bound to CSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp=WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.VbSubDeclSymbol))!=null)
            {
                return ProcessCallArguments(((Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return KStream.theEmptyStream;
            }
       }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessCallArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindCallArguments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds CSymbol to that whole argument list as a segment running to the end, so any
        /// argument count matches.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return
                    cframe=
                            cframe
                                      .addBinding(new Binding(SymbolRegistry.CSymbol,
                                                                        new SegmentAtom(exp, Compound.nil)));
        }
        /// <summary>
        /// Body of closureid 0: applies the PropWithSeveralArgsSymbol value to the S1Symbol
        /// segment, then the SubSymbol element, then the S2Symbol segment. Example: (a (Seq e (Sub
        /// x)) b), with Seq and Sub forms headed by SeqKeywordSymbol and VbSubDeclSymbol, becomes a
        /// (Sub x) b: the inner form replaces the outer one and e is dropped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCollected(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolRegistry.PropWithSeveralArgsSymbol).apply((env.lookupVariable(SymbolRegistry.S1Symbol).crossAppend(env.lookupVariable(SymbolRegistry.SubSymbol).crossCons(env.lookupVariable(SymbolRegistry.S2Symbol).crossAppend(Compound.nil)))), null, globals);
        }
        /// <summary>
        /// Continuation dispatcher for the GenericInternalFunction and GenericPromise objects
        /// created in this class; label picks the step and state holds the values captured at
        /// creation, in that order. For flatmap labels arg is a match frame; labels 3 and 1 are
        /// promise resumptions that ignore arg.
        /// </summary>
        public override Flowable call(int label, Object[] state, Sexp arg)
        {
            Flowable result = null;
            switch(label)
            {
                case 8:
                    {
                        // Labels 8, 6 and 4 run the bodies of rules 3, 2 and 0 for one frame: the
                        // head of arg is adjoined to the closure's env, and the result passes
                        // through the static InternalFunction.addjoinresult before the body runs.
                        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                        result = RunSubgoal((InternalFunction.addjoinresult), ((Globals) state[0]));
                    }
                    break;
                case 7:
                    {
                        // state holds the element, env and globals captured in
                        // ApplyMatchThenContinue.
                        result = BindValue(((Sexp) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
                    }
                    break;
                case 6:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                        result = CombineResults((InternalFunction.addjoinresult), ((Globals) state[0]));
                    }
                    break;
                case 5:
                    {
                        // Resumes ProcessSequence for one forked frame; state[0] is already past
                        // the matched element.
                        result = ProcessSequence(((Compound) state[0]), ((Compound) state[1]), (Frame) arg, ((Environment) state[2]), ((Globals) state[3]));
                    }
                    break;
                case 4:
                    {
                        InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
                        result = ApplyCollected((InternalFunction.addjoinresult), ((Globals) state[0]));
                    }
                    break;
                case 3:
                    {
                        // state[0] is the position that matched; the search resumes at its cdr,
                        // using the frame saved before S1Symbol was bound.
                        result = CollectInterleaved((((Compound) state[0]).cdr), ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    }
                    break;
                case 2:
                    {
                        // state[0] is the exp.cdr captured in EvaluateHead and becomes the
                        // S2Symbol segment.
                        result = CollectSegments(((Compound) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
                    }
                    break;
                case 1:
                    {
                        // Resumes the EwisSymbol search after the matched position, using the
                        // frame saved before EwisSymbol was bound.
                        result = InterleaveArguments((((Compound) state[0]).cdr), ((Compound) state[1]), ((Frame) state[2]), ((Environment) state[3]), ((Globals) state[4]));
                    }
                    break;
                case 0:
                    {
                        result = BindHead(((Sexp) state[0]), (Frame) arg, ((Environment) state[1]), ((Globals) state[2]));
                    }
                    break;
            }
            return result;
        }
        /// <summary>
        /// Selects the rule apply runs, from 3 down to 0; getcopy carries it over.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not kept; only env reaches the base class.
        /// </summary>
        public RuleClosure2(int cid, Environment env, Globals globals): base(env)
        {
            closureid=cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. If matching yields a frame, exp decides how
        /// the body runs: CallXOperatorSymbol maps the body lazily over every frame through
        /// flatmap, while any other value runs it once on the first frame only. Rule 1 always uses
        /// the first frame. An id outside 0 to 3 leaves configenv null, so apply returns null.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable configenv = null;
            switch(closureid)
            {
                case 3:
                    configenv=RunHead(args, env, globals);
                    if(configenv!=KStream.theEmptyStream)
                    {
                        if(exp!=SymbolRegistry.CallXOperatorSymbol)
                        {
                            // Only the head frame is used on this path; any further solutions from
                            // the match are dropped.
                            result=RunSubgoal((env.adjoin((Frame) configenv.getHead())), globals);
                        }
                        else
                        {
                            result=
                                    configenv
                                              .flatmap((InternalFunction)new GenericInternalFunction(this,8, globals));
                        }
                    }
                    break;
                case 2:
                    configenv=EvaluateFirstPattern(args, env, globals);
                    if(configenv!=KStream.theEmptyStream)
                    {
                        if(exp!=SymbolRegistry.CallXOperatorSymbol)
                        {
                            result=CombineResults((env.adjoin((Frame) configenv.getHead())), globals);
                        }
                        else
                        {
                            result=
                                    configenv
                                              .flatmap((InternalFunction)new GenericInternalFunction(this,6, globals));
                        }
                    }
                    break;
                case 1:
                    configenv=BindFirstItem(args, env, globals);
                    if(configenv!=KStream.theEmptyStream)
                    {
                        result=
                                LookupFirstItem((env.adjoin((Frame) configenv.getHead())), globals);
                    }
                    break;
                case 0:
                    configenv=CollectAlternatives(args, env, globals);
                    if(configenv!=KStream.theEmptyStream)
                    {
                        if(exp!=SymbolRegistry.CallXOperatorSymbol)
                        {
                            result=ApplyCollected((env.adjoin((Frame) configenv.getHead())), globals);
                        }
                        else
                        {
                            result=
                                    configenv
                                              .flatmap((InternalFunction)new GenericInternalFunction(this,4, globals));
                        }
                    }
                    break;
            }
            // On no match, CallX mode gives the empty stream; otherwise a SymbolAtom exp is
            // returned as is, and any other exp raises OutOfTheLanguageException.
            if(configenv==KStream.theEmptyStream)
            {
                if(exp==SymbolRegistry.CallXOperatorSymbol)
                {
                    result=KStream.theEmptyStream;
                }
                else
                {
                    if(exp is SymbolAtom)
                    {
                        result=exp;
                    }
                    else
                    {
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Copies the closure for another environment with the same closureid; passing null globals
        /// has no effect because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new RuleClosure2(closureid, env, null);
        }
    }
}
