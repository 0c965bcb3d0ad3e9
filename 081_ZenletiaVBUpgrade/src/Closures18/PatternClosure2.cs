/*
 * Rewrites pattern-shaped expressions through five closure variants that share this class, with
 * closureid choosing the variant inside apply. Variants 0 and 2 are curried steps: they bind a
 * field name plus expected type, or a function name, and return variant 1 or variant 3. Variants 1
 * and 3 match an Expression against AmpDot, AmpEquals or AmpCall shapes and build a Dot access, an
 * assignment or a funcall from it. Variant 4 looks a type name up in a mapping table, expects a
 * three-part Bag, then scans that Bag's Maps segment for the Epair entry keyed by SubExp and
 * applies its Map to the Expression. Every matcher takes a Frame and returns either an extended
 * frame or KStream.theEmptyStream. Remaining list elements and second alternatives continue
 * through GenericPromise and GenericInternalFunction objects, whose numeric labels call() routes
 * back into this class, and only the head frame of each successful match is adjoined to the
 * environment.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.Closures18 {
    [System.Serializable]
    public class PatternClosure2 : ClosureAtom {
        /// <summary>
        /// Argument binder for variant 4. Exactly three arguments become TypeNameKey, SubExp and
        /// Expression, in that order, in a fresh frame. Any other count returns the empty stream,
        /// and apply then falls back to its mismatch handling.
        /// </summary>
        public Flowable BindTripleFrame(Compound exp, Environment env, Globals globals) {
            // Starts from the empty PairFrame, so the bindings depend only on the arguments and
            // never on any earlier match.
            Frame nframe = PairFrame.nil;
            if(exp.Length() == 3) {
                nframe = nframe.addBinding(new Binding(MappingSymbols.TypeNameKey, (Flowable)exp.car));
                exp = exp.cdr;
                nframe = nframe.addBinding(new Binding(MappingSymbols.SubExp, (Flowable)exp.car));
                exp = exp.cdr;
                nframe = nframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable)exp.car));
                exp = exp.cdr;
                return nframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of variant 4 once its three arguments are in env; it does nothing beyond handing
        /// over to EvaluateRuleBody.
        /// </summary>
        public Flowable EvaluateRuleEntry(Environment env, Globals globals) {
            return EvaluateRuleBody(env, globals);
        }
        /// <summary>
        /// Resolves TypeNameKey in the mapping table, checks that the entry has the expected Bag
        /// shape, and only then moves on to the per-subexpression lookup in EvaluateSecondPhase.
        /// </summary>
        public Flowable EvaluateRuleBody(Environment env, Globals globals) {
            // Calls the Gethash function found in env with the argument list (TypeNameKey
            // DotMappingTable) and keeps only the head of its result as the subject to match.
            Sexp subject = env.lookupVariable(MappingSymbols.Gethash).apply(env.lookupVariable(MappingSymbols.TypeNameKey).crossCons(env.lookupVariable(MappingSymbols.DotMappingTable).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead();
            Flowable sol = (Flowable)null;
            Frame nframe = PairFrame.nil;
            // A nil lookup is not an error. CheckEmptyAndReturnFrame succeeds exactly when the
            // subject is the nil object, and the rule then returns nil without using Expression at
            // all.
            if((sol = CheckEmptyAndReturnFrame(subject, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
                return Compound.nil;
            } else {
                // Any other subject must be a Bag with exactly three parts. Their bindings are
                // adjoined so that EvaluateSecondPhase can read Maps from env.
                if((sol = MatchSexecutingHead(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)sol.getHead());
                    return EvaluateSecondPhase(env, globals);
                } else {
                    // A non-nil lookup result that is not a three-part Bag stops evaluation with
                    // MissingMappingError instead of returning nil.
                    throw new OutOfTheLanguageException((Flowable)AtomTable.MissingMappingError);
                }
            }
        }
        /// <summary>
        /// Second step of variant 4. It needs Maps from the Bag match and SubExp and Expression
        /// from the arguments, all already in env.
        /// </summary>
        public Flowable EvaluateSecondPhase(Environment env, Globals globals) {
            // Pairs SubExp with the Maps table through the Epair function from env and matches the
            // head of that result. The expected shape is (Epair sub seg), where seg is a
            // SegmentAtom of entries.
            Sexp subject = env.lookupVariable(MappingSymbols.Epair).apply(env.lookupVariable(MappingSymbols.SubExp).crossCons(env.lookupVariable(MappingSymbols.Maps).crossCons((Flowable)Compound.nil)), (Flowable)null, globals).getHead();
            Flowable sol = (Flowable)null;
            Frame nframe = PairFrame.nil;
            // The nested form is tried first. An entry (Epair sub (Epair type map)) has two parts,
            // so it would also fit the plain form with Map bound to the inner Epair; this order
            // makes the nested reading win.
            if((sol = MatchThirdArgument(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)sol.getHead());
                // The nested entry gets the side effect in ForceAllSolutionsThenRun before its map
                // is applied.
                return ForceAllSolutionsThenRun(env, globals);
            } else {
                // Plain form: the first entry (Epair sub map) whose key equals Sub binds Map. That
                // Map is then applied to Expression alone.
                if((sol = MatchSecondArgument(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)sol.getHead());
                    // Builds a one-element argument list holding Expression, so Map receives the
                    // expression as its only argument.
                    return env.lookupVariable(MappingSymbols.Map).apply(env.lookupVariable(MappingSymbols.Expression).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
                } else {
                    // Neither form matched, because no entry has the key or the subject has
                    // another shape, so the result is nil.
                    sol = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Accepts only an Epair compound. A non-null result of the functor check is treated as a
        /// Compound, and its cdr (the arguments) goes to MatchPairedArgument.
        /// </summary>
        public Flowable MatchSecondArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.Epair)) != (Sexp)null) {
                return MatchPairedArgument(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Sub to the first argument, then requires exactly one more argument, which must be
        /// a SegmentAtom. Example: (Epair k s) passes on to the segment check, while (Epair k) and
        /// (Epair k s t) both give the empty stream.
        /// </summary>
        public Flowable MatchPairedArgument(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.Sub, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            // Rejects both a missing second argument and any third one, so the pair has exactly
            // two arguments.
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchSegmentArgument(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// Unwraps a SegmentAtom into its list of entries; any other Sexp fails here.
        /// </summary>
        public Flowable MatchSegmentArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(exp is SegmentAtom) {
                return MatchSegmentSequence(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the scan with iseg equal to exp. The prefix segment therefore begins and ends at
        /// the list head, which makes it empty at first.
        /// </summary>
        public Flowable MatchSegmentSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return InterleaveSegmentMatches(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Searches the entry list for an element that fits (Epair Sub map). SymbolMaps1 is bound
        /// to a SegmentAtom running from iseg up to the current entry, and label 13 later binds
        /// SymbolMaps2 to the entries after the match. Example with entries [a b c] where only b
        /// fits: a fails, the prefix end moves to b, and the result frame holds SymbolMaps1 = [a],
        /// Map from b and SymbolMaps2 = [c].
        /// </summary>
        public Flowable InterleaveSegmentMatches(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            // Keeps the frame without SymbolMaps1 for the continuation, which builds its own
            // prefix segment when it resumes.
            Frame otherframe = cframe;
            Flowable sol = (Flowable)null;
            // A fresh SegmentAtom is made per call because any frame returned below keeps a
            // reference to sa. A resumed scan creates its own atom, so its setEnd calls cannot
            // move the prefix of an answer already handed out.
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            // Binds the prefix before any entry is tested, so every attempt in the loop sees it
            // through cframe.
            cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolMaps1, (Flowable)sa));
            while(exp != Compound.nil) {
                // Each attempt runs from the same cframe. A failed entry therefore adds nothing to
                // the frame used for the next one.
                if((sol = MatchSequenceFlatmap(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    Flowable res = (Flowable)(sol);
                    // On the first match, the frames found are interleaved with a promise (label
                    // 14). That promise restarts the scan one entry later from otherframe, so
                    // further matches are left to the stream and not computed here.
                    return res.interleave(new GenericPromise(this, 14, new object[]{exp, iseg, otherframe, env, globals}));
                }
                exp = exp.cdr;
                // After a failed attempt the prefix grows by one entry. cframe already holds sa,
                // so the next attempt sees the longer prefix.
                sa.setEnd(exp);
            }
            // Reached only when no entry matched; exp is nil by then, so this returns the empty
            // stream.
            return MatchSequenceFlatmap(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the current entry and then passes each frame it produced through label 13, which
        /// binds the entries after it as SymbolMaps2. For the last entry that tail is empty.
        /// </summary>
        public Flowable MatchSequenceFlatmap(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Flowable res = MatchFirstSegment(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
            } else {
                // No entry is left to test, so this position cannot match.
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 13 target: binds the rest of the list, starting at exp, as the suffix segment.
        /// </summary>
        public Flowable MatchSegmentsFromStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentsAt(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SymbolMaps2 to a SegmentAtom running from exp to the list end. It never fails, and
        /// the extended frame itself is returned as the result.
        /// </summary>
        public Flowable MatchSegmentsAt(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolMaps2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Each entry of the plain form must be an Epair. Anything else fails, and the scan moves
        /// to the next entry.
        /// </summary>
        public Flowable MatchFirstSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.Epair)) != (Sexp)null) {
                return MatchKeywordPair(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts exactly two arguments whose first equals (equalp) the Sub bound earlier, and
        /// binds Map to the second. Example: with Sub = k, (Epair k f) binds Map = f, while (Epair
        /// j f) and (Epair k) fail.
        /// </summary>
        public Flowable MatchKeywordPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                if(!cframe.getBinding(MappingSymbols.Sub).firstValue().equalp(exp.car)) {
                    return KStream.theEmptyStream;
                } else {
                    exp = exp.cdr;
                    cframe = cframe.addBinding(new Binding(MappingSymbols.Map, (Flowable)exp.car));
                    exp = exp.cdr;
                    return cframe;
                }
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Run for the nested form. It reports the match before applying the entry's map to
        /// Expression.
        /// </summary>
        public Flowable ForceAllSolutionsThenRun(Environment env, Globals globals) {
            // Builds a message with StringAppend from three AtomTable text pieces placed around
            // TypeNameKey and SubExp, passes it to Write, and forces every solution. Forcing makes
            // the write take effect here rather than lazily inside a stream.
            env.lookupVariable(MappingSymbols.Write).apply(env.lookupVariable(MappingSymbols.StringAppend).apply(((Sexp) AtomTable.MissingMapPrefix).crossCons(env.lookupVariable(MappingSymbols.TypeNameKey).crossCons(((Sexp) AtomTable.MissingMapMiddle).crossCons(env.lookupVariable(MappingSymbols.SubExp).crossCons(((Sexp) AtomTable.MissingMapSuffix).crossCons((Flowable) Compound.nil))))), (Flowable) null, globals).crossCons((Flowable)Compound.nil), (Flowable) null, globals).forceAllSolutions();
            // Gives the same result as the plain form: Map, here taken from the inner Epair,
            // applied to Expression.
            return env.lookupVariable(MappingSymbols.Map).apply(env.lookupVariable(MappingSymbols.Expression).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
        }
        /// <summary>
        /// Nested-form matcher. It has the same outer shape as MatchSecondArgument, (Epair sub
        /// seg), but a different test for each entry.
        /// </summary>
        public Flowable MatchThirdArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.Epair)) != (Sexp)null) {
                return MatchSequenceTail(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same argument rule as MatchPairedArgument: Sub is bound, then exactly one SegmentAtom
        /// must follow.
        /// </summary>
        public Flowable MatchSequenceTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.Sub, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchSegmentTail(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// Like MatchSegmentArgument, this unwraps a SegmentAtom for the nested scan; other values
        /// fail.
        /// </summary>
        public Flowable MatchSegmentTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if(exp is SegmentAtom) {
                return MatchSegmentTailSequence(((SegmentAtom) exp).segmentValue(), cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the nested scan with an empty prefix at the list head.
        /// </summary>
        public Flowable MatchSegmentTailSequence(Compound exp, Frame cframe, Environment env, Globals globals) {
            return MatchSegmentsInterleaved(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Same scan as InterleaveSegmentMatches, binding SymbolMaps1 and SymbolMaps2 the same way.
        /// Here each entry is tested with MatchFourthArgument, and the continuations use labels 12
        /// and 11.
        /// </summary>
        public Flowable MatchSegmentsInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            Frame otherframe = cframe;
            Flowable sol = (Flowable)null;
            SegmentAtom sa = new SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolMaps1, (Flowable)sa));
            while(exp != Compound.nil) {
                if((sol = MatchSequenceFlatmapTwo(exp, cframe, env, globals)) != KStream.theEmptyStream) {
                    Flowable res = (Flowable)(sol);
                    // The promise (label 12) resumes one entry later from the frame without
                    // SymbolMaps1.
                    return res.interleave(new GenericPromise(this, 12, new object[]{exp, iseg, otherframe, env, globals}));
                }
                exp = exp.cdr;
                // Widens the prefix after a failed entry, exactly as in the plain-form scan.
                sa.setEnd(exp);
            }
            return MatchSequenceFlatmapTwo(exp, cframe, env, globals);
        }
        /// <summary>
        /// Tests one entry for the nested form, then label 11 binds the entries after it.
        /// </summary>
        public Flowable MatchSequenceFlatmapTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Flowable res = MatchFourthArgument(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 11, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 11 target: binds the suffix segment for the nested scan.
        /// </summary>
        public Flowable MatchSegmentsFromStartTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentFrame(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SymbolMaps2 to a SegmentAtom from exp to the list end and always succeeds.
        /// </summary>
        public Flowable BindSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolMaps2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// The outer part of a nested entry must be an Epair.
        /// </summary>
        public Flowable MatchFourthArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.Epair)) != (Sexp)null) {
                return MatchKeywordThenArgs(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The first argument must equal Sub, and exactly one more must follow, which has to be an
        /// inner Epair. Unlike MatchKeywordPair, no binding is added at this level.
        /// </summary>
        public Flowable MatchKeywordThenArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && cframe.getBinding(MappingSymbols.Sub).firstValue().equalp(exp.car)) {
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchFifthArgument(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// The value part of a nested entry must itself be an Epair.
        /// </summary>
        public Flowable MatchFifthArgument(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.Epair)) != (Sexp)null) {
                return BindKeyAndValue(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Inner Epair of exactly two parts binds Type and Map. Example: with Sub = k, the entry
        /// (Epair k (Epair t f)) yields Type = t and Map = f.
        /// </summary>
        public Flowable BindKeyAndValue(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.Type, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.Map, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The Gethash result for variant 4 has to be a Bag compound.
        /// </summary>
        public Flowable MatchSexecutingHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.Bag)) != (Sexp)null) {
                return BindThreeVariables(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly three arguments, bound in order to MapedType, GlobalImports and Maps. Two or
        /// four parts fail, and EvaluateRuleBody then throws.
        /// </summary>
        public Flowable BindThreeVariables(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 3) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.MapedType, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.GlobalImports, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.Maps, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds, returning cframe unchanged, only when expr is the nil object itself, since the
        /// test compares references. Every other value fails.
        /// </summary>
        public Flowable CheckEmptyAndReturnFrame(Sexp expr, Frame cframe, Environment env, Globals globals) {
            if(expr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Argument binder for variant 2. A single argument becomes NewFuncName; zero or several
        /// arguments fail.
        /// </summary>
        public Flowable BindSingleVariable(Compound exp, Environment env, Globals globals) {
            Frame nframe = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil) {
                nframe = nframe.addBinding(new Binding(MappingSymbols.NewFuncName, (Flowable)exp.car));
                return nframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result of variant 2: a variant 3 closure over env, which now holds NewFuncName. The name
        /// is therefore fixed before any expression is passed in.
        /// </summary>
        public Flowable BuildClosureThree(Environment env, Globals globals) {
            return new PatternClosure2(3, env, globals);
        }
        /// <summary>
        /// Argument binder for variant 3. A single argument becomes Expression.
        /// </summary>
        public Flowable BindSingleTailVariable(Compound exp, Environment env, Globals globals) {
            Frame nframe = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil) {
                nframe = nframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable)exp.car));
                return nframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of variant 3; it hands over to RunMatchStage.
        /// </summary>
        public Flowable RunFirstStage(Environment env, Globals globals) {
            return RunMatchStage(env, globals);
        }
        /// <summary>
        /// Rewrites Expression using the function name. The first shape, (AmpCall (AmpDot x y)
        /// (AmpParamList args...) rest...), becomes a funcall, and a bare (AmpDot x y) becomes an
        /// access. Anything else returns nil.
        /// </summary>
        public Flowable RunMatchStage(Environment env, Globals globals) {
            Sexp subject = env.lookupVariable(MappingSymbols.Expression).getHead();
            Flowable sol = (Flowable)null;
            Frame nframe = PairFrame.nil;
            // Tries the call shape first. It binds SymbolX, SymbolY, Args and SymbolT.
            if((sol = MatchTermStageOne(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)sol.getHead());
                // Funcall is looked up once and used only at the end, after the receiver has been
                // chosen.
                Flowable funcall = env.lookupVariable(MappingSymbols.FuncallKeyword);
                Flowable target;
                // The guard checks whether X is itself a call whose head is the reserved id, or a
                // dot access ending in it. The result is compared by reference with Globals.FALSE.
                if((object)TestGuardTrue(env, globals).getHead() != (object)Globals.FALSE) {
                    // Receiver built from X: Dot(ArrowRes(X), Id(NewFuncName)).
                    target = env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFuncName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                } else {
                    Flowable dot = env.lookupVariable(MappingSymbols.DotKeyword);
                    // Otherwise the receiver comes from the ScFieldRef member of Helpers, called
                    // with a fixed two-element argument list.
                    Flowable helper = MUtils.the_sexecuting(MappingSymbols.ScFieldRef, env.lookupVariable(MappingSymbols.Helpers));
                    // HelpersArgList is a static list shared with the other branches and with
                    // RunSecondStage. It is built from HelpersArgHead and HelpersArgTail on first
                    // use, then reused.
                    if(AtomTable.HelpersArgList == null) {
                        AtomTable.HelpersArgList = new Compound((Sexp)AtomTable.HelpersArgHead, new Compound((Sexp)AtomTable.HelpersArgTail, (Compound)Compound.nil));
                    }
                    target = dot.apply(helper.apply(AtomTable.HelpersArgList, (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFuncName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                }
                // Calls funcall with target first, followed through crossAppend by what
                // ForceArgTypes returns for (AmpDot(X Y), Args). Args is the SegmentAtom of
                // parameters bound by BindSegmentTerm, and SymbolT is not used in the result.
                return funcall.apply(target.crossCons(env.lookupVariable(MappingSymbols.ForceArgTypes).apply(env.lookupVariable(MappingSymbols.AmpDot).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons(env.lookupVariable(MappingSymbols.SymbolY).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.Args).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossAppend((Flowable) Compound.nil)), (Flowable) null, globals);
            } else {
                // Bare dot access: the same receiver choice as above, but the result is returned
                // directly, with no call around it.
                if((sol = MatchGuardBranch(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)sol.getHead());
                    Flowable access;
                    // Same guard shape as TestGuardTrue, tested on the X bound by
                    // MatchGuardBranch.
                    if((object)TestSecondGuard(env, globals).getHead() != (object)Globals.FALSE) {
                        access = env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFuncName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                    } else {
                        Flowable dot = env.lookupVariable(MappingSymbols.DotKeyword);
                        Flowable helper = MUtils.the_sexecuting(MappingSymbols.ScFieldRef, env.lookupVariable(MappingSymbols.Helpers));
                        // Builds the shared static argument list if no earlier branch has done so
                        // yet.
                        if(AtomTable.HelpersArgList == null) {
                            AtomTable.HelpersArgList = new Compound((Sexp)AtomTable.HelpersArgHead, new Compound((Sexp)AtomTable.HelpersArgTail, (Compound)Compound.nil));
                        }
                        access = dot.apply(helper.apply(AtomTable.HelpersArgList, (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFuncName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                    }
                    return access;
                } else {
                    // Neither shape matched, so Expression is not rewritten and nil is returned.
                    sol = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Returns Globals.TRUE when the match stream for X is not the empty stream object, and
        /// Globals.FALSE otherwise. It tests the same shape as TestGuardTrue, using continuation
        /// labels 9 and 10.
        /// </summary>
        public Flowable TestSecondGuard(Environment env, Globals globals) {
            Sexp subject = env.lookupVariable(MappingSymbols.SymbolX).getHead();
            Flowable sol = (Flowable)null;
            Frame nframe = PairFrame.nil;
            if((sol = MatchGuardNested(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                sol = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// X must be an AmpCall; only its first argument is tested, by InterleaveGuardTwo.
        /// </summary>
        public Flowable MatchGuardNested(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != (Sexp)null) {
                return MatchGuardListTwo(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tests the call's first argument, then label 10 binds all later arguments to Rest. A call
        /// with no arguments fails.
        /// </summary>
        public Flowable MatchGuardListTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Flowable res = InterleaveGuardTwo(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 10, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 10 target: collects the remaining call arguments.
        /// </summary>
        public Flowable BindGuardSegmentTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindGuardSegmentThree(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to a SegmentAtom from exp to the list end; an empty tail still succeeds.
        /// </summary>
        public Flowable BindGuardSegmentThree(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MappingSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Offers two alternatives for the call head. (AmpId reserved) is tried directly and
        /// interleaved with a promise (label 9) that tries (AmpDot left (AmpId reserved)); both
        /// start from the same frame.
        /// </summary>
        public Flowable InterleaveGuardTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame otherframe = cframe;
            Flowable sol = (Flowable)null;
            sol = MatchGuardTwo(exp, cframe, env, globals);
            {
                Flowable res = (Flowable)(sol);
                return res.interleave(new GenericPromise(this, 9, new object[]{exp, otherframe, env, globals}));
            }
        }
        /// <summary>
        /// Label 9 target: the dotted alternative for the call head.
        /// </summary>
        public Flowable MatchGuardSequenceTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchGuardTailStart(exp, cframe, env, globals);
        }
        /// <summary>
        /// The dotted head must be an AmpDot.
        /// </summary>
        public Flowable MatchGuardTailStart(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != (Sexp)null) {
                return BindGuardTailTwo(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Left to the dot's first part, then requires exactly one more part, which must be
        /// an AmpId of the reserved id.
        /// </summary>
        public Flowable BindGuardTailTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.Left, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchGuardTailTwo(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// The last part of the dotted head has to be an AmpId.
        /// </summary>
        public Flowable MatchGuardTailTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != (Sexp)null) {
                return CheckGuardTail(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An AmpId passes only with exactly one argument that is equalp to AtomTable.ReservedId;
        /// it adds no binding.
        /// </summary>
        public Flowable CheckGuardTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomTable.ReservedId)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Direct alternative: the call head is an AmpId itself.
        /// </summary>
        public Flowable MatchGuardTwo(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != (Sexp)null) {
                return CheckGuardTwo(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Reserved-id test for the direct head: exactly one argument, equalp to ReservedId.
        /// </summary>
        public Flowable CheckGuardTwo(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomTable.ReservedId)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second shape in RunMatchStage: an AmpDot with exactly two parts, binding X and Y.
        /// </summary>
        public Flowable MatchGuardBranch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != (Sexp)null) {
                return BindGuardPair(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Length() must be exactly 2. For example, (AmpDot a b) binds X = a and Y = b, while a
        /// one- or three-part dot fails.
        /// </summary>
        public Flowable BindGuardPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Guard for the funcall branch, with TRUE and FALSE as in TestSecondGuard. The shape is
        /// tested through labels 7 and 8.
        /// </summary>
        public Flowable TestGuardTrue(Environment env, Globals globals) {
            Sexp subject = env.lookupVariable(MappingSymbols.SymbolX).getHead();
            Flowable sol = (Flowable)null;
            Frame nframe = PairFrame.nil;
            if((sol = MatchGuardHeadTest(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                sol = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// X must be an AmpCall for the guard to hold.
        /// </summary>
        public Flowable MatchGuardHeadTest(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != (Sexp)null) {
                return MatchGuardList(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tests the first call argument, then label 8 binds the rest; an argument-less call fails.
        /// </summary>
        public Flowable MatchGuardList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Flowable res = InterleaveGuardMatches(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 8, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 8 target: binds the remaining call arguments.
        /// </summary>
        public Flowable MatchGuardSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindGuardSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to the tail segment from exp; it always succeeds.
        /// </summary>
        public Flowable BindGuardSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MappingSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Direct reserved-id head, interleaved with a promise (label 7) for the dotted head.
        /// otherframe is the untouched starting frame.
        /// </summary>
        public Flowable InterleaveGuardMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame otherframe = cframe;
            Flowable sol = (Flowable)null;
            sol = MatchGuardTail(exp, cframe, env, globals);
            {
                Flowable res = (Flowable)(sol);
                return res.interleave(new GenericPromise(this, 7, new object[]{exp, otherframe, env, globals}));
            }
        }
        /// <summary>
        /// Label 7 target: tries the dotted form of the call head.
        /// </summary>
        public Flowable MatchGuardSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchGuardStart(exp, cframe, env, globals);
        }
        /// <summary>
        /// Dotted head: the value must be an AmpDot.
        /// </summary>
        public Flowable MatchGuardStart(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != (Sexp)null) {
                return BindGuardTail(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Left, then demands exactly one trailing part, which is checked by MatchGuardHead.
        /// </summary>
        public Flowable BindGuardTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.Left, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchGuardHead(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// The trailing part must be an AmpId.
        /// </summary>
        public Flowable MatchGuardHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != (Sexp)null) {
                return CheckGuardFrame(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts a single argument equalp to ReservedId and returns cframe as it is.
        /// </summary>
        public Flowable CheckGuardFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomTable.ReservedId)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Direct head test for the funcall guard: an AmpId whose sole argument is the reserved id.
        /// </summary>
        public Flowable MatchGuardTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != (Sexp)null) {
                return CheckGuardEmpty(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same single-argument, reserved-id rule as the other AmpId checks.
        /// </summary>
        public Flowable CheckGuardEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomTable.ReservedId)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Call shape for RunMatchStage: Expression must be an AmpCall whose first argument is a
        /// two-part AmpDot.
        /// </summary>
        public Flowable MatchTermStageOne(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != (Sexp)null) {
                return MatchTermSegment(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the head dot, then label 6 continues with the remaining call arguments.
        /// </summary>
        public Flowable MatchTermSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Flowable res = MatchTermHead(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 6, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires at least one argument after the head, and it must be an AmpParamList. Label 5
        /// then takes whatever follows.
        /// </summary>
        public Flowable MatchTermList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Flowable res = MatchTermPrefix(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 5 target: binds everything after the parameter list.
        /// </summary>
        public Flowable MatchTailElements(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindTermSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds SymbolT to the arguments after the AmpParamList, possibly none. Example: for
        /// (AmpCall d (AmpParamList p q) r), SymbolT covers [r].
        /// </summary>
        public Flowable BindTermSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolT, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// The second call argument must be an AmpParamList.
        /// </summary>
        public Flowable MatchTermPrefix(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpParamList)) != (Sexp)null) {
                return MatchSegmentTerm(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        public Flowable MatchSegmentTerm(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentTerm(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Args to all AmpParamList arguments, even none. Example: for (AmpParamList p q),
        /// Args covers [p q].
        /// </summary>
        public Flowable BindSegmentTerm(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MappingSymbols.Args, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// The call head must be an AmpDot.
        /// </summary>
        public Flowable MatchTermHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != (Sexp)null) {
                return BindOperandPair(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The head dot needs exactly two parts, bound as X and Y.
        /// </summary>
        public Flowable BindOperandPair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Argument binder for variant 0. Exactly two arguments become NewFieldName and
        /// ExpectedType.
        /// </summary>
        public Flowable BindTwoVariables(Compound exp, Environment env, Globals globals) {
            Frame nframe = PairFrame.nil;
            if(exp.Length() == 2) {
                nframe = nframe.addBinding(new Binding(MappingSymbols.NewFieldName, (Flowable)exp.car));
                exp = exp.cdr;
                nframe = nframe.addBinding(new Binding(MappingSymbols.ExpectedType, (Flowable)exp.car));
                exp = exp.cdr;
                return nframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Result of variant 0: a variant 1 closure whose env already holds NewFieldName and
        /// ExpectedType.
        /// </summary>
        public Flowable BuildClosureOne(Environment env, Globals globals) {
            return new PatternClosure2(1, env, globals);
        }
        /// <summary>
        /// Argument binder for variant 1. A single argument becomes Expression.
        /// </summary>
        public Flowable BindFirstVariable(Compound exp, Environment env, Globals globals) {
            Frame nframe = PairFrame.nil;
            if(exp != Compound.nil && exp.cdr == Compound.nil) {
                nframe = nframe.addBinding(new Binding(MappingSymbols.Expression, (Flowable)exp.car));
                return nframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body of variant 1; it hands over to RunSecondStage.
        /// </summary>
        public Flowable RunSecondStageEntry(Environment env, Globals globals) {
            return RunSecondStage(env, globals);
        }
        /// <summary>
        /// Rewrites Expression for the field. A bare (AmpDot x y) becomes an access to
        /// NewFieldName, and (AmpEquals (AmpDot x y) z) becomes an assignment to that access.
        /// Anything else gives nil.
        /// </summary>
        public Flowable RunSecondStage(Environment env, Globals globals) {
            Sexp subject = env.lookupVariable(MappingSymbols.Expression).getHead();
            Flowable sol = (Flowable)null;
            Frame nframe = PairFrame.nil;
            if((sol = MatchLeadingPattern(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                env = env.adjoin((Frame)sol.getHead());
                Flowable access;
                // Guard on X: if it is a call headed by the reserved id, or by a dot ending in it,
                // the receiver is ArrowRes(X). Otherwise the receiver comes from the Helpers
                // member.
                if((object)MatchesAnyElement(env, globals).getHead() != (object)Globals.FALSE) {
                    // The access is Dot(receiver, Id(NewFieldName)), so the field name fixed in
                    // variant 0 is always the member used.
                    access = env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                } else {
                    Flowable dot = env.lookupVariable(MappingSymbols.DotKeyword);
                    Flowable helper = MUtils.the_sexecuting(MappingSymbols.ScFieldRef, env.lookupVariable(MappingSymbols.Helpers));
                    if(AtomTable.HelpersArgList == null) {
                        AtomTable.HelpersArgList = new Compound((Sexp)AtomTable.HelpersArgHead, new Compound((Sexp)AtomTable.HelpersArgTail, (Compound)Compound.nil));
                    }
                    access = dot.apply(helper.apply(AtomTable.HelpersArgList, (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                }
                return access;
            } else {
                // Assignment shape: binds X and Y from the target dot and Z from the assigned
                // value.
                if((sol = MatchOperandSequenceHead(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                    env = env.adjoin((Frame)sol.getHead());
                    // Assign is looked up first and applied once the access has been built.
                    Flowable assign = env.lookupVariable(MappingSymbols.AssignKeyword);
                    Flowable access;
                    // Same guard as MatchesAnyElement, this time run through labels 3 and 4.
                    if((object)TryOperandBranch(env, globals).getHead() != (object)Globals.FALSE) {
                        access = env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.SymbolX).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                    } else {
                        Flowable dot = env.lookupVariable(MappingSymbols.DotKeyword);
                        Flowable helper = MUtils.the_sexecuting(MappingSymbols.ScFieldRef, env.lookupVariable(MappingSymbols.Helpers));
                        if(AtomTable.HelpersArgList == null) {
                            AtomTable.HelpersArgList = new Compound((Sexp)AtomTable.HelpersArgHead, new Compound((Sexp)AtomTable.HelpersArgTail, (Compound)Compound.nil));
                        }
                        access = dot.apply(helper.apply(AtomTable.HelpersArgList, (Flowable) null, globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.NewFieldName).crossCons((Flowable) Compound.nil), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                    }
                    // Assign receives the access and ForceType(ExpectedType, Z) as its two
                    // arguments, so the value is converted to the type given to variant 0.
                    return assign.apply(access.crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.ExpectedType).crossCons(env.lookupVariable(MappingSymbols.SymbolZ).crossCons((Flowable) Compound.nil)), (Flowable) null, globals).crossCons((Flowable) Compound.nil)), (Flowable) null, globals);
                } else {
                    // No field shape matched, so nil is returned.
                    sol = PairFrame.nil;
                    return Compound.nil;
                }
            }
        }
        /// <summary>
        /// Guard for the assignment branch: TRUE when the match stream for X is not the empty
        /// stream object.
        /// </summary>
        public Flowable TryOperandBranch(Environment env, Globals globals) {
            Sexp subject = env.lookupVariable(MappingSymbols.SymbolX).getHead();
            Flowable sol = (Flowable)null;
            Frame nframe = PairFrame.nil;
            if((sol = MatchOperandSequence(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                sol = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// X must be an AmpCall for this guard.
        /// </summary>
        public Flowable MatchOperandSequence(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != (Sexp)null) {
                return MatchOperandChain(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tests the first call argument, then label 4 binds the rest as Rest; a call with no
        /// arguments fails.
        /// </summary>
        public Flowable MatchOperandChain(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Flowable res = InterleaveOperandMatches(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 4, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 4 target: binds the remaining call arguments.
        /// </summary>
        public Flowable MatchOperandStart(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindOperandSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to the segment from exp to the end and always succeeds.
        /// </summary>
        public Flowable BindOperandSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MappingSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Direct reserved-id head interleaved with a promise (label 3) for the dotted head, both
        /// starting from the same frame.
        /// </summary>
        public Flowable InterleaveOperandMatches(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame otherframe = cframe;
            Flowable sol = (Flowable)null;
            sol = MatchTailChoice(exp, cframe, env, globals);
            {
                Flowable res = (Flowable)(sol);
                return res.interleave(new GenericPromise(this, 3, new object[]{exp, otherframe, env, globals}));
            }
        }
        /// <summary>
        /// Label 3 target: the dotted alternative.
        /// </summary>
        public Flowable DispatchOperandMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return MatchOperandHeads(exp, cframe, env, globals);
        }
        /// <summary>
        /// Dotted head for the assignment guard: the value must be an AmpDot.
        /// </summary>
        public Flowable MatchOperandHeads(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != (Sexp)null) {
                return MatchOperandTail(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Left, then needs exactly one more part, which must be an AmpId.
        /// </summary>
        public Flowable MatchOperandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.Left, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchHeadOperand(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// The trailing part has to be an AmpId.
        /// </summary>
        public Flowable MatchHeadOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != (Sexp)null) {
                return CheckOperandTail(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only one argument equalp to ReservedId.
        /// </summary>
        public Flowable CheckOperandTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomTable.ReservedId)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Direct head for the assignment guard: an AmpId.
        /// </summary>
        public Flowable MatchTailChoice(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != (Sexp)null) {
                return CheckSingleFrame(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Passes cframe through unchanged when the sole argument is equalp to ReservedId.
        /// </summary>
        public Flowable CheckSingleFrame(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomTable.ReservedId)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Assignment shape: an AmpEquals whose first argument is a two-part AmpDot.
        /// </summary>
        public Flowable MatchOperandSequenceHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpEquals)) != (Sexp)null) {
                return MatchOperandList(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks the target dot, then label 2 requires exactly one value argument.
        /// </summary>
        public Flowable MatchOperandList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Flowable res = MatchFirstOperand(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 2, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one remaining argument binds SymbolZ. Zero or several fail, so (AmpEquals
        /// (AmpDot x y)) and (AmpEquals (AmpDot x y) a b) are not rewritten.
        /// </summary>
        public Flowable BindOptionalTail(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolZ, (Flowable)exp.car));
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The assignment target must be an AmpDot.
        /// </summary>
        public Flowable MatchFirstOperand(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != (Sexp)null) {
                return BindKeyValuePair(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The target needs exactly two parts, bound as X and Y.
        /// </summary>
        public Flowable BindKeyValuePair(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Guard for the bare access in RunSecondStage. It returns Globals.TRUE or Globals.FALSE
        /// from the match on X through labels 0 and 1.
        /// </summary>
        public Flowable MatchesAnyElement(Environment env, Globals globals) {
            Sexp subject = env.lookupVariable(MappingSymbols.SymbolX).getHead();
            Flowable sol = (Flowable)null;
            Frame nframe = PairFrame.nil;
            if((sol = MatchSexecutingTail(subject, nframe, env, globals)) != KStream.theEmptyStream) {
                return Globals.TRUE;
            } else {
                sol = PairFrame.nil;
                return Globals.FALSE;
            }
        }
        /// <summary>
        /// X must be an AmpCall.
        /// </summary>
        public Flowable MatchSexecutingTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpCall)) != (Sexp)null) {
                return MatchSegmentList(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tests the first call argument, then label 1 binds the remainder; an empty argument list
        /// fails.
        /// </summary>
        public Flowable MatchSegmentList(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                Flowable res = InterleaveMatchFirst(exp.car, cframe, env, globals);
                return res.flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Label 1 target: binds the trailing arguments.
        /// </summary>
        public Flowable BindSegmentSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            return BindSegmentVariable(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds Rest to the segment from exp to the end of the list.
        /// </summary>
        public Flowable BindSegmentVariable(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MappingSymbols.Rest, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
        }
        /// <summary>
        /// Direct reserved-id head interleaved with a promise (label 0) that tries the dotted head
        /// from the same frame.
        /// </summary>
        public Flowable InterleaveMatchFirst(Sexp exp, Frame cframe, Environment env, Globals globals) {
            Frame otherframe = cframe;
            Flowable sol = (Flowable)null;
            sol = MatchPatternHead(exp, cframe, env, globals);
            {
                Flowable res = (Flowable)(sol);
                return res.interleave(new GenericPromise(this, 0, new object[]{exp, otherframe, env, globals}));
            }
        }
        /// <summary>
        /// Label 0 target: the dotted head alternative.
        /// </summary>
        public Flowable DispatchFirstMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            return DispatchRuleMatch(exp, cframe, env, globals);
        }
        /// <summary>
        /// The dotted head must be an AmpDot.
        /// </summary>
        public Flowable DispatchRuleMatch(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != (Sexp)null) {
                return BindTwoOfThree(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds Left, then requires exactly one trailing part, checked by MatchPatternTail.
        /// </summary>
        public Flowable BindTwoOfThree(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.Left, (Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if(exp == Compound.nil || exp.cdr != Compound.nil) {
                return KStream.theEmptyStream;
            }
            return MatchPatternTail(exp.car, cframe, env, globals);
        }
        /// <summary>
        /// The trailing part must be an AmpId.
        /// </summary>
        public Flowable MatchPatternTail(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != (Sexp)null) {
                return CheckTailSingle(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Only an AmpId with a single argument equalp to ReservedId passes.
        /// </summary>
        public Flowable CheckTailSingle(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomTable.ReservedId)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Direct head alternative: an AmpId.
        /// </summary>
        public Flowable MatchPatternHead(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpId)) != (Sexp)null) {
                return CheckTailEmpty(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Returns cframe when the one argument is equalp to ReservedId, and the empty stream for
        /// any other count or value.
        /// </summary>
        public Flowable CheckTailEmpty(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)AtomTable.ReservedId)) {
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Access shape for RunSecondStage: Expression must be an AmpDot.
        /// </summary>
        public Flowable MatchLeadingPattern(Sexp exp, Frame cframe, Environment env, Globals globals) {
            if((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp) MappingSymbols.AmpDot)) != (Sexp)null) {
                return BindPairVariables(((Compound)exp).cdr, cframe, env, globals);
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The dot needs exactly two parts, bound as X and Y.
        /// </summary>
        public Flowable BindPairVariables(Compound exp, Frame cframe, Environment env, Globals globals) {
            if(exp.Length() == 2) {
                cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolX, (Flowable)exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(MappingSymbols.SymbolY, (Flowable)exp.car));
                exp = exp.cdr;
                return cframe;
            } else {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Continuation dispatcher. Promise labels 0, 3, 7, 9, 12 and 14 rebuild their call from
        /// the saved state alone, while function labels 1, 2, 4, 5, 6, 8, 10, 11 and 13 receive the
        /// frame from the previous match as arg. Each case must cast state in the same order as the
        /// array built where its object is created.
        /// </summary>
        public override Flowable call(int label, object[] state, Sexp arg) {
            Flowable retValue = null;
            switch(label) {
            case 14: 
                // Resumes the plain-form scan at the entry after the one that matched, from the
                // frame without SymbolMaps1.
                retValue = InterleaveSegmentMatches(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 13: 
                retValue = MatchSegmentsFromStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 12: 
                // Resumes the nested-form scan one entry further along, keeping the original list
                // start as the prefix start.
                retValue = MatchSegmentsInterleaved(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
                break;
            case 11: 
                retValue = MatchSegmentsFromStartTwo((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 10: 
                retValue = BindGuardSegmentTwo((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 9: 
                retValue = MatchGuardSequenceTwo((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 8: 
                retValue = MatchGuardSegment((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 7: 
                retValue = MatchGuardSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 6: 
                retValue = MatchTermList((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 5: 
                retValue = MatchTailElements((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 4: 
                retValue = MatchOperandStart((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 3: 
                retValue = DispatchOperandMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            case 2: 
                retValue = BindOptionalTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 1: 
                retValue = BindSegmentSingle((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
                break;
            case 0: 
                retValue = DispatchFirstMatch((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
                break;
            }
            // A label not listed leaves retValue null.
            return retValue;
        }
        /// <summary>
        /// Chooses the variant that apply runs, 0 to 4. Only the constructor sets it.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only the environment goes to the base class; globals is not stored, which is why getcopy
        /// can pass null.
        /// </summary>
        public PatternClosure2(int cid, Environment env, Globals globals)
                    : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Binds args for the chosen variant, adjoins the new frame to the captured env, and runs
        /// that variant's body with the extended environment.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals) {
            Flowable retValue = null;
            Flowable cdo = null;
            // Variants 0 and 2 return new closures, while 1, 3 and 4 return rewritten or mapped
            // results.
            switch(closureid) {
            case 3: 
                cdo = BindSingleTailVariable(args, env, globals);
                if(cdo != KStream.theEmptyStream) {
                    retValue = RunFirstStage(env.adjoin((Frame)cdo.getHead()), globals);
                }
                break;
            case 1: 
                cdo = BindFirstVariable(args, env, globals);
                if(cdo != KStream.theEmptyStream) {
                    retValue = RunSecondStageEntry(env.adjoin((Frame)cdo.getHead()), globals);
                }
                break;
            case 4: 
                cdo = BindTripleFrame(args, env, globals);
                if(cdo != KStream.theEmptyStream) {
                    retValue = EvaluateRuleEntry(env.adjoin((Frame)cdo.getHead()), globals);
                }
                break;
            case 2: 
                cdo = BindSingleVariable(args, env, globals);
                if(cdo != KStream.theEmptyStream) {
                    retValue = BuildClosureThree(env.adjoin((Frame)cdo.getHead()), globals);
                }
                break;
            case 0: 
                cdo = BindTwoVariables(args, env, globals);
                if(cdo != KStream.theEmptyStream) {
                    retValue = BuildClosureOne(env.adjoin((Frame)cdo.getHead()), globals);
                }
                break;
            }
            // Handles arguments that do not fit the variant. The CallXOperator marker yields the
            // empty stream, any other SymbolAtom in exp is returned unchanged, and everything else
            // raises OutOfTheLanguageException carrying exp.
            if(cdo == KStream.theEmptyStream) {
                if(exp == MappingSymbols.CallXOperator) {
                    retValue = KStream.theEmptyStream;
                } else if(exp is SymbolAtom) {
                    retValue = exp;
                } else {
                    throw new OutOfTheLanguageException(exp);
                }
            }
            // An id outside 0 to 4 leaves both cdo and retValue null, so null is returned.
            return retValue;
        }
        /// <summary>
        /// Rebinds the closure to another environment while keeping its variant id.
        /// </summary>
        public override ClosureAtom getcopy(Environment env) {
            return new PatternClosure2(closureid, env, null);
        }
    }
}
