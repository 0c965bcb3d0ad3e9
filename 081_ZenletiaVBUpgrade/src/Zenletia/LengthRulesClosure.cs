/*
 * Implements four pattern-matching rewrite rules as one closure object, and closureid chooses
 * which rule apply runs. Each rule has a Match method that walks the argument list and returns a
 * stream of binding frames. Rules 0 and 1 also have a Filter that keeps only frames whose bound X
 * passes the NumberQ test. A Build method then evaluates a new expression in the closure
 * environment extended by a matched frame. Searches over list positions are lazy: each hit is
 * interleaved with a promise that resumes the scan, and every numbered promise or flatmap function
 * re-enters this object through call, so each label created in a Match or apply path needs a
 * matching case there.
 */
namespace Zenletia
{
    namespace VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
    {
        [System.Serializable]
        public class LengthRulesClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
        {
            /// <summary>
            /// Keeps a rule-0 match frame only when the test on X does not yield FALSE. The result
            /// is one of three things: the same frame, the empty stream, or, for a multi-valued
            /// test, a stream holding the frame once per non-FALSE test value, produced through
            /// call label 0.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterRule0(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // An empty stream means the Minus argument check already failed, so there is no
                // frame to test and the failure passes straight through.
                if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                System.Object result_0 = null;
                // The frame is adjoined to the closure environment so that TestRule0 can look up
                // the X just bound.
                result_0 = TestRule0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                // A test that yields nothing counts as failure, the same as FALSE.
                if ((result_0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    result_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A single value is decided here directly instead of going through a flatmap
                    // continuation.
                    if ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result_0)).isSingletonStream()))
                    {
                        // Only the FALSE object rejects; any other single value keeps the frame,
                        // not just a true value.
                        if ((result_0 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            result_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            result_0 = matchresult;
                        }
                    }
                    else
                    {
                        // Several test values: label 0 in call maps each FALSE to the empty stream
                        // and each other value to the captured frame, so one frame may appear
                        // several times in the result.
                        result_0 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result_0)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new System.Object[] { matchresult }));
                    }
                }
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result_0));
            }
            /// <summary>
            /// Looks up NumberQ and X in the adjoined environment and applies NumberQ to the
            /// one-element list (X). Only FilterRule0 calls it, after BindRule0X has put X in the
            /// frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestRule0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.SymbolNumberQ).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            /// <summary>
            /// Rebuilds the argument list with the matched element replaced, then calls GetLength
            /// on it. S1 and S2 are segments and are spliced in by crossAppend, while the result of
            /// applying Minus to (X) is consed in as one element. For args (a (Minus 5) b): S1 is
            /// (a), X is 5, S2 is (b), and GetLength receives (a m b), where m is whatever Minus
            /// returns for 5.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRule0(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.SymbolGetLength).apply(env.lookupVariable(SymbolCatalog.SymbolS1).crossAppend(env.lookupVariable(SymbolCatalog.SymbolMinus).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolS2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            /// <summary>
            /// Entry point for rule 0: finds positions in args that hold a Minus call with one
            /// accepted argument. The S1 segment starts at the head of the list, and the frame
            /// starts empty.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule0Prefix(exp, exp, frame_0, env, globals)));
            }
            /// <summary>
            /// Scans exp from left to right for the first element that MatchRule0Item accepts,
            /// keeping S1 bound to the elements skipped so far. iseg is the start of the whole
            /// argument list and does not move; exp is the scan position. On a hit it returns that
            /// hit's frames interleaved with a promise (call label 2) that restarts the scan one
            /// element later.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Prefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // Captures the incoming frame before S1 is bound; the resume promise passes this
                // one on, so the next scan starts from the same bindings as this one.
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0 = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_0 = null;
                // The segment runs from iseg up to, but not including, the current position, so it
                // starts empty. It is bound once and then widened in place by setEnd, so the S1
                // binding follows the scan without being rebound.
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg_0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg_0))))));
                while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    // A non-empty stream means the element at exp matched and the suffix was
                    // bound, so the scan stops here and defers the rest.
                    if ((ret_0 = MatchRule0Item(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Promise state is the current position, the list start, the starting
                        // frame, env and globals. Label 2 resumes at state[0].cdr, where a new
                        // segment from iseg puts the matched element into S1. Example: for (a
                        // (Minus 5) (Minus 6)) the first hit has S1 = (a), and the resumed scan
                        // tries (Minus 6) with S1 = (a (Minus 5)).
                        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ret_0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new System.Object[] { exp, iseg, frame_0, env, globals }))));
                    }
                    else
                    {
                        // Miss: move one element on and widen S1 to cover the element just
                        // skipped.
                        exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                        seg_0.setEnd(exp);
                    }
                }

                // Reached only when no element matched and exp is nil; MatchRule0Item returns the
                // empty stream for nil, so the search ends with no frames.
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule0Item(exp, cframe, env, globals)));
            }
            /// <summary>
            /// Checks through WfeHelper that exp is a call whose functor is the Minus keyword. A
            /// null from the check means no match; otherwise the argument list after the functor
            /// goes to MatchRule0MinusArgs.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0MinusFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                // exp is reassigned to the checked expression, which is then read as a Compound
                // whose cdr holds the arguments.
                if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.SymbolMinusKeyword)))) != null))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule0MinusArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)exp)).cdr)), cframe, env, globals)));
                }
                else
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
            }
            /// <summary>
            /// Binds S2 to everything after the matched element. This step cannot fail, so each
            /// filtered Minus frame yields exactly one frame here.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Suffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindRule0Suffix(exp, exp, cframe, env, globals)));
            }
            /// <summary>
            /// The segment runs from exp to nil, that is, the rest of the list. When the matched
            /// element was last, exp is nil and S2 is an empty segment. The extended frame is
            /// returned directly as the match result.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule0Suffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))));
            }
            /// <summary>
            /// Accepts exactly one argument: it binds X to that argument and passes the frame
            /// through FilterRule0. Zero arguments, or two or more, give the empty stream, so
            /// (Minus) and (Minus 1 2) never match rule 0.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0MinusArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(FilterRule0(BindRule0X(exp.car, cframe, env, globals), env, globals)));
                }
                else
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
            }
            /// <summary>
            /// Adds a binding of X to the Minus argument and returns the extended frame as a
            /// one-frame match stream; FilterRule0 applies the number test afterwards.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule0X(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))))));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
            }
            /// <summary>
            /// Tries to match the single element at exp as a Minus call. For each frame that
            /// survives the filter, it binds S2 to the rest of the list through call label 1; the
            /// captured state is exp.cdr, env and globals, and the frame arrives as the flatmap
            /// argument. A nil exp gives the empty stream, which is how the prefix scan ends.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule0Item(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule0MinusFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new System.Object[] { exp.cdr, env, globals }))));
                }
                else
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
            }
            /// <summary>
            /// Same idea as BuildRule0, one level deeper: the PlusTo element is rebuilt from S2,
            /// the Minus result and S3, then spliced between S1 and S4 before GetLength is applied.
            /// For args (a (PlusTo b (Minus 5) c) d): S1 = (a), S2 = (b), X = 5, S3 = (c), S4 =
            /// (d). GetLength gets (a p d), where p is PlusTo applied to (b m c) and m is Minus
            /// applied to (5).
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRule1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.SymbolGetLength).apply(env.lookupVariable(SymbolCatalog.SymbolS1).crossAppend(env.lookupVariable(SymbolCatalog.SymbolVbPlusTo).apply(env.lookupVariable(SymbolCatalog.SymbolS2).crossAppend(env.lookupVariable(SymbolCatalog.SymbolMinus).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolS3).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolS4).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals);
            }
            /// <summary>
            /// Outer scan of rule 1, the same shape as MatchRule0Prefix. S1 covers the skipped
            /// elements of the argument list, and a hit is interleaved with a promise under call
            /// label 8 that resumes one element later.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Prefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0 = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_0 = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg_0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg_0))))));
                while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    if ((ret_0 = MatchRule1Item(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Label 8 rebuilds S1 from iseg to the element after this hit, so a later
                        // hit sees this whole PlusTo element inside S1.
                        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ret_0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new System.Object[] { exp, iseg, frame_0, env, globals }))));
                    }
                    else
                    {
                        exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                        seg_0.setEnd(exp);
                    }
                }

                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule1Item(exp, cframe, env, globals)));
            }
            /// <summary>
            /// Rule-1 copy of the Minus functor check. It is reached only from inside a PlusTo
            /// argument list and leads to MatchRule1MinusArgs, so rule-1 frames go through
            /// FilterRule1 and label 4 rather than the rule-0 path.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1MinusFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.SymbolMinusKeyword)))) != null))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule1MinusArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)exp)).cdr)), cframe, env, globals)));
                }
                else
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
            }
            /// <summary>
            /// Same one-argument rule as MatchRule0MinusArgs, with the test written the other way
            /// round: nil or a second argument fails, otherwise X is bound and filtered.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1MinusArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
                else
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(FilterRule1(BindRule1X(exp.car, cframe, env, globals), env, globals)));
                }
            }
            /// <summary>
            /// Rule-1 counterpart of FilterRule0. The frame it receives already holds S1 and S2
            /// from the outer and inner scans as well as X, and multi-valued tests go through call
            /// label 4.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FilterRule1(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((matchresult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                System.Object result_0 = null;
                result_0 = TestRule1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
                if ((result_0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    result_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result_0)).isSingletonStream()))
                    {
                        if ((result_0 == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            result_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            result_0 = matchresult;
                        }
                    }
                    else
                    {
                        // Each FALSE value drops the frame and each other value repeats it, as in
                        // FilterRule0.
                        result_0 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result_0)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new System.Object[] { matchresult }));
                    }
                }
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result_0));
            }
            /// <summary>
            /// Applies NumberQ to (X) in the environment extended by the rule-1 frame; this is the
            /// same test as TestRule0.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TestRule1(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.SymbolNumberQ).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            /// <summary>
            /// Adds X to a frame that already carries S1 and S2 and returns it as the match stream
            /// for FilterRule1.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule1X(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))))));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
            }
            /// <summary>
            /// Inner item step: matches the element at exp as a Minus call, then for each filtered
            /// frame binds S3 to the rest of the PlusTo argument list through call label 5. A nil
            /// exp ends the inner scan with the empty stream.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1InnerItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule1MinusFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new System.Object[] { exp.cdr, env, globals }))));
                }
                else
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
            }
            /// <summary>
            /// Checks whether an element of the outer argument list is a PlusTo call and, if so,
            /// hands its arguments to the inner scan. Any other element yields the empty stream, so
            /// the outer scan moves on.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1PlusToFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.SymbolVbPlusTo)))) != null))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule1PlusToArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)exp)).cdr)), cframe, env, globals)));
                }
                else
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
            }
            /// <summary>
            /// Rule 2 matches an argument list of exactly one element of any form and binds Value
            /// to it; no functor check or filter applies.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                // An empty list, or one with more than one element, does not match.
                if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
                // The frame with Value bound is returned as a one-frame match stream, and apply
                // reads it back through getHead.
                frame_0 = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(frame_0.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolValue, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(frame_0));
            }
            /// <summary>
            /// Returns the value OptionsBase has in the environment extended by the rule-2 frame,
            /// without applying anything.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRule2(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.SymbolOptionsBase);
            }
            /// <summary>
            /// Returns the value bound to Init, which MatchRule3PlusToArgs sets to the first PlusTo
            /// argument; for args ((PlusTo 1 10)) the result is 1.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRule3(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return env.lookupVariable(SymbolCatalog.SymbolInit);
            }
            /// <summary>
            /// Accepts a PlusTo argument list of exactly two elements, binding Init to the first
            /// and End to the second. Any other length gives the empty stream. No segments are
            /// involved, so at most one frame results.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3PlusToArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp.Length() == 2))
                {
                    cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolInit, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                    cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolEnd, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))))));
                    exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe));
                }
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
            }
            /// <summary>
            /// Rule 3 matches only a one-element argument list whose single element is a PlusTo
            /// call with two arguments. The functor check runs on that element with a fresh empty
            /// frame.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                if ((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
                else
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule3PlusToFunctor(exp.car, frame_0, env, globals)));
                }
            }
            /// <summary>
            /// Functor check for rule 3. Unlike in rule 1, the PlusTo arguments here are matched by
            /// fixed length rather than scanned for a Minus call.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule3PlusToFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if (((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(SymbolCatalog.SymbolVbPlusTo)))) != null))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule3PlusToArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)exp)).cdr)), cframe, env, globals)));
                }
                else
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
            }
            /// <summary>
            /// Outer item step of rule 1: tests the element at exp as a PlusTo call and, for each
            /// inner match, binds S4 to the remaining outer elements through call label 7.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Item(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                if ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule1PlusToFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new System.Object[] { exp.cdr, env, globals }))));
                }
                else
                {
                    return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream));
                }
            }
            /// <summary>
            /// Starts the inner scan over the PlusTo arguments with the scan position and the
            /// segment start both at the first argument, so S2 begins empty.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1PlusToArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule1InnerPrefix(exp, exp, cframe, env, globals)));
            }
            /// <summary>
            /// Inner scan over the PlusTo arguments: S2 covers the arguments before the Minus call,
            /// and a hit is interleaved with a promise under call label 6 that resumes one argument
            /// later. The frame passed in already holds S1, so every inner result carries both
            /// segments.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1InnerPrefix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0 = cframe;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret_0 = null;
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg_0 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
                cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(seg_0))))));
                while ((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
                {
                    if ((ret_0 = MatchRule1InnerItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        // Resuming from frame_0 keeps S1 from the outer scan and lets the resumed
                        // call bind S2 anew over the longer span.
                        return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ret_0.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6, new System.Object[] { exp, iseg, frame_0, env, globals }))));
                    }
                    else
                    {
                        exp = ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp.cdr));
                        seg_0.setEnd(exp);
                    }
                }

                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule1InnerItem(exp, cframe, env, globals)));
            }
            /// <summary>
            /// Entry point for rule 1: the outer scan over args starts with an empty frame and S1
            /// at the list head.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.environments.Frame frame_0 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(MatchRule1Prefix(exp, exp, frame_0, env, globals)));
            }
            /// <summary>
            /// Binds S4 to the outer elements after the matched PlusTo call. It is reached through
            /// call label 7 with the frame from the inner match.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1Suffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindRule1Suffix(exp, exp, cframe, env, globals)));
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule1Suffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS4, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))));
            }
            /// <summary>
            /// Binds S3 to the PlusTo arguments after the matched Minus call. It is reached through
            /// call label 5, so S3 is bound before S4.
            /// </summary>
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRule1InnerSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(BindRule1InnerSuffix(exp, exp, cframe, env, globals)));
            }
            public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRule1InnerSuffix(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(cframe = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolS3, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))))));
            }
            /// <summary>
            /// Continuation dispatcher for each GenericPromise and GenericInternalFunction created
            /// in this class. label picks the step, state holds the values captured at creation,
            /// and arg is what the stream passes in (a frame, a test value or a match stream).
            /// Labels 0 to 2 serve rule-0 matching, 3 the rule-0 build, 4 to 8 rule-1 matching, 9
            /// the rule-1 build and 10 the rule-3 build. A label outside 0 to 10 returns null.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_0 = null;
                switch (label)
                {
                    // Builds rule 3 for one match: the frame is taken from the head of arg and
                    // adjoined to the closure environment, and state[0] is globals.
                    case 10:
                        // The adjoined environment is stored in the static field
                        // InternalFunction.addjoinresult and then read back, so that field holds
                        // whatever the latest build step set.
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg.getHead())));
                        result_0 = BuildRule3(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    // Same as label 10, for the rule-1 build.
                    case 9:
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg.getHead())));
                        result_0 = BuildRule1(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    // Resumes the rule-1 outer scan one element past the position in state[0],
                    // restoring the list start, starting frame, env and globals from state.
                    case 8:
                        result_0 = MatchRule1Prefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    // arg is the frame produced by the inner match, and S4 is bound to the outer
                    // rest stored in state[0].
                    case 7:
                        result_0 = MatchRule1Suffix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    // Resumes the rule-1 inner scan one argument past the last Minus hit.
                    case 6:
                        result_0 = MatchRule1InnerPrefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    // arg is a filtered rule-1 frame, and S3 is bound to the rest of the PlusTo
                    // arguments in state[0].
                    case 5:
                        result_0 = MatchRule1InnerSuffix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    // Handles one value of a multi-valued rule-1 test: FALSE drops it, and
                    // anything else keeps the frame captured in state[0].
                    case 4:
                        if (((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        result_0 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        break;
                    // Builds rule 0 for one match, the same way labels 9 and 10 do for their
                    // rules.
                    case 3:
                        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg.getHead())));
                        result_0 = BuildRule0(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                        break;
                    // Resumes the rule-0 scan one element past the last Minus hit.
                    case 2:
                        result_0 = MatchRule0Prefix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr)), ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[4])));
                        break;
                    // arg is a filtered rule-0 frame, and S2 is bound to the rest of the list in
                    // state[0].
                    case 1:
                        result_0 = MatchRule0Suffix(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)arg)), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                        break;
                    // Handles one value of a multi-valued rule-0 test, the same way as label 4.
                    case 0:
                        if (((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE))
                        {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        result_0 = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
                        break;
                }
                return result_0;
            }
            /// <summary>
            /// Selects the rule that apply runs; values 0 to 3 map to rules 0 to 3, and getcopy
            /// carries the same value over.
            /// </summary>
            public int closureid = 0;
            /// <summary>
            /// Only cid is stored here; env goes to the ClosureAtom base, where apply and call read
            /// it.
            /// </summary>
            public LengthRulesClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
            {
                closureid = cid;
            }
            /// <summary>
            /// Applies the rule chosen by closureid to args. When there are match frames, a normal
            /// call builds from the first frame only. A call whose exp is the CallXOperator symbol
            /// instead flatmaps the build over every frame through labels 3, 9 and 10, so all
            /// alternative positions get rewritten. Rule 2 always builds from the first frame. When
            /// nothing matches, the result depends on exp, as handled at the end of this method.
            /// </summary>
            public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable result_0 = null;
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_0 = null;
                switch (closureid)
                {
                    case 3:
                        match_0 = MatchRule3(args, env, globals);
                        if ((match_0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            // Plain call: only the head of the match stream is used, which for
                            // rule 3 is its only frame.
                            if (((object)exp != (object)SymbolCatalog.SymbolCallXOperator))
                            {
                                result_0 = BuildRule3(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)match_0.getHead()))), globals);
                            }
                            else
                            {
                                // CallXOperator call: each match frame is built through call label
                                // 10, with globals captured in state.
                                result_0 = match_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new System.Object[] { globals }));
                            }
                        }
                        break;
                    case 2:
                        match_0 = MatchRule2(args, env, globals);
                        if ((match_0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            // Rule 2 has no CallXOperator branch; it builds from the head frame in
                            // both cases.
                            result_0 = BuildRule2(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)match_0.getHead()))), globals);
                        }
                        break;
                    case 1:
                        match_0 = MatchRule1(args, env, globals);
                        if ((match_0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            if (((object)exp != (object)SymbolCatalog.SymbolCallXOperator))
                            {
                                result_0 = BuildRule1(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)match_0.getHead()))), globals);
                            }
                            else
                            {
                                result_0 = match_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new System.Object[] { globals }));
                            }
                        }
                        break;
                    case 0:
                        match_0 = MatchRule0(args, env, globals);
                        if ((match_0 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                        {
                            // Plain call: only the head frame is built, which is the first Minus
                            // position that the prefix scan accepted.
                            if (((object)exp != (object)SymbolCatalog.SymbolCallXOperator))
                            {
                                result_0 = BuildRule0(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)match_0.getHead()))), globals);
                            }
                            else
                            {
                                // CallXOperator call: label 3 builds rule 0 once for every frame
                                // the scan and filter produce.
                                result_0 = match_0.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new System.Object[] { globals }));
                            }
                        }
                        break;
                }
                // A failed match leaves result_0 null after the switch; this block decides what to
                // return instead.
                if ((match_0 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
                {
                    // A CallXOperator call reports failure as the empty stream, so a flatmap over
                    // several closures can skip this one.
                    if (((object)exp == (object)SymbolCatalog.SymbolCallXOperator))
                    {
                        result_0 = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                    else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        // A symbol exp is returned unchanged when no rule matched.
                        result_0 = exp;
                    }
                    else
                    {
                        // Any other exp with no matching rule is reported as outside the language.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
                return result_0;
            }
            /// <summary>
            /// Makes a closure for the same rule over the given environment. globals is passed as
            /// null, and the constructor stores only the rule number.
            /// </summary>
            public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
            {
                return new LengthRulesClosure(closureid, env, null);
            }
        }
    }
}
