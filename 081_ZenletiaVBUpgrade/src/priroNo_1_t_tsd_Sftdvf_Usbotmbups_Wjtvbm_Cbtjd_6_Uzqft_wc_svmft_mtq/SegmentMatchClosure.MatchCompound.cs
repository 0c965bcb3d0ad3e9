/*
 * Matches S-expressions against a fixed pattern and rebuilds a new expression from the variables
 * bound along the way. Each matching step takes a Compound and a Frame of bindings and returns a
 * Flowable: the empty stream for no match, the extended frame itself for one match, or a stream of
 * frames built with flatmap or interleave. MatchThreeElements starts from an empty frame and binds
 * fixed positions. Three scanning loops find segment variables by growing a SegmentAtom one
 * element at a time, and functor checks for SeqKeyword, UnsafeModifier and UnsafeKeyword gate
 * subparts. Later steps go to numbered function objects and promises built on this closure with
 * their saved arguments, and BuildRuleExpansion reads the bound names back from an environment to
 * assemble the result.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_svmft_mtq {
    
    public partial class SegmentMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        
        /// <summary>
        /// Starts the S2 segment at the head of exp. exp is passed twice because the segment runs
        /// from its start (iseg) onward.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S2 to a SegmentAtom spanning from exp to nil, which is the whole remaining
            // list, and returns the extended frame as the single result. There is no empty-stream
            // path here, and an empty exp gives an empty segment.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        /// <summary>
        /// Goes on only when wfeFunctorCheckExpression recognises exp with the UnsafeKeyword
        /// functor and returns non-null. BindSingleItem then demands exactly one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UnsafeKeyword)) != null) {
                // The non-null result is treated as a Compound, and its cdr, everything after its
                // first element, is passed on as the argument list.
                return BindSingleItem(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Succeeds only for a one-element list. For (x) it binds UnsafeCode to x and returns the
        /// frame. For () the first test fails and for (x y) the cdr is not nil, so both give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.UnsafeCode, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Filters one match. The frame in matchresult is joined onto env and a test is run in that
        /// environment. Depending on the test's result, the frame is kept, dropped or handed on for
        /// expansion.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An already failed match is passed through as the empty stream without running the
            // test.
            if (matchresult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpf_;
                // matchresult is cast to Frame, so a non-empty input has to be a single frame and
                // not a multi-result stream. adjoin makes its bindings visible to the lookups in
                // ApplyToEmptyList.
                if ((tmpf_ = ApplyToEmptyList(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // A singleton result is decided here. Anything other than Globals.FALSE,
                    // compared by reference, keeps the original frame, and FALSE drops it.
                    if (tmpf_.isSingletonStream()) {
                        if (tmpf_ != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                            return matchresult;
                        }
                        else {
                            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                    }
                    else {
                        // Several results are not collapsed. Each is handed to function object 10
                        // together with the original matchresult, and flatmap joins the outputs.
                        return tmpf_.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] {
                                    matchresult}));
                    }
                }
                else {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Looks up the StringQuery binding and applies it to a list made by consing the FunName
        /// value onto nil, with a null second argument. The value returned is the test result that
        /// ApplyMatchResult inspects.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyToEmptyList(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.StringQuery).apply(env.lookupVariable(SymbolCatalog.FunName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }
        
        /// <summary>
        /// Binds FunName to exp with no check and returns the extended frame, so this step yields
        /// exactly one match for any input.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPrefixVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.FunName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Runs MatchSegmentAtom and feeds each resulting frame to function object 9 with exp, env
        /// and globals. A non-segment exp makes the first stage return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandSegmentMatches(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return (MatchSegmentAtom(exp, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] {
                            exp, 
                            env, 
                            globals}));
        }
        
        /// <summary>
        /// Same shape as BindPrefixVariable but for Modifiers, with no check on exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        
        /// <summary>
        /// Only a SegmentAtom is matched further, by taking its segmentValue() list. Any other
        /// expression, including a plain Compound, gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) {
                return MatchSegmentValue(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)(exp)).segmentValue(), cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the S scan with both the segment start and the current position at the head of
        /// exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentSequence2(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Splits exp into a leading segment bound to S and a remainder that MatchRemainingItems
        /// accepts. It tries the empty segment first and lengthens it by one element per pass. For
        /// (a b c) the candidates are S=() with (a b c) left, then S=(a) with (b c), then S=(a b)
        /// with (c).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentSequence2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Keeps the frame without the S binding, because that is the one handed to the promise
            // along with exp and iseg.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpf_;
            // The atom runs from iseg to exp, so it starts empty. The same object is given to the
            // Binding below and later moved by setEnd.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentAtom))));
            // Each pass tests the current remainder. The loop ends when the remainder is nil,
            // meaning the segment has taken every element.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // On the first non-empty result the loop stops and returns that stream interleaved
                // with promise 8. The promise holds the current exp, iseg and the frame from
                // before the binding, and no longer segments are tried in this loop.
                if ((tmpf_ = MatchRemainingItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return tmpf_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] {
                                    exp, 
                                    iseg, 
                                    frame, 
                                    env, 
                                    globals}));
                }
                // Advancing exp moves one element from the remainder into the segment. setEnd then
                // keeps the atom's end equal to the new remainder.
                exp = exp.cdr;
                segmentAtom.setEnd(exp);
            }
            // exp is nil here, so MatchRemainingItems takes its nil branch and this call returns
            // the empty stream.
            return MatchRemainingItems(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Needs a non-empty remainder whose first element passes MatchFirstFunctor. Each frame
        /// that passes goes to function object 7 with the rest of the list, env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRemainingItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return (MatchFirstFunctor(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                // An empty remainder never matches, which is why the final call after the S scan
                // yields nothing.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the TSymbol segment at the head of exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPairSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindPairSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds TSymbol to all of exp as a segment ending at nil and returns the frame as one
            // match, with no failing case.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Accepts an element recognised with the UnsafeModifier functor and then requires its
            // argument list to be empty. Anything else gives the empty stream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.UnsafeModifier)) != null) {
                return MatchEmptyEnd(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matches only the empty argument list and returns the frame unchanged, binding
            // nothing. An argument list of () passes, while (x) fails.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Looks up each bound name in env to build a list from the inside out: Modifiers,
        /// TypeKeyword, FunName, Args, then Attrs' elements, then one nested item, then Rest's
        /// elements. The VbSubDeclKeyword binding is applied to this list. In the usual cons/append
        /// sense, crossCons adds a value as one element and crossAppend splices a segment's
        /// contents. The nested item is the SeqKeyword binding applied to S1's elements,
        /// UnsafeCode, then S2's elements.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildRuleExpansion(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.VbSubDeclKeyword).apply(env.lookupVariable(SymbolCatalog.Modifiers).crossCons(env.lookupVariable(SymbolCatalog.TypeKeyword).crossCons(env.lookupVariable(SymbolCatalog.FunName).crossCons(env.lookupVariable(SymbolCatalog.Args).crossCons(env.lookupVariable(SymbolCatalog.Attrs).crossAppend(env.lookupVariable(SymbolCatalog.SeqKeyword).apply(env.lookupVariable(SymbolCatalog.S1).crossAppend(env.lookupVariable(SymbolCatalog.UnsafeCode).crossCons(env.lookupVariable(SymbolCatalog.S2).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Rest).crossAppend(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), null, globals);
        }
        
        /// <summary>
        /// Entry match over a list, starting from the empty PairFrame. It binds Modifiers to the
        /// first element and TypeKeyword to the second, then matches the third element. Each
        /// resulting frame is passed, with the rest of the list, to function object 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThreeElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Each positional step returns the empty stream if the list has run out, so a list of
            // fewer than three elements never matches. For (m t p r), m and t are bound, p is
            // matched and (r) is left over.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Modifiers, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TypeKeyword, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // BindPattern matches the third element against the frame built so far. Its output
                // passes through FlatMapMatches with env before object 5 receives the frames and
                // the remaining list.
                return (FlatMapMatches(BindPattern(exp.car, cframe, env, globals), env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Binds Args to the first element, then scans the rest with MatchTailSegments. An empty
        /// list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Args, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // exp is passed as both exp and iseg, so the Attrs segment starts empty right after
            // the Args element.
            return MatchTailSegments(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Same scan as MatchSegmentSequence2, but it binds Attrs and needs each remainder to pass
        /// MatchNextChunk. For (x y z), if MatchNextChunk fails on (x y z) and (y z) but succeeds
        /// on (z), Attrs covers (x y) and promise 4 receives exp=(z).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpf_;
            // Starts as an empty segment from iseg to exp. setEnd widens it in the loop.
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Attrs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentAtom))));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Stops at the first remainder that yields any match and defers to promise 4 with
                // exp, iseg and the frame without Attrs.
                if ((tmpf_ = MatchNextChunk(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return tmpf_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] {
                                    exp, 
                                    iseg, 
                                    frame, 
                                    env, 
                                    globals}));
                }
                exp = exp.cdr;
                segmentAtom.setEnd(exp);
            }
            // Reached only after every remainder has failed. exp is nil, so this returns the empty
            // stream.
            return MatchNextChunk(exp, cframe, env, globals);
        }
        
        /// <summary>
        /// The first element of the remainder must be a form accepted by MatchFunctorClause.
        /// Surviving frames go to function object 3 with the rest of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextChunk(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return (MatchFunctorClause(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the Rest segment at exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSequenceSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindNilSegment(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNilSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds Rest to everything from exp to the end and returns the frame as a single
            // match.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Rest, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorClause(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Recognises a SeqKeyword functor form and scans its argument list, the cdr, with
            // MatchSegmentChain. Other expressions give the empty stream.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SeqKeyword)) != null) {
                return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr, cframe, env, globals);
            }
            else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Sets both the current position and the segment start to the argument list, so S1 begins
        /// empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSegmentChain(exp, exp, cframe, env, globals);
        }
        
        /// <summary>
        /// Third copy of the segment scan. It binds S1, tests each remainder with
        /// MatchChainRemainder, and interleaves the first non-empty result with promise 2, which
        /// holds exp, iseg and the frame without S1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentChain(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpf_;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S1, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(segmentAtom))));
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((tmpf_ = MatchChainRemainder(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    return tmpf_.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] {
                                    exp, 
                                    iseg, 
                                    frame, 
                                    env, 
                                    globals}));
                }
                // Moves one element into S1 and updates the atom's end to match.
                exp = exp.cdr;
                segmentAtom.setEnd(exp);
            }
            // exp is nil, so MatchChainRemainder returns the empty stream.
            return MatchChainRemainder(exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchChainRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Evaluates the remainder's first element against the frame built so far. Each
                // result goes to function object 1 with the rest of the list, env and globals.
                return (Evaluate(exp.car, cframe, env, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                                exp.cdr, 
                                env, 
                                globals}));
            }
            else {
                // An empty remainder cannot supply the element to evaluate, so it fails.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Starts the S2 segment at exp, making the same binding as MatchCompound.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindSegmentEmpty(exp, exp, cframe, env, globals);
        }
        
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S2 to the whole remaining list as a segment ending at nil, the same as
            // BindSegment, with no failing case.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.S2, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))));
        }
    }
}
