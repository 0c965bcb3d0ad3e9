/*
 * Rewrites matched declaration forms. apply picks one of four rules by closureid and runs a
 * hand-unrolled matcher over the argument list. It then builds the output from the bound symbols
 * of the first matching frame, or of every frame when exp is SymbolCallXOperator. Matchers pass a
 * Frame along, extend it with addBinding and return a stream of frames; KStream.theEmptyStream
 * means no match. Each step that must resume once per partial match is stored as a numbered label
 * plus a state array, and call maps the label back to the next matcher or template builder.
 * Segment variables become SegmentAtom spans, either grown greedily or tried shortest first.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_dtibsq_svmft_mtq
{
    /// <summary>
    /// Each instance runs one rule, chosen by closureid. The env used in call and apply is not a
    /// parameter there, so it is the member reached through the ClosureAtom base, which receives
    /// the constructor's environment. Template builders extend that environment with a match frame
    /// through adjoin before they look up any bound symbol.
    /// </summary>
    [System.Serializable]
    public class PatternClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Entry matcher for closureid 3. The first argument must match MatchItem, and label 29
        /// resumes each resulting frame in ContinueSequence, which binds SymbolDeclareArgsOpt to
        /// all the remaining arguments. So (decl x y) yields one frame per way decl matches, and
        /// each of those frames has SymbolDeclareArgsOpt spanning (x y). An empty argument list
        /// gives the empty stream, which apply turns into its fallback result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Matching starts from the empty PairFrame, so every binding in a result frame comes
            // from this argument list and none comes from an earlier match.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // With no arguments there is no item for MatchItem to test, so the rule cannot match.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = MatchItem(exp.car, emptyFrame, env, globals);
                // The state array holds the unmatched tail, env and globals in the order that call
                // case 29 unpacks them; the frame produced by the first item arrives as the
                // flatmap argument.
                return itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 29, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 29 target. It starts the trailing segment at the current position by passing the
        /// same list as both the segment start and the scan position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolDeclareArgsOpt to a SegmentAtom running from exp to Compound.nil, so the
        /// segment takes every remaining item, and none when exp is already nil. It has no failing
        /// branch. The extended frame is returned directly and serves as a one-frame result stream,
        /// the same shape that the scan loops read back with isSingletonStream and getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Zenletia.Kablok.Runtime.evaluator.environments.Frame) cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDeclareArgsOpt, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Matches one item as a SymbolVbSubDeclKeyword form, then records the whole item under
        /// SymbolTheSub in each resulting frame through label 28. The original exp is kept in the
        /// state array because MatchFunctorCall overwrites its own copy of exp with the checked
        /// form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable functorMatches = null;
            functorMatches = MatchFunctorCall(exp, cframe, env, globals);
            // flatmap feeds each frame from the functor match into call with label 28, so an item
            // that matches in two ways yields two frames, each carrying SymbolTheSub.
            return functorMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 28, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 28 target. Adds SymbolTheSub bound to the entire matched item so that templates
        /// can refer to it, and rejects no frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleton(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe =
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolTheSub, exp));
            return cframe;
        }

        /// <summary>
        /// Checks exp against the SymbolVbSubDeclKeyword head through WfeHelper; a null result
        /// means the item lacks that head and gives no match. On success the checked value is cast
        /// to Compound, and its cdr, the operand list after the head, goes to MatchTriple.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbSubDeclKeyword)) != null)
            {
                return MatchTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first three operands by position to SymbolMods, SymbolType and SymbolName,
        /// then requires a fourth operand that holds a SegmentAtom. For operands (m t n S i b) the
        /// frame gains Mods=m, Type=t and Name=n; S is matched by MatchSegmentValue, and label 27
        /// continues with (i b). A list shorter than four items stops at the first nil check it
        /// reaches and returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Each positional step first tests for nil, because taking car of an exhausted list
            // would be meaningless here; running out early is simply no match.
            bool atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolMods, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                // The segment operand can match in several ways. Each resulting frame continues
                // separately into StartSegmentMatch with the operands that follow it.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentMatches = MatchSegmentValue(exp.car, cframe, env, globals);
                return segmentMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 27, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 27 target. Begins the greedy SymbolAttributes scan with a segment whose start and
        /// end are both the current position, so it is empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedily binds SymbolAttributes to the longest run of items that each match
        /// MatchElement, then hands the first non-matching position to MatchSegmentHead. There is
        /// no retry with a shorter run: for (a1 a2 imp rest) where a1 and a2 match, the span is (a1
        /// a2) and imp becomes SymbolImp. iseg is the segment start and exp is the scan position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = null;
            // itemFrame carries the bindings made by element matches, such as SymbolX. cframe
            // carries only the new SymbolAttributes binding, and it is cframe that
            // MatchSegmentHead receives on the single-frame path.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The binding is added before the scan, and setEnd below then moves the end of this
            // segment object past each consumed item.
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolAttributes, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // Each element is matched against itemFrame, so a binding made by one element,
                // such as SymbolX, constrains the next element through DispatchOptionalBinding.
                if ((itemMatches = MatchElement(exp.car, itemFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    // A single frame leaves no choice, so the scan continues with that frame
                    // instead of branching into a nested stream for each item.
                    if (itemMatches.isSingletonStream())
                    {
                        itemFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) itemMatches.getHead();
                    }
                    else
                    {
                        // With several frames the scan stops here and restarts once per frame
                        // through label 26. Each restart builds a fresh segment from iseg to the
                        // advanced exp and continues from its own element frame.
                        return
                            itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                            this, 26, new object[] { exp, iseg, env, globals }));
                    }

                }
                else
                {
                    // The first item that is not an attribute-list form ends the span. The rest,
                    // starting with that item, goes on to the SymbolImp step.
                    return MatchSegmentHead(exp, cframe, env, globals);
                }

                // Reached only on the single-frame path, so the end now sits just past the last
                // consumed item.
                segment.setEnd(exp);
            }

            // Every item matched as an attribute list, so MatchSegmentHead sees nil and fails,
            // because SymbolImp needs one item.
            return MatchSegmentHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Element pattern of the attribute scan: one SymbolAttributeListKeyword form, checked by
        /// MatchOptionalFunctor.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchOptionalFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolImp to the item right after the attributes, then splits what remains into
        /// the SymbolBodyQ and SymbolHandles segments. An empty remainder gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolImp, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchRepeatedSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Tries SymbolBodyQ spans shortest first. It tests the rest after an empty body, and at
        /// the first split where the handles tail matches it returns those frames interleaved with
        /// label 25, which retries with a body one item longer. For (s1 s2 h) with h a handles
        /// form, splits () and (s1) fail because FinishRepeat sees leftover items. Split (s1 s2)
        /// succeeds, and the retry then yields body (s1 s2 h) with empty handles.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // The frame from before the SymbolBodyQ binding is saved so that each retry binds its
            // own longer segment instead of adding a second SymbolBodyQ binding on top of this
            // one.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolBodyQ, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // MatchRepeatedItems is tried on the items after the current body span; the empty
                // stream means this split does not work.
                if ((tailMatches = MatchRepeatedItems(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The retry is held in a GenericPromise, not called here, and interleave
                    // merges it with the frames already found, so longer bodies appear in the same
                    // result stream.
                    return
                        tailMatches.interleave(
                                        new Zenletia.Kablok.Runtime.utils.GenericPromise(
                                            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 25, new object[] { exp, iseg, startFrame, env, globals }));
                }
                else
                {
                    // The tail failed at this split, so the current item moves into the body.
                    exp = exp.cdr;
                }

                // Keeps the segment's end in step with exp so the span covers every item that was
                // skipped over.
                segment.setEnd(exp);
            }

            // Once the scan reaches nil the body spans every item, and the handles part must match
            // the empty list, which FinishRepeat accepts.
            return MatchRepeatedItems(exp, cframe, env, globals);
        }

        /// <summary>
        /// Starts the handles scan with its segment beginning at the current position.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchRepeatLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedily binds SymbolHandles to a run of SymbolHandlesKeyword forms, then requires the
        /// list to be exhausted, so the handles run must be a suffix of the items. Bindings from
        /// each form pass to the next through itemFrame. When a form fails, FinishRepeat rejects
        /// the split because items remain, and MatchRepeatedSegment tries a longer body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolHandles, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // itemFrame, not cframe, goes to the element matcher, so a SymbolH binding made by
                // an earlier handles form is visible to this one.
                if ((itemMatches = MatchRepeatElement(exp.car, itemFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (itemMatches.isSingletonStream())
                    {
                        itemFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) itemMatches.getHead();
                    }
                    else
                    {
                        // Several frames for one handles form: the scan restarts per frame through
                        // label 24 from the position after that form.
                        return
                            itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                            this, 24, new object[] { exp, iseg, env, globals }));
                    }

                }
                else
                {
                    // A non-handles item means input is left over; FinishRepeat returns the empty
                    // stream for any non-nil rest.
                    return FinishRepeat(exp, cframe, env, globals);
                }

                segment.setEnd(exp);
            }

            // All items were handles forms, so FinishRepeat receives nil and accepts cframe.
            return FinishRepeat(exp, cframe, env, globals);
        }

        /// <summary>
        /// Element pattern of the handles scan: one SymbolHandlesKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchRepeatFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only at the end of the list and returns the frame as a single match; anything
        /// left over is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishRepeat(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a SymbolHandlesKeyword head and passes its operand list on; any other item is
        /// no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRepeatFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolHandlesKeyword)) != null)
            {
                return DispatchSegmentBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first handles form binds SymbolH to its operand list. Later forms in the same run
        /// see SymbolH in the frame passed along and must repeat those operands exactly. With forms
        /// (h e1) (h e1) both match; with (h e1) (h e2) the second fails, the run stops there, and
        /// that split is rejected.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (cframe.getValue(SymbolCatalog.SymbolH) != null)
            {
                return MatchBoundSegmentItems(exp, cframe, env, globals);
            }
            else
            {
                return MatchBoundSegment(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Binds SymbolH to a span of the operands and accepts only when the items after the span
        /// are empty. CheckSegmentEnd succeeds only on nil, and the loop runs while exp is not nil,
        /// so the accepted span is the whole operand list; an empty list gives an empty span.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // startFrame is the frame before the SymbolH binding and is what a label 23 retry
            // rebinds from.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolH, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((tailMatches = CheckSegmentEnd(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return
                        tailMatches.interleave(
                                        new Zenletia.Kablok.Runtime.utils.GenericPromise(
                                            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 23, new object[] { exp, iseg, startFrame, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                }

                // Moves the span's end past the item that the end test could not accept.
                segment.setEnd(exp);
            }

            return CheckSegmentEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Compares the operands item by item, using equalp, with the SymbolH span already in the
        /// frame, and succeeds only if both run out together. For bound span (e1 e2), operands (e1
        /// e2) match, (e1) fails on the early nil and (e1 e3) fails on equalp. (e1 e2 e3) passes
        /// the walk but FinishBoundSegment rejects the extra item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentItem = null;
            // firstValue of the SymbolH binding is expected to be the SegmentAtom stored by
            // MatchBoundSegment; getStart and getEnd then mark the cells to walk.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(SymbolCatalog.SymbolH).firstValue();
            if (boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom boundSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) boundValue;
                segmentEnd = boundSegment.getEnd();
                segmentItem = boundSegment.getStart();
            }
            else
            {
                // Any other bound value is treated as an evaluation error, not a mismatch, so it
                // aborts the match with an exception.
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            // The walk ends when segmentItem reaches the recorded end cell, compared by reference;
            // it does not count items.
            while (segmentItem != segmentEnd)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    // A differing item means this form does not repeat the bound operands.
                    if (!exp.car.equalp(segmentItem.car))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    // The operands ran out before the bound span did.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                segmentItem = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segmentItem.cdr;
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
            }

            // The bound span is exhausted; the operands must be exhausted too.
            return FinishBoundSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when the comparison consumed every operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// End test after a SymbolH span: the span must reach the end of the operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a SymbolAttributeListKeyword head, then passes its operands to
        /// DispatchOptionalBinding; any other item ends the attribute scan in MatchSegmentLoop.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAttributeListKeyword)) != null)
            {
                return DispatchOptionalBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Applies the same rule as DispatchSegmentBinding to SymbolX: the first attribute-list
        /// form in a run fixes SymbolX, and each later form must carry equal operands or the scan
        /// stops at that form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchOptionalBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (cframe.getValue(SymbolCatalog.SymbolX) != null)
            {
                return MatchBoundOptional(exp, cframe, env, globals);
            }
            else
            {
                return MatchOptionalSegment(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Binds SymbolX to the operands of an attribute-list form. CheckOptionalEnd accepts only
        /// at nil, so the resulting span covers all of them, and an empty operand list gives an
        /// empty span.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // The end test fails on any non-nil position, so the scan advances until the span
                // holds the whole list.
                if ((tailMatches = CheckOptionalEnd(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return
                        tailMatches.interleave(
                                        new Zenletia.Kablok.Runtime.utils.GenericPromise(
                                            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 22, new object[] { exp, iseg, startFrame, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                }

                segment.setEnd(exp);
            }

            return CheckOptionalEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Mirrors MatchBoundSegmentItems for SymbolX. The operands must equal, item for item, the
        /// span bound by the first attribute-list form, with nothing left over; for bound (k) the
        /// operands (k) match and (k j) do not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundOptional(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentItem = null;
            // The SymbolX binding must hold a SegmentAtom; anything else throws below.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(SymbolCatalog.SymbolX).firstValue();
            if (boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom boundSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) boundValue;
                segmentEnd = boundSegment.getEnd();
                segmentItem = boundSegment.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            // The walk stops at the recorded end cell, found by reference comparison.
            while (segmentItem != segmentEnd)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if (!exp.car.equalp(segmentItem.car))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                segmentItem = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segmentItem.cdr;
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
            }

            // After the walk the operands must be exhausted for the forms to count as equal.
            return FinishBoundOptional(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts the frame only when the operands are fully consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBoundOptional(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// End test after a SymbolX span; only nil passes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOptionalEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The fourth declaration operand must itself be a SegmentAtom, and its segmentValue list
        /// is searched for an optional argument form. A non-segment operand gives no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return StartSegmentItems(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the SymbolA1 search with an empty prefix at the head of the argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentItems(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Splits the list into a prefix SymbolA1, one SymbolVbArgOptionalKeyword item and the
        /// rest, SymbolA2, trying shorter prefixes first. For (p q o1 o2) with o1 and o2 optional
        /// forms, prefixes () and (p) fail, and (p q) matches with A2 spanning (o2). The label 21
        /// retry later yields A1 (p q o1) with an empty A2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame without the SymbolA1 binding, saved for label 21 retries so that each retry
            // binds a longer prefix afresh.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolA1, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((tailMatches = MatchNextItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The retry is held in a GenericPromise; interleave merges it with the frames
                    // found at this split.
                    return
                        tailMatches.interleave(
                                        new Zenletia.Kablok.Runtime.utils.GenericPromise(
                                            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 21, new object[] { exp, iseg, startFrame, env, globals }));
                }
                else
                {
                    // The item at this split is not an optional form, so it joins the prefix.
                    exp = exp.cdr;
                }

                segment.setEnd(exp);
            }

            // With the whole list in A1 there is no item left for the optional form, so
            // MatchNextItem returns the empty stream here.
            return MatchNextItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// The item at the split point must match MatchFunctorItem. Label 20 then binds everything
        /// after it to SymbolA2 in each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNextItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = MatchFunctorItem(exp.car, cframe, env, globals);
                return itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                       this, 20, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 20 target. Starts the SymbolA2 span at the item after the optional form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartNextItemMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindRemainder(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolA2 to the span from exp to nil, which is the whole rest and possibly empty;
        /// it has no failing branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolA2,
                                          new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
            ;
        }

        /// <summary>
        /// Matches the optional argument form, then records the whole original item under
        /// SymbolOriginalArg through label 19. DefineMatchRules later reads that binding for the
        /// original type and default value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorItem(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operandMatches = null;
            operandMatches = MatchFunctorOperands(exp, cframe, env, globals);
            return operandMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 19, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 19 target. Binds SymbolOriginalArg to the unmodified optional item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLiteral(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe =
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolOriginalArg, exp));
            return cframe;
        }

        /// <summary>
        /// Requires a SymbolVbArgOptionalKeyword head and hands its operands to
        /// MatchTripleOperands; any other item is no match at this split.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOperands(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbArgOptionalKeyword)) != null)
            {
                return MatchTripleOperands(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds the first three operands to SymbolByRefQ, SymbolArgType and SymbolArgName, and the
        /// remainder, possibly empty, to SymbolDefaultValueQ. For (r t n d) this gives
        /// DefaultValueQ the span (d); for (r t n) the span is empty, which DefineMatchRules checks
        /// with SymbolEmptySegmentQ. Fewer than three operands is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTripleOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolByRefQ, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Whatever follows the third operand, even nothing, becomes the default-value span.
            return BindRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolDefaultValueQ to the span from exp to nil; it has no failing branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDefaultValueQ, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Template for closureid 3; env must already be adjoined with the match frame. It first
        /// defines SymbolNewArg as a SymbolVbArgKeyword form built from ByRefQ, ArgType and
        /// ArgName. When SymbolIsConvertingCurrentClassWithComVisibleFeatureQ returns anything but
        /// FALSE, it calls SymbolSetOptionalArgInfo on NewArg. The value passed is the first
        /// DefaultValueQ item, or SymbolGetDefaultValue of ArgType when DefaultValueQ is empty.
        /// These statements run in order, each ending in forceAllSolutions, so NewArg is set before
        /// the output below reads it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineMatchRules(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolCatalog.SymbolNewArg,
                env.lookupVariable(SymbolCatalog.SymbolVbArgKeyword).apply(
                    env.lookupVariable(SymbolCatalog.SymbolByRefQ).crossCons(
                    env.lookupVariable(SymbolCatalog.SymbolArgType).crossCons(
                    env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)))
            .forceAllSolutions();
            ((object) env.lookupVariable(SymbolCatalog.SymbolIsConvertingCurrentClassWithComVisibleFeatureQ).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() ==
             (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
             ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE
             : Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SymbolSetOptionalArgInfo, env.lookupVariable(SymbolCatalog.SymbolNewArg)).apply(
                    ((object) env.lookupVariable(SymbolCatalog.SymbolEmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.SymbolDefaultValueQ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() ==
                     (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                     ? env.lookupVariable(SymbolCatalog.SymbolSegmentFirst).apply(env.lookupVariable(SymbolCatalog.SymbolDefaultValueQ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                     : env.lookupVariable(SymbolCatalog.SymbolGetDefaultValue).apply(env.lookupVariable(SymbolCatalog.SymbolArgType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))
                    .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
            // Copies the original item's SymbolOriginalType onto NewArg through
            // SymbolSetOriginalType. OriginalArg is the whole optional form bound by BindLiteral.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SymbolSetOriginalType, env.lookupVariable(SymbolCatalog.SymbolNewArg)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SymbolOriginalType, env.lookupVariable(SymbolCatalog.SymbolOriginalArg)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            // Moves the SymbolDefaultValueFromVb6Q value of the original item onto NewArg in the
            // same way, through SymbolSetDefaultValueFromVb6.
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SymbolSetDefaultValueFromVb6, env.lookupVariable(SymbolCatalog.SymbolNewArg)).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SymbolDefaultValueFromVb6Q, env.lookupVariable(SymbolCatalog.SymbolOriginalArg)).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqKeyword = env.lookupVariable(SymbolCatalog.SymbolSeqKeyword);
            // First output item: SymbolConvertSubOptionalArgs2 applied to a rebuilt declaration
            // plus the DeclareArgsOpt items. The rebuilt declaration's argument segment is A1,
            // then NewArg in place of the optional item, then A2, followed by the attributes, imp,
            // body and handles. crossAppend splices a segment's items while crossCons adds one
            // element, so A1 (p q) and A2 (o2) give the arguments (p q NewArg o2).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable convertedDecl = env.lookupVariable(SymbolCatalog.SymbolConvertSubOptionalArgs2).apply(
                env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword).apply(
                    env.lookupVariable(SymbolCatalog.SymbolMods).crossCons(
                    env.lookupVariable(SymbolCatalog.SymbolType).crossCons(
                    env.lookupVariable(SymbolCatalog.SymbolName).crossCons(
                    env.lookupVariable(SymbolCatalog.SymbolSegment).apply(
                        env.lookupVariable(SymbolCatalog.SymbolA1).crossAppend(
                        env.lookupVariable(SymbolCatalog.SymbolNewArg).crossCons(
                        env.lookupVariable(SymbolCatalog.SymbolA2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
                    .crossCons(
                    env.lookupVariable(SymbolCatalog.SymbolAttributes).crossAppend(
                    env.lookupVariable(SymbolCatalog.SymbolImp).crossCons(
                    env.lookupVariable(SymbolCatalog.SymbolBodyQ).crossAppend(
                    env.lookupVariable(SymbolCatalog.SymbolHandles).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals)
                .crossCons(env.lookupVariable(SymbolCatalog.SymbolDeclareArgsOpt).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable blankLineKeyword = env.lookupVariable(SymbolCatalog.SymbolBlankLineKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound blankLineArgs;
            // The one-item argument list for SymbolBlankLineKeyword is built on first use and
            // cached in AtomLiterals.CompoundSlot12. BuildSegmentTemplate reads and fills the same
            // slot, so both templates reuse one list.
            if (AtomLiterals.CompoundSlot12 != null) blankLineArgs = AtomLiterals.CompoundSlot12; else
            {
                blankLineArgs =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomLiterals.OneAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                AtomLiterals.CompoundSlot12 = blankLineArgs;
            }

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable blankLine = blankLineKeyword.apply(blankLineArgs, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable subDeclKeyword = env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable mods = env.lookupVariable(SymbolCatalog.SymbolMods);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable type = env.lookupVariable(SymbolCatalog.SymbolType);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable name = env.lookupVariable(SymbolCatalog.SymbolName);
            // The second declaration keeps only A1, so its arguments stop before the optional
            // item; for A1 (p q) its argument list is (p q).
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsSegment = env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolA1).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable comVisibleAttributes;
            // Under the same check that guarded SetOptionalArgInfo, the second declaration gets an
            // attribute list. It holds one SymbolAttributeKeyword entry, a SymbolFuncallKeyword
            // call of the ComVisibleAtom identifier with FALSE as its argument. Otherwise it gets
            // an empty segment, which adds nothing when spliced in.
            if ((object) env.lookupVariable(SymbolCatalog.SymbolIsConvertingCurrentClassWithComVisibleFeatureQ).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).getHead() !=
                    (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable attributeListKeyword = env.lookupVariable(SymbolCatalog.SymbolAttributeListKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable attributeKeyword = env.lookupVariable(SymbolCatalog.SymbolAttributeKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable funcallKeyword = env.lookupVariable(SymbolCatalog.SymbolFuncallKeyword);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idKeyword = env.lookupVariable(SymbolCatalog.SymbolIdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound comVisibleArgs;
                // The identifier's one-item argument list is cached in AtomLiterals.CompoundSlot11
                // on first use, like the blank-line list above.
                if (AtomLiterals.CompoundSlot11 != null) comVisibleArgs = AtomLiterals.CompoundSlot11; else
                {
                    comVisibleArgs =
                            new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomLiterals.ComVisibleAtom, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    AtomLiterals.CompoundSlot11 = comVisibleArgs;
                }

                comVisibleAttributes = attributeListKeyword.apply(
                    attributeKeyword.apply(
                        funcallKeyword.apply(
                            idKeyword.apply(comVisibleArgs, null, globals).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                        .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                    .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            }
            else comVisibleAttributes = env.lookupVariable(SymbolCatalog.SymbolSegment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable attributes = env.lookupVariable(SymbolCatalog.SymbolAttributes);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable imp = env.lookupVariable(SymbolCatalog.SymbolImp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasBody;
            // hasBody is FALSE exactly when SymbolEmptySegmentQ reports the SymbolBodyQ segment
            // empty, and TRUE otherwise.
            if ((object) env.lookupVariable(SymbolCatalog.SymbolEmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.SymbolBodyQ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() !=
                    (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                hasBody = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else hasBody = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // Result: a SymbolSeqKeyword form of the converted declaration, a blank line and the
            // shortened declaration. Its body comes from BuildFullTemplate when hasBody, reduced
            // through label 18, is not FALSE; that happens when the body or DeclareArgsOpt is
            // non-empty. Otherwise the body is nil, and the ternary never calls BuildFullTemplate,
            // so its variables are not defined. SymbolHandles is spliced after the body in both
            // cases.
            return
                seqKeyword.apply(convertedDecl.crossCons(blankLine.crossCons(subDeclKeyword.apply(mods.crossCons(type.crossCons(name.crossCons(argsSegment.crossCons(comVisibleAttributes.crossAppend(attributes.crossAppend(imp.crossCons(
                    ((object) hasBody.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 18, new object[] { env, globals })).getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                     ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                     : BuildFullTemplate(env, globals))
                    .crossAppend(env.lookupVariable(SymbolCatalog.SymbolHandles).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))))))), null, globals)
                .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Label 18 target. Computes hasBody or a non-empty SymbolDeclareArgsOpt. A symbolic value
        /// cannot be decided here and throws. Any value other than FALSE is returned as it is.
        /// FALSE defers to the DeclareArgsOpt test, whose TRUE or FALSE passes through label 17. So
        /// hasBody FALSE with DeclareArgsOpt (x) gives TRUE, and both empty gives FALSE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionStream(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool isConstant = !arg.symbolicP();
            if (!isConstant)
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            // FALSE is recognised by reference to Globals.FALSE; any other constant counts as
            // true.
            bool isTrue = ((object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!isTrue)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasDeclareArgs;
                if ((object) env.lookupVariable(SymbolCatalog.SymbolEmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.SymbolDeclareArgsOpt).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() !=
                        (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
                {
                    hasDeclareArgs = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
                }
                else hasDeclareArgs = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
                return
                    hasDeclareArgs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 17, new object[] { env, globals }));
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Label 17 target and final step of that or. After the same symbolic check it returns
        /// FALSE for FALSE and the value itself otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceConditionValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool isConstant = !arg.symbolicP();
            if (!isConstant)
            {
                throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
            }

            bool isTrue = ((object) arg != (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE);
            if (!isTrue)
            {
                return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else
            {
                return arg;
            }
        }

        /// <summary>
        /// Body for the shortened declaration, built only when DefineMatchRules decides one is
        /// needed. It defines SymbolSegmentHolder from SymbolSegmentHolderAppend. SymbolNewParams
        /// comes from SymbolExpandArguments given that holder, A1, a segment of the original
        /// optional form plus A2, and SymbolObtainNameFromDecl of Name and Imp. SymbolInvoke
        /// becomes a SymbolCallKeyword call of the Name identifier with the NewParams items. Each
        /// definition reads the one before it, so the order must stay.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildFullTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        env.defineVariable(SymbolCatalog.SymbolSegmentHolder, env.lookupVariable(SymbolCatalog.SymbolSegmentHolderAppend).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))
            .forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        env.defineVariable(SymbolCatalog.SymbolNewParams, env.lookupVariable(SymbolCatalog.SymbolExpandArguments).apply(
                            env.lookupVariable(SymbolCatalog.SymbolSegmentHolder).crossCons(
                            env.lookupVariable(SymbolCatalog.SymbolA1).crossCons(
                            env.lookupVariable(SymbolCatalog.SymbolSegment).apply(
                                env.lookupVariable(SymbolCatalog.SymbolVbArgOptionalKeyword).apply(
                                    env.lookupVariable(SymbolCatalog.SymbolByRefQ).crossCons(
                                    env.lookupVariable(SymbolCatalog.SymbolArgType).crossCons(
                                    env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons(
                                    env.lookupVariable(SymbolCatalog.SymbolDefaultValueQ).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)
                                .crossCons(env.lookupVariable(SymbolCatalog.SymbolA2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                            .crossCons(
                            env.lookupVariable(SymbolCatalog.SymbolObtainNameFromDecl).apply(
                                env.lookupVariable(SymbolCatalog.SymbolName).crossCons(
                                env.lookupVariable(SymbolCatalog.SymbolImp).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        env.defineVariable(SymbolCatalog.SymbolInvoke, env.lookupVariable(SymbolCatalog.SymbolCallKeyword).apply(
                            env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                            .crossCons(env.lookupVariable(SymbolCatalog.SymbolNewParams).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // SymbolInvoke is replaced by what the interfaces manager's
            // SymbolCheckForReturnInExplicitInterfaceDecl returns for Name, the current Invoke and
            // NewParams. setVariable is used here because Invoke is already defined above.
            env.setVariable(SymbolCatalog.SymbolInvoke, Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.SymbolCheckForReturnInExplicitInterfaceDecl, env.lookupVariable(SymbolCatalog.SymbolInterfacesManager)).apply(
                env.lookupVariable(SymbolCatalog.SymbolName).crossCons(
                env.lookupVariable(SymbolCatalog.SymbolInvoke).crossCons(
                env.lookupVariable(SymbolCatalog.SymbolNewParams).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnsValue;
            // returnsValue is FALSE when SymbolEqualQ finds SymbolType equal to the
            // SymbolVoidKeyword form, and TRUE otherwise; when it is TRUE the next statement wraps
            // Invoke in a SymbolReturnKeyword form.
            if ((object) env.lookupVariable(SymbolCatalog.SymbolEqualQ).apply(env.lookupVariable(SymbolCatalog.SymbolType).crossCons(env.lookupVariable(SymbolCatalog.SymbolVoidKeyword)
                                .apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() !=
                        (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                returnsValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else returnsValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            ((object) returnsValue.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
             ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.SymbolInvoke, env.lookupVariable(SymbolCatalog.SymbolReturnKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolInvoke).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // The body is a SymbolSeqKeyword form made of the items that SymbolGetElements returns
            // from the holder, followed by Invoke as the last statement.
            return env.lookupVariable(SymbolCatalog.SymbolSeqKeyword).apply(Zenletia.Kablok.Runtime.matcher.MUtils
                        .the_sexecuting(SymbolCatalog.SymbolGetElements, env.lookupVariable(SymbolCatalog.SymbolSegmentHolder)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossAppend(env.lookupVariable(SymbolCatalog.SymbolInvoke).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Entry matcher for closureid 2. The first argument must be a SymbolVbSubDeclKeyword form,
        /// matched by MatchSingleExpression, and label 15 then requires exactly one more argument,
        /// which is bound to SymbolDeclareArgs. For (decl d) this matches; (decl) and (decl d e) do
        /// not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTopLevelList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = MatchSingleExpression(exp.car, emptyFrame, env, globals);
                // Each frame from the first argument resumes through label 15 with the remaining
                // arguments in state[0].
                return itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 15, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 15 target. The guard holds only for a one-element list: it rejects nil and any
        /// list whose cdr is not nil. That single item becomes SymbolDeclareArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDeclareArgs, exp.car));
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Matches the declaration, then binds SymbolTheSub to the whole item through label 14.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable functorMatches = null;
            functorMatches = MatchSingleFunctor(exp, cframe, env, globals);
            return functorMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 14, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 14 target. Records the whole declaration under SymbolTheSub.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAtomValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe =
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolTheSub, exp));
            return cframe;
        }

        /// <summary>
        /// Requires a SymbolVbSubDeclKeyword head and passes its operand list to
        /// MatchSingleOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbSubDeclKeyword)) != null)
            {
                return MatchSingleOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolMods to the first operand and SymbolResDecl to the span of all the rest; no
        /// operands means no match. For (m t n a), Mods=m and ResDecl spans (t n a).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolMods, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSingleRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolResDecl to the span from exp to nil, possibly empty; it has no failing
        /// branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolResDecl, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Template for closureid 2: a SymbolDeclareKeyword form wrapping a SymbolVbSubDeclKeyword
        /// form. The inner form's first operand is a segment of the Mods items followed by the
        /// SymbolNativeModifierKeyword form, and the ResDecl items come after it. DeclareArgs is
        /// spliced after the inner form with crossAppend. Because Mods is spliced, Mods (m1 m2)
        /// gives the segment (m1 m2 native-form).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSingleTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolDeclareKeyword).apply(
                env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword).apply(
                    env.lookupVariable(SymbolCatalog.SymbolSegment).apply(
                        env.lookupVariable(SymbolCatalog.SymbolMods).crossAppend(
                        env.lookupVariable(SymbolCatalog.SymbolNativeModifierKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
                        .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                    .crossCons(env.lookupVariable(SymbolCatalog.SymbolResDecl).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(env.lookupVariable(SymbolCatalog.SymbolDeclareArgs).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Entry matcher for closureid 1. The guard accepts only a one-element argument list, and
        /// that element must be a SymbolDeclareKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchSingleWrapped(exp.car, emptyFrame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a SymbolDeclareKeyword head and passes its operands to MatchWrappedItems.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleWrapped(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolDeclareKeyword)) != null)
            {
                return MatchWrappedItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Inside the Declare form, the first operand must be a SymbolVbSubDeclKeyword form, with
        /// SymbolTheSub bound to it through label 11. Label 12 then binds SymbolDeclareArgs to all
        /// later operands. An empty Declare form is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = MatchWrappedExpression(exp.car, cframe, env, globals);
                return itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 12, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 12 target. Starts the SymbolDeclareArgs span right after the wrapped declaration.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartWrappedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindWrappedSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolDeclareArgs to the span from exp to nil; unlike closureid 2, any number of
        /// trailing operands, including none, is accepted.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWrappedSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDeclareArgs, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Matches the wrapped declaration, then records it under SymbolTheSub through label 11.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable functorMatches = null;
            functorMatches = MatchWrappedFunctor(exp, cframe, env, globals);
            return functorMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 11, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 11 target. Binds SymbolTheSub to the wrapped declaration item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWrappedAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe =
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolTheSub, exp));
            return cframe;
        }

        /// <summary>
        /// Requires a SymbolVbSubDeclKeyword head and hands its operands to MatchWrappedOperand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbSubDeclKeyword)) != null)
            {
                return MatchWrappedOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolMods to the first operand and SymbolResDecl to the span of the rest, as
        /// MatchSingleOperand does for closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchWrappedOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolMods, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindWrappedTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolResDecl to the span from exp to nil; it has no failing branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWrappedTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolResDecl, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Template for closureid 1. Where closureid 2 adds the SymbolNativeModifierKeyword form
        /// and a Declare wrapper, this template takes the form out of Mods with SymbolSegmentMinus
        /// and emits no wrapper. The rebuilt declaration goes through SymbolConvertSubOptionalArgs2
        /// together with DeclareArgs. DeclareArgs is added with crossCons, as one element, where
        /// BuildSingleTemplate splices it with crossAppend.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildWrappedTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(SymbolCatalog.SymbolConvertSubOptionalArgs2).apply(
                env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword).apply(
                    env.lookupVariable(SymbolCatalog.SymbolSegmentMinus).apply(
                        env.lookupVariable(SymbolCatalog.SymbolMods).crossCons(
                        env.lookupVariable(SymbolCatalog.SymbolSegment).apply(
                            env.lookupVariable(SymbolCatalog.SymbolNativeModifierKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                        .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                    .crossCons(env.lookupVariable(SymbolCatalog.SymbolResDecl).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                .crossCons(env.lookupVariable(SymbolCatalog.SymbolDeclareArgs).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Entry matcher for closureid 0. The guard accepts only a one-element argument list, and
        /// that element must be a SymbolVbPropertyKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
            {
                return MatchOperandFunctor(exp.car, emptyFrame, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a SymbolVbPropertyKeyword head and passes the property operands to
        /// MatchOperandTriple.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbPropertyKeyword)) != null)
            {
                return MatchOperandTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolMods, SymbolHeader and SymbolImps to the first three property operands. It
        /// then requires a fourth operand that MatchOperandExpression accepts as a declaration, and
        /// through label 9 binds SymbolP1 to all operands after it. For (m h i d p q): Mods=m,
        /// Header=h, Imps=i, d is the declaration and P1 spans (p q).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolMods, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolHeader, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolImps, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = MatchOperandExpression(exp.car, cframe, env, globals);
                // Each frame from the declaration match resumes through label 9, which receives
                // the operands after the declaration.
                return itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 9, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 9 target. Starts the SymbolP1 span after the declaration operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindOperandSegment(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolP1 to the span from exp to nil, possibly empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolP1, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Matches the declaration inside the property, then binds SymbolTheSub to it through label
        /// 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable wrapperMatches = null;
            wrapperMatches = MatchOperandWrapper(exp, cframe, env, globals);
            return wrapperMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 8, new object[] { exp, env, globals }));
        }

        /// <summary>
        /// Label 8 target. Records the property's declaration under SymbolTheSub.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            cframe =
                        (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolTheSub, exp));
            return cframe;
        }

        /// <summary>
        /// Requires a SymbolVbSubDeclKeyword head and passes the declaration operands to
        /// MatchOperandItems.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandWrapper(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbSubDeclKeyword)) != null)
            {
                return MatchOperandItems(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Works like MatchTriple, but the declaration's first two operands bind SymbolGetMods and
        /// SymbolGetType, kept apart from the property's own SymbolMods. SymbolName and the segment
        /// operand follow. The rest continues through label 7 into the attribute, imp, body and
        /// handles steps.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandItems(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolGetMods, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolGetType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                // The fourth declaration operand must be a SegmentAtom holding an optional
                // argument form; see MatchSegmentOperand.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable segmentMatches = MatchSegmentOperand(exp.car, cframe, env, globals);
                return segmentMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this,
                                       7, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 7 target. Begins the greedy SymbolAttributes scan with an empty segment.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartOperandLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchOperandLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same greedy SymbolAttributes scan as MatchSegmentLoop. It restarts through label 6 when
        /// an element yields several frames and ends in MatchLoopHead; a shorter attribute run is
        /// never tried.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolAttributes, segment));

            // itemFrame passes element bindings such as SymbolX from one attribute-list form to
            // the next, while cframe keeps only the segment binding.
            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((itemMatches = MatchLoopElement(exp.car, itemFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (itemMatches.isSingletonStream())
                    {
                        itemFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) itemMatches.getHead();
                    }
                    else
                    {
                        return
                            itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                            this, 6, new object[] { exp, iseg, env, globals }));
                    }

                }
                else
                {
                    // The first item that is not an attribute-list form ends the span and becomes
                    // the SymbolImp candidate.
                    return MatchLoopHead(exp, cframe, env, globals);
                }

                segment.setEnd(exp);
            }

            // With every item consumed as attributes, MatchLoopHead sees nil and returns the empty
            // stream.
            return MatchLoopHead(exp, cframe, env, globals);
        }

        /// <summary>
        /// Element pattern of the scan: one SymbolAttributeListKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchLoopOperand(exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolImp to the next item, then splits the remainder into body and handles; an
        /// empty remainder is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolImp, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchLoopBody(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same shortest-first SymbolBodyQ search as MatchRepeatedSegment, with label 5 as the
        /// retry. For (s1 h) the empty body fails on s1, body (s1) succeeds with handles (h), and
        /// the retry yields body (s1 h) with empty handles.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Frame before the SymbolBodyQ binding, handed to label 5 retries so each retry binds
            // a longer body from scratch.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolBodyQ, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((tailMatches = StartLoopTail(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    // The frames found at this split are merged with a GenericPromise that retries
                    // with the body one item longer.
                    return
                        tailMatches.interleave(
                                        new Zenletia.Kablok.Runtime.utils.GenericPromise(
                                            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 5, new object[] { exp, iseg, startFrame, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                }

                segment.setEnd(exp);
            }

            // At nil the body holds every item, and an empty handles run is accepted.
            return StartLoopTail(exp, cframe, env, globals);
        }

        /// <summary>
        /// Starts the handles scan with an empty SymbolHandles span.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartLoopTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchLoopTail(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Greedy SymbolHandles scan as in MatchRepeatLoop, restarted through label 4 on several
        /// frames. CheckLoopTailEnd then requires the list to be exhausted, so the handles must
        /// form a suffix of the items.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame itemFrame = cframe;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolHandles, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((itemMatches = MatchLoopTailElement(exp.car, itemFrame, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    exp = exp.cdr;
                    if (itemMatches.isSingletonStream())
                    {
                        itemFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) itemMatches.getHead();
                    }
                    else
                    {
                        return
                            itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                            this, 4, new object[] { exp, iseg, env, globals }));
                    }

                }
                else
                {
                    // An item that is not a handles form leaves input over, so this split fails
                    // and the caller lengthens the body.
                    return CheckLoopTailEnd(exp, cframe, env, globals);
                }

                segment.setEnd(exp);
            }

            return CheckLoopTailEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Element pattern of the handles scan: one SymbolHandlesKeyword form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopTailElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchLoopFunctor(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only at the end of the list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLoopTailEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a SymbolHandlesKeyword head and passes its operands to DispatchLoopBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolHandlesKeyword)) != null)
            {
                return DispatchLoopBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// As in DispatchSegmentBinding, the first handles form binds SymbolH and later forms in
        /// the same run must repeat its operands exactly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchLoopBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (cframe.getValue(SymbolCatalog.SymbolH) != null)
            {
                return MatchBoundLoop(exp, cframe, env, globals);
            }
            else
            {
                return MatchLoopSegment(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Binds SymbolH to the operands of a handles form. FinishLoopSegment accepts only nil, so
        /// the span ends up covering the whole operand list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolH, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((tailMatches = FinishLoopSegment(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return
                        tailMatches.interleave(
                                        new Zenletia.Kablok.Runtime.utils.GenericPromise(
                                            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 3, new object[] { exp, iseg, startFrame, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                }

                segment.setEnd(exp);
            }

            return FinishLoopSegment(exp, cframe, env, globals);
        }

        /// <summary>
        /// Walks the bound SymbolH span and the operands together with equalp. It fails on the
        /// first difference or when the operands run short, and CheckBoundLoopEnd rejects extra
        /// operands.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentItem = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(SymbolCatalog.SymbolH).firstValue();
            if (boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom boundSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) boundValue;
                segmentEnd = boundSegment.getEnd();
                segmentItem = boundSegment.getStart();
            }
            else
            {
                // A SymbolH binding that is not a SegmentAtom aborts matching with an exception
                // instead of yielding no match.
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            while (segmentItem != segmentEnd)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if (!exp.car.equalp(segmentItem.car))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                segmentItem = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segmentItem.cdr;
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
            }

            return CheckBoundLoopEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Succeeds only when the operands are fully consumed by the comparison.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckBoundLoopEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// End test for a SymbolH span; only nil passes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishLoopSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Requires a SymbolAttributeListKeyword head and passes its operands to
        /// DispatchLoopOptional.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLoopOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolAttributeListKeyword)) != null)
            {
                return DispatchLoopOptional(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The first attribute-list form in the run binds SymbolX, and later forms must match that
        /// binding item for item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchLoopOptional(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (cframe.getValue(SymbolCatalog.SymbolX) != null)
            {
                return MatchBoundOptionalLoop(exp, cframe, env, globals);
            }
            else
            {
                return MatchOptionalLoop(exp, exp, cframe, env, globals);
            }
        }

        /// <summary>
        /// Binds SymbolX to the operands of an attribute-list form. FinishOptionalLoop accepts only
        /// nil, so the span covers the whole operand list, and label 2 is the retry.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptionalLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((tailMatches = FinishOptionalLoop(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return
                        tailMatches.interleave(
                                        new Zenletia.Kablok.Runtime.utils.GenericPromise(
                                            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 2, new object[] { exp, iseg, startFrame, env, globals }));
                }
                else
                {
                    exp = exp.cdr;
                }

                segment.setEnd(exp);
            }

            return FinishOptionalLoop(exp, cframe, env, globals);
        }

        /// <summary>
        /// Compares the operands with the bound SymbolX span using equalp. A length difference in
        /// either direction fails, the short side at the nil check and the long side at
        /// CheckOptionalLoopEnd.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundOptionalLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentEnd = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound segmentItem = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp boundValue = cframe.getBinding(SymbolCatalog.SymbolX).firstValue();
            if (boundValue is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom boundSegment = (Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) boundValue;
                segmentEnd = boundSegment.getEnd();
                segmentItem = boundSegment.getStart();
            }
            else
            {
                throw new System.Exception("Matcher evaluation error #3055: Invalid binding of segment");
            }

            while (segmentItem != segmentEnd)
            {
                if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
                {
                    if (!exp.car.equalp(segmentItem.car))
                    {
                        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    }
                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }

                segmentItem = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) segmentItem.cdr;
                exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp.cdr;
            }

            return CheckOptionalLoopEnd(exp, cframe, env, globals);
        }

        /// <summary>
        /// Accepts only when no operand is left after the comparison.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckOptionalLoopEnd(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// End test for a SymbolX span; only nil passes.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishOptionalLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                return cframe;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// The operand must be a SegmentAtom; its segmentValue list is searched for the optional
        /// argument. Any other operand is no match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
            {
                return StartSegmentOperand(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom) exp).segmentValue(), cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Starts the SymbolA1 prefix search at the head of the segment's list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return MatchSegmentOperandLoop(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Same shortest-first split as MatchSegmentItems: SymbolA1 is the prefix, then one
        /// SymbolVbArgOptionalKeyword item, then SymbolA2, with label 1 as the retry. For (p o1
        /// o2), prefix () fails on p, and (p) matches with A2 (o2). The retry then gives A1 (p o1)
        /// with an empty A2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOperandLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame startFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tailMatches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe =
                (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolA1, segment));

            while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if ((tailMatches = MatchSegmentOperandItem(exp, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    return
                        tailMatches.interleave(
                                        new Zenletia.Kablok.Runtime.utils.GenericPromise(
                                            (Zenletia.Kablok.Runtime.utils.DelayedCallInterface) this, 1, new object[] { exp, iseg, startFrame, env, globals }));
                }
                else
                {
                    // The item at this split is not an optional form, so it joins the A1 prefix.
                    exp = exp.cdr;
                }

                segment.setEnd(exp);
            }

            // The whole list is in A1, so no optional item remains and this returns the empty
            // stream.
            return MatchSegmentOperandItem(exp, cframe, env, globals);
        }

        /// <summary>
        /// The item at the split must be an optional argument form; label 0 then binds the rest to
        /// SymbolA2. Unlike MatchNextItem, this path adds no SymbolOriginalArg binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentOperandItem(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable itemMatches = MatchSegmentFunctor(exp.car, cframe, env, globals);
                return itemMatches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                       this, 0, new object[] { exp.cdr, env, globals }));
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Label 0 target. Starts the SymbolA2 span after the optional item.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartSegmentOperandBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return BindSegmentOperand(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolA2 to the span from exp to nil, possibly empty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolA2, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Requires a SymbolVbArgOptionalKeyword head and passes its operands to
        /// MatchSegmentTriple.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.SymbolVbArgOptionalKeyword)) != null)
            {
                return MatchSegmentTriple(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr, cframe, env, globals);
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Binds SymbolByRefQ, SymbolArgType and SymbolArgName to the first three operands and
        /// SymbolDefaultValueQ to the rest. Fewer than three operands is no match; (r t n) gives an
        /// empty default-value span.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentTriple(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            bool atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolByRefQ, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgType, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            atEnd = (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!atEnd)
            {
                cframe =
                            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                            cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolArgName, exp.car));
                exp = exp.cdr;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindSegmentRest(exp, exp, cframe, env, globals);
        }

        /// <summary>
        /// Binds SymbolDefaultValueQ to the span from exp to nil; it has no failing branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return
            (Zenletia.Kablok.Runtime.evaluator.environments.Frame)
                        cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolDefaultValueQ, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,
                                          (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Template for closureid 0. It first defines SymbolGetName from SymbolMakePropName applied
        /// to GetAtom and Name; BuildNestedTemplate reads GetName, so this must come first. The
        /// first output item rebuilds the property with its declaration's arguments rewritten as
        /// A1, a SymbolVbArgKeyword form from ByRefQ, ArgType and ArgName, and A2. That property
        /// passes, together with the P1 items, through SymbolConvertSubOptionalArgs2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                    Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        env.defineVariable(SymbolCatalog.SymbolGetName, env.lookupVariable(SymbolCatalog.SymbolMakePropName).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomLiterals.GetAtom).crossCons(env.lookupVariable(SymbolCatalog.SymbolName)
                                .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)))
            .forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable seqKeyword = env.lookupVariable(SymbolCatalog.SymbolSeqKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable convertedProperty = env.lookupVariable(SymbolCatalog.SymbolConvertSubOptionalArgs2).apply(
                env.lookupVariable(SymbolCatalog.SymbolVbPropertyKeyword).apply(
                    env.lookupVariable(SymbolCatalog.SymbolMods).crossCons(
                    env.lookupVariable(SymbolCatalog.SymbolHeader).crossCons(
                    env.lookupVariable(SymbolCatalog.SymbolImps).crossCons(
                    env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword).apply(
                        env.lookupVariable(SymbolCatalog.SymbolGetMods).crossCons(
                        env.lookupVariable(SymbolCatalog.SymbolGetType).crossCons(
                        env.lookupVariable(SymbolCatalog.SymbolName).crossCons(
                        env.lookupVariable(SymbolCatalog.SymbolSegment).apply(
                            env.lookupVariable(SymbolCatalog.SymbolA1).crossAppend(
                            env.lookupVariable(SymbolCatalog.SymbolVbArgKeyword).apply(
                                env.lookupVariable(SymbolCatalog.SymbolByRefQ).crossCons(
                                env.lookupVariable(SymbolCatalog.SymbolArgType).crossCons(
                                env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
                            .crossCons(env.lookupVariable(SymbolCatalog.SymbolA2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)
                        .crossCons(
                        env.lookupVariable(SymbolCatalog.SymbolAttributes).crossAppend(
                        env.lookupVariable(SymbolCatalog.SymbolImp).crossCons(
                        env.lookupVariable(SymbolCatalog.SymbolBodyQ).crossAppend(
                        env.lookupVariable(SymbolCatalog.SymbolHandles).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals)
                    .crossCons(env.lookupVariable(SymbolCatalog.SymbolP1).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))), null, globals)
                .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable blankLineKeyword = env.lookupVariable(SymbolCatalog.SymbolBlankLineKeyword);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound blankLineArgs;
            // Reuses the one-item blank-line argument list cached in AtomLiterals.CompoundSlot12,
            // building and storing it when the slot is still null.
            if (AtomLiterals.CompoundSlot12 != null) blankLineArgs = AtomLiterals.CompoundSlot12; else
            {
                blankLineArgs =
                        new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) AtomLiterals.OneAtom,
                                (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                AtomLiterals.CompoundSlot12 = blankLineArgs;
            }

            Zenletia.Kablok.Runtime.evaluator.streams.Flowable blankLine = blankLineKeyword.apply(blankLineArgs, null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable subDeclKeyword = env.lookupVariable(SymbolCatalog.SymbolVbSubDeclKeyword);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable getMods = env.lookupVariable(SymbolCatalog.SymbolGetMods);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable getType = env.lookupVariable(SymbolCatalog.SymbolGetType);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable getName = env.lookupVariable(SymbolCatalog.SymbolGetName);
            // The second declaration keeps only the A1 arguments, so the optional item and
            // everything after it are left out.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable argsSegment = env.lookupVariable(SymbolCatalog.SymbolSegment).apply(env.lookupVariable(SymbolCatalog.SymbolA1)
                        .crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable attributes = env.lookupVariable(SymbolCatalog.SymbolAttributes);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable imp = env.lookupVariable(SymbolCatalog.SymbolImp);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable hasBody;
            // hasBody is FALSE when SymbolEmptySegmentQ reports the SymbolBodyQ segment empty.
            if ((object) env.lookupVariable(SymbolCatalog.SymbolEmptySegmentQ).apply(env.lookupVariable(SymbolCatalog.SymbolBodyQ)
                                .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() !=
                        (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                hasBody = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else hasBody = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            // Output: SymbolSeqKeyword of the converted property, a blank line, and a declaration
            // named GetName with GetMods, GetType and the A1 arguments. Unlike DefineMatchRules,
            // the body test uses hasBody alone, with no DeclareArgsOpt reduction, and no
            // ComVisible attribute list is added. BuildNestedTemplate runs only when hasBody is
            // not FALSE.
            return
                seqKeyword.apply(convertedProperty.crossCons(blankLine.crossCons(subDeclKeyword.apply(getMods.crossCons(getType.crossCons(getName.crossCons(argsSegment.crossCons(attributes.crossAppend(imp.crossCons(
                    ((object) hasBody.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
                     ? Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
                     : BuildNestedTemplate(env, globals))
                    .crossAppend(env.lookupVariable(SymbolCatalog.SymbolHandles).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), null, globals)
                .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
        }

        /// <summary>
        /// Same construction as BuildFullTemplate, except that ObtainNameFromDecl receives
        /// SymbolImps instead of SymbolImp and the call target is SymbolGetName instead of Name.
        /// The void test reads SymbolGetType. The holder, NewParams and Invoke must still be
        /// defined in this order.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNestedTemplate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        env.defineVariable(SymbolCatalog.SymbolSegmentHolder, env.lookupVariable(SymbolCatalog.SymbolSegmentHolderAppend).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)))
            .forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        env.defineVariable(SymbolCatalog.SymbolNewParams, env.lookupVariable(SymbolCatalog.SymbolExpandArguments).apply(
                            env.lookupVariable(SymbolCatalog.SymbolSegmentHolder).crossCons(
                            env.lookupVariable(SymbolCatalog.SymbolA1).crossCons(
                            env.lookupVariable(SymbolCatalog.SymbolSegment).apply(
                                env.lookupVariable(SymbolCatalog.SymbolVbArgOptionalKeyword).apply(
                                    env.lookupVariable(SymbolCatalog.SymbolByRefQ).crossCons(
                                    env.lookupVariable(SymbolCatalog.SymbolArgType).crossCons(
                                    env.lookupVariable(SymbolCatalog.SymbolArgName).crossCons(
                                    env.lookupVariable(SymbolCatalog.SymbolDefaultValueQ).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals)
                                .crossCons(env.lookupVariable(SymbolCatalog.SymbolA2).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                            .crossCons(
                            env.lookupVariable(SymbolCatalog.SymbolObtainNameFromDecl).apply(
                                env.lookupVariable(SymbolCatalog.SymbolName).crossCons(
                                env.lookupVariable(SymbolCatalog.SymbolImps).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals)
                            .crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), null, globals))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
                        env.defineVariable(SymbolCatalog.SymbolInvoke, env.lookupVariable(SymbolCatalog.SymbolCallKeyword).apply(
                            env.lookupVariable(SymbolCatalog.SymbolIdKeyword).apply(env.lookupVariable(SymbolCatalog.SymbolGetName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)
                            .crossCons(env.lookupVariable(SymbolCatalog.SymbolNewParams).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals))).forceAllSolutions();
            // Invoke is passed through the interfaces manager's
            // SymbolCheckForReturnInExplicitInterfaceDecl with GetName, the current Invoke and
            // NewParams, and replaced by the result.
            env.setVariable(SymbolCatalog.SymbolInvoke, Zenletia.Kablok.Runtime.matcher.MUtils
                        .the_sexecuting(SymbolCatalog.SymbolCheckForReturnInExplicitInterfaceDecl, env.lookupVariable(SymbolCatalog.SymbolInterfacesManager)).apply(
                            env.lookupVariable(SymbolCatalog.SymbolGetName).crossCons(
                            env.lookupVariable(SymbolCatalog.SymbolInvoke).crossCons(
                            env.lookupVariable(SymbolCatalog.SymbolNewParams).crossCons((
                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals)).forceAllSolutions();
            // returnsValue is FALSE when GetType equals the SymbolVoidKeyword form; the following
            // statement wraps Invoke in SymbolReturnKeyword only when it is TRUE.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable returnsValue;
            if ((object) env.lookupVariable(SymbolCatalog.SymbolEqualQ)
                                .apply(env.lookupVariable(SymbolCatalog.SymbolGetType).crossCons(env.lookupVariable(SymbolCatalog.SymbolVoidKeyword).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).getHead() !=
                        (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
                returnsValue = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
            }
            else returnsValue = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            ((object) returnsValue.getHead() == (object) Zenletia.Kablok.Runtime.evaluator.Globals.FALSE
             ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolCatalog.SymbolInvoke, env.lookupVariable(SymbolCatalog.SymbolReturnKeyword)
                        .apply(env.lookupVariable(SymbolCatalog.SymbolInvoke).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals))).forceAllSolutions();
            // The body is the holder's elements followed by Invoke, in one SymbolSeqKeyword form.
            return env.lookupVariable(SymbolCatalog.SymbolSeqKeyword).apply(Zenletia.Kablok.Runtime.matcher.MUtils
                        .the_sexecuting(SymbolCatalog.SymbolGetElements, env.lookupVariable(SymbolCatalog.SymbolSegmentHolder)).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossAppend(env.lookupVariable(SymbolCatalog.SymbolInvoke).crossCons((
                                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Resumes deferred steps by label. The labels fall into five shapes: element
        /// continuations, loop restarts, segment retries, per-frame templates and condition steps,
        /// described at their cases below. result stays null for a label that no case handles.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
            case 30:
                // Template labels 30, 16, 13 and 10 receive a match from apply's flatmap. They
                // extend the closure environment with its head frame through adjoin and build the
                // output for that one match. The adjoined environment passes through the static
                // InternalFunction.addjoinresult field, which is written and read on consecutive
                // lines.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
                result = DefineMatchRules(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            case 29:
                // Element continuations (29, 28, 27, 20, 19, 15, 14, 12, 11, 9, 8, 7, 0) take a
                // list or item from state[0], env from state[1], globals from state[2], and the
                // frame produced so far as arg.
                result = ContinueSequence((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 28:
                result = BindSingleton((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 27:
                result = StartSegmentMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 26:
                // Loop restarts (26, 24, 6, 4) resume a greedy scan from the saved position
                // state[0] and segment start state[1], using arg as the frame for that branch.
                result = MatchSegmentLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 25:
                // Segment retries (25, 23, 22, 21, 5, 3, 2, 1) ignore arg. They step one cell past
                // the saved split, so the segment grows by one item, and restart from the saved
                // startFrame in state[2]. For a split saved at (s2 h), the retry scans from (h).
                result = MatchRepeatedSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
            case 24:
                result = MatchRepeatLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 23:
                result = MatchBoundSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
            case 22:
                result = MatchOptionalSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
            case 21:
                result = MatchSegmentItems((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
            case 20:
                result = StartNextItemMatch((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 19:
                result = BindLiteral((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 18:
                // Labels 18 and 17 receive a condition value as arg, not a frame, with env and
                // globals in state[0] and state[1].
                result = ReduceConditionStream(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0],
                                  (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                break;
            case 17:
                result = ReduceConditionValue(arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[0], (Zenletia.Kablok.Runtime.evaluator.Globals) state[1]);
                break;
            case 16:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
                result = BuildSingleTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            case 15:
                result = MatchSingleItem((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 14:
                result = BindAtomValue((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 13:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
                result = BuildWrappedTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            case 12:
                result = StartWrappedSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 11:
                result = BindWrappedAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 10:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg.getHead());
                result = BuildSegmentTemplate(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals) state[0]);
                break;
            case 9:
                result = StartOperandSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 8:
                result = BindOperandAtom((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 7:
                result = StartOperandLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 6:
                result = MatchOperandLoop((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 5:
                result = MatchLoopBody((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
            case 4:
                result = MatchLoopTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 3:
                result = MatchLoopSegment((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
            case 2:
                result = MatchOptionalLoop((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
            case 1:
                result = MatchSegmentOperandLoop((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0]).cdr), (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[2], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[3], (Zenletia.Kablok.Runtime.evaluator.Globals) state[4]);
                break;
            case 0:
                result = StartSegmentOperandBind((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            default: break;
            }

            return result;
        }

        /// <summary>
        /// Selects the rule that apply runs, 3, 2, 1 or 0; getcopy carries it over to the copy.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env goes to the base and cid to closureid; the globals parameter is not stored.
        /// </summary>
        public PatternClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Runs the rule for closureid against args. On a match, any exp other than
        /// SymbolCallXOperator, compared by reference, builds one result from the first frame.
        /// SymbolCallXOperator instead maps every frame through a template label, giving one result
        /// per match. With no match, SymbolCallXOperator yields the empty stream, a SymbolAtom exp
        /// is returned unchanged, and anything else throws OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            switch (closureid)
            {
            case 3:
                // Rule 3 pairs MatchSequence with DefineMatchRules.
                matches = MatchSequence(args, env, globals);
                if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if ((object) exp != (object) SymbolCatalog.SymbolCallXOperator)
                    {
                        // Only getHead of the matches is used here, so further matches are not
                        // turned into results.
                        result = DefineMatchRules(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) matches.getHead()), globals);
                    }
                    else
                    {
                        // Label 30 adjoins each frame and runs DefineMatchRules for it, giving a
                        // stream of outputs.
                        result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                                 this, 30, new object[] { globals }));
                    }

                }

                break;
            case 2:
                // Rule 2 pairs MatchTopLevelList with BuildSingleTemplate; label 16 is its
                // per-frame form.
                matches = MatchTopLevelList(args, env, globals);
                if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if ((object) exp != (object) SymbolCatalog.SymbolCallXOperator)
                    {
                        result = BuildSingleTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) matches.getHead()), globals);
                    }
                    else
                    {
                        result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                                 this, 16, new object[] { globals }));
                    }

                }

                break;
            case 1:
                // Rule 1 pairs MatchSingleElement with BuildWrappedTemplate; label 13 is its
                // per-frame form.
                matches = MatchSingleElement(args, env, globals);
                if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if ((object) exp != (object) SymbolCatalog.SymbolCallXOperator)
                    {
                        result = BuildWrappedTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) matches.getHead()), globals);
                    }
                    else
                    {
                        result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                                 this, 13, new object[] { globals }));
                    }

                }

                break;
            case 0:
                // Rule 0 pairs MatchFirstOperand with BuildSegmentTemplate; label 10 is its
                // per-frame form.
                matches = MatchFirstOperand(args, env, globals);
                if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                {
                    if ((object) exp != (object) SymbolCatalog.SymbolCallXOperator)
                    {
                        result = BuildSegmentTemplate(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object) matches.getHead()), globals);
                    }
                    else
                    {
                        result = matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)
                                                 this, 10, new object[] { globals }));
                    }

                }

                break;
            // Any other closureid leaves matches null rather than theEmptyStream, so the check
            // below is skipped and null is returned.
            default: break;
            }

            // The no-match fallback depends on how the closure was invoked, as checked below.
            if (matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((object) exp == (object) SymbolCatalog.SymbolCallXOperator)
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // A symbol given as exp is handed back as the result when nothing matched.
                    if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                    {
                        result = exp;
                    }
                    else
                    {
                        // Any other unmatched exp is reported as lying outside the language this
                        // rule accepts.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }

                }

            }

            return result;
        }

        /// <summary>
        /// Makes a copy with the same closureid bound to the given environment; globals is passed
        /// as null, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PatternClosure(closureid, env, null);
        }
    }
}
