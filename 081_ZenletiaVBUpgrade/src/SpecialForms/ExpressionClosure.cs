/*
 * Implements four one-argument rewrite functions in one closure, and apply chooses between them by
 * closureid. Each binds its argument as Expression and then matches it in one of two ways. The
 * first is directly as an AmpParamList form with one operand. The second, tried lazily through an
 * interleaved promise, is an AmpCall form whose argument list has such an AmpParamList form after
 * one skipped element. The operand is bound under a fixed name, and the body builds a new call
 * form from the first matching frame. Deferred matching steps come back through call by integer
 * label.
 */
namespace Zenletia.VBUpgrade.SpecialForms {
    [System.Serializable]
    public class ExpressionClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Builds the parameter frame for closureid 3. It succeeds only when the argument list
        /// holds exactly one element, and binds Expression to that element in a fresh frame started
        /// from PairFrame.nil. For (e) the result is the frame {Expression: e}. For an empty list
        /// or (a b) it returns the empty stream, which apply treats as an arity mismatch and
        /// handles in its fallback. The element is cast to Flowable, so a car of another type
        /// throws InvalidCastException.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSingleFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starting from the empty frame means the only binding comes from this call; the
            // closure's captured environment is added later by apply through adjoin.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Entry that apply uses for closureid 3. env must already contain the Expression binding
        /// made by MakeSingleFrame, because the body finds its input by looking that name up.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirst(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateFirstBody(env, globals);
        }


        /// <summary>
        /// Rewrites the bound Expression for closureid 3. When InterleaveFirstStep finds a match,
        /// ErrNum is bound and the result is a FuncallKeyword form. Its callee is the IdKeyword
        /// form of the cached ErrorToString list, and its only argument is ForceType applied to the
        /// AmpInteger form and ErrNum's value. When neither shape matches, the catch-all
        /// ForwardFrameFromExpr path builds the same FuncallKeyword form with the callee alone.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // lookupVariable returns a stream and getHead takes its first element, which is the
            // single argument MakeSingleFrame bound.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // The (object) casts force a reference comparison with the shared empty-stream object,
            // bypassing any operator overload on Flowable. An empty result means that neither the
            // AmpParamList shape nor the AmpCall shape matched.
            if ((object)(res = InterleaveFirstStep(expr, cframe, env, globals)) !=
                    (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the head frame of the match stream is used, and any further matches are
                // ignored. Adjoining it makes ErrNum visible to the lookups on the next line.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
                // CachedLists.CompoundSlot57 is built on first use and stored, so later calls
                // reuse the same one-element list holding ErrorToString. EvaluateSecondBody shares
                // this slot. From the inside out: AmpInteger is applied to no arguments; its
                // result and ErrNum's value are passed to ForceType; that result follows the
                // IdKeyword form in the list given to FuncallKeyword.
                return env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot57 ?? (CachedLists.CompoundSlot57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ErrorToString, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ErrNum).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            } else {
                // Fallback when neither shape matched. ForwardFrameFromExpr accepts any expression
                // and returns the frame passed in, here PairFrame.nil. The branch therefore
                // proceeds unless that frame compares equal to the empty stream.
                if ((object)(res = ForwardFrameFromExpr(expr,
                        Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,
                        env, globals)) !=
                    (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Adjoining the empty frame adds no bindings. ErrNum is not bound on this
                    // path, and the call built below takes no argument besides its callee.
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
                    // Same FuncallKeyword form as the matched case, with only the IdKeyword form
                    // of the ErrorToString list in its argument list, reusing CompoundSlot57.
                    return env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot57 ?? (CachedLists.CompoundSlot57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ErrorToString, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
                // Reached only if the fallback frame compares equal to the empty stream. The
                // caller then gets Compound.nil, not the empty stream, and apply passes it through
                // as the result.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }


        /// <summary>
        /// Catch-all matcher for the first body. It accepts any expression without inspecting it,
        /// adds no binding and returns the incoming frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardFrameFromExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {



            return cframe;
        }


        /// <summary>
        /// Produces the frame stream for both shapes of the first body. The AmpParamList shape is
        /// scanned at once. The AmpCall shape is wrapped in a GenericPromise with label 11, so it
        /// is computed only when the interleaved stream is forced past what the eager part
        /// supplied. The promise stores exp, the starting frame, env and globals in that order,
        /// which case 11 of call unpacks by index.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The starting frame is captured so the deferred AmpCall scan begins from the same
            // bindings the eager scan was given.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrameAccum = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFrame = null;
            tmpFrame = ScanFirstFunctor(exp, cframe, env, globals);

            return tmpFrame.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, tmpFrameAccum, env, globals }));
        }


        /// <summary>
        /// Target of promise label 11, which runs when the interleaved stream forces the deferred
        /// branch and starts the AmpCall scan.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstStepEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ScanFirstStep(exp, cframe, env, globals);
        }


        /// <summary>
        /// Accepts only an expression whose functor is AmpCall; wfeFunctorCheckExpression returns
        /// null otherwise, which gives the empty stream. On a match, the cdr of the compound it
        /// returned goes to ScanFirstRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFirstStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpCall)) !=
                null) {
                return ScanFirstRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Skips the first element of the list it receives and requires a second one. That second
        /// element must be an AmpParamList form with exactly one operand. For the list (f
        /// (AmpParamList n) y z), the frame binds ErrNum to n and the remainder (y z) is then
        /// checked by ScanFirstCompound under label 10. A nil list or a one-element list gives the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFirstRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // The first element is not examined at all, so any value is accepted in that
                // position.
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFrame = ScanFirstArgument(exp.car, cframe, env, globals);
                // flatmap runs the continuation once for every frame the argument scan produced
                // and passes each frame as arg. The stored state is the remaining list, env and
                // globals, matching the indices read by case 10.
                return tmpFrame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Target of label 10. It starts a segment scan of the remaining elements, passing the same
        /// list both as the cursor and as iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFirstCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ScanFirstSegment(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Walks the list one element at a time, feeding each element and the frame built so far to
        /// ForwardFrameStep. While each step yields a single frame, the loop continues in place. A
        /// step that yields several frames hands the rest of the walk to flatmap with label 9, once
        /// per frame. The scan succeeds only when every element is consumed; since ForwardFrameStep
        /// accepts any element, a list of any length, including nil, succeeds with the incoming
        /// frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFirstSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrameAccum = cframe;

            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((res = ForwardFrameStep(exp.car, tmpFrameAccum, env, globals)) !=
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The cursor advances before any continuation is built, so a resumed scan
                    // starts at the next element instead of repeating this one.
                    exp = exp.cdr;
                    // A single frame is unwrapped and carried forward directly, which avoids
                    // creating a continuation for the one-result case.
                    if (res.isSingletonStream()) {
                        tmpFrameAccum = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
                    } else {
                        // The state order exp, iseg, env, globals must match what case 9 of call
                        // reads. The frame itself arrives in arg.
                        return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    // Reached with exp still non-nil, so FinishScanSegment returns the empty
                    // stream and the whole AmpCall shape fails.
                    return FinishScanSegment(exp, cframe, env, globals);
                }
            }

            // The loop ended because exp became nil, so FinishScanSegment returns the frame and
            // the segment succeeds.
            return FinishScanSegment(exp, cframe, env, globals);
        }


        /// <summary>
        /// Per-element step of the segment scan. It accepts any element and returns the frame
        /// unchanged, so the contents of the remainder never make the scan fail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardFrameStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {



            return cframe;
        }


        /// <summary>
        /// Success test for a segment: it returns the given frame only when the list has been fully
        /// consumed, and otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishScanSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Checks that the second element of the AmpCall's list is an AmpParamList form and passes
        /// its operand list to AddFirstBinding. Any other shape gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList)) !=
                null) {
                return AddFirstBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Requires exactly one operand and binds ErrNum to it in a frame extended from cframe. For
        /// (AmpParamList n), ErrNum becomes n. (AmpParamList) or (AmpParamList a b) give the empty
        /// stream, so that AmpCall shape does not match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFirstBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ErrNum, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Eager branch of InterleaveFirstStep: it matches the whole expression directly as an
        /// AmpParamList form, with no AmpCall wrapper and no skipped element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList)) !=
                null) {
                return AddFirstBindingChecked(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Applies the same exactly-one-operand rule and ErrNum binding as AddFirstBinding, on
        /// behalf of the eager branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFirstBindingChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ErrNum, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Parameter frame for closureid 2. It uses the same exactly-one-argument rule and
        /// Expression binding as MakeSingleFrame, and its frame feeds EvaluateSecond. For zero or
        /// several arguments it returns the empty stream, and apply falls back on exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeFirstFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Entry for closureid 2. env must hold the Expression binding made by MakeFirstFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateSecondBody(env, globals);
        }


        /// <summary>
        /// Mirrors EvaluateFirstBody step for step, but uses its own matchers and continuation
        /// labels 8, 7 and 6. A match binds ErrNum and yields the ErrorToString call with ErrNum
        /// forced through the AmpInteger form. With no match, the catch-all yields the
        /// ErrorToString call with no argument. Both bodies share CompoundSlot57, so the callee
        /// list is the same object for closureids 3 and 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            // Reference comparison against the shared empty stream, as in EvaluateFirstBody; the
            // result is empty only when neither shape matched.
            if ((object)(res = InterleaveSecondStep(expr, cframe, env, globals)) !=
                    (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the first matching frame is adjoined; it supplies the ErrNum value read in
                // the next line.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
                // FuncallKeyword form over the IdKeyword form of ErrorToString and ForceType of
                // the AmpInteger form with ErrNum's value, nested the same way as in the first
                // body.
                return env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot57 ?? (CachedLists.CompoundSlot57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ErrorToString, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ErrNum).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            } else {

                // Fallback through ForwardSecondFrame, which ignores expr and returns the
                // PairFrame.nil it is handed.
                if ((object)(res = ForwardSecondFrame(expr,
                              Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,
                              env, globals)) !=
                      (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
                    // No-argument ErrorToString call, built because this path binds no ErrNum.
                    return env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot57 ?? (CachedLists.CompoundSlot57 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.ErrorToString, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
                }
                // Returned only if the fallback frame compares equal to the empty stream.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }


        /// <summary>
        /// Catch-all matcher for the second body. It ignores expr and returns cframe unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }


        /// <summary>
        /// Runs the eager AmpParamList scan and interleaves it with the AmpCall scan, which is
        /// deferred under promise label 8. The state order exp, starting frame, env, globals
        /// matches case 8 of call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrameAccum = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFrame = null;
            tmpFrame = ScanSecondFunctor(exp, cframe, env, globals);

            return tmpFrame.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, tmpFrameAccum, env, globals }));
        }


        /// <summary>
        /// Target of promise label 8. It starts the AmpCall scan when the deferred branch is
        /// forced.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondStepEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ScanSecondStep(exp, cframe, env, globals);
        }


        /// <summary>
        /// Requires the AmpCall functor; otherwise it returns the empty stream. On a match it
        /// passes the cdr of the returned compound to ScanSecondRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSecondStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpCall)) !=
                null) {
                return ScanSecondRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Ignores the first element and requires a second one, which must be a one-operand
        /// AmpParamList form binding ErrNum. It then continues on the remainder under label 7.
        /// Lists with fewer than two elements give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSecondRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFrame = ScanSecondArgument(exp.car, cframe, env, globals);
                // The state is the remaining list, env and globals; case 7 supplies each produced
                // frame from arg.
                return tmpFrame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Target of label 7. It scans the remainder as a segment, with the list as both cursor and
        /// iseg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSecondCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ScanSecondSegment(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Same walk as ScanFirstSegment. Single frames are carried forward in the loop, and
        /// several frames resume the walk under label 6 from the next element. Success requires
        /// consuming the whole list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrameAccum = cframe;

            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((res = ForwardSecondFrameStep(exp.car, tmpFrameAccum, env, globals)) !=
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Advances before any continuation is created, so a resumed scan does not
                    // revisit this element.
                    exp = exp.cdr;
                    if (res.isSingletonStream()) {
                        tmpFrameAccum = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
                    } else {
                        // The state order exp, iseg, env, globals is the one case 6 reads; the
                        // frame arrives as arg.
                        return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    // exp is non-nil here, so this returns the empty stream.
                    return FinishSecondSegment(exp, cframe, env, globals);
                }
            }

            return FinishSecondSegment(exp, cframe, env, globals);
        }


        /// <summary>
        /// Accepts any element and returns the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardSecondFrameStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe;
        }


        /// <summary>
        /// Returns cframe only for a fully consumed list; otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishSecondSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Requires an AmpParamList form and passes its operands to AddSecondBinding; any other
        /// shape gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList)) !=
                null) {
                return AddSecondBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Needs exactly one operand, which is bound as ErrNum. Zero operands, or two or more, give
        /// the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ErrNum, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Eager branch of the second body: the whole expression must itself be an AmpParamList
        /// form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList)) !=
                null) {
                return AddSecondBindingChecked(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Binds ErrNum to the single operand for the eager branch; any other operand count fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSecondBindingChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ErrNum, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Parameter frame for closureid 1. It needs exactly one argument, bound as Expression, and
        /// otherwise returns the empty stream that sends apply to its fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeSecondFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Entry for closureid 1. env must hold the Expression binding from MakeSecondFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThird(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateThirdBody(env, globals);
        }


        /// <summary>
        /// Matches Expression against the same two shapes but binds FileNumber in place of ErrNum.
        /// It builds a FuncallKeyword form whose callee is the IdKeyword form of the cached VbEof
        /// list and whose argument is ForceType of the AmpInteger form with FileNumber's value.
        /// Unlike the first two bodies there is no catch-all path, so a non-matching expression
        /// yields Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if ((object)(res = InterleaveThirdStep(expr, cframe, env, globals)) !=
                    (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Only the first frame is used; it supplies the FileNumber binding read below.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
                // CompoundSlot58 caches the one-element VbEof list on first use. It is kept
                // separate from slot 57, which holds the ErrorToString list.
                return env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot58 ?? (CachedLists.CompoundSlot58 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.VbEof, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpInteger).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FileNumber).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            } else {
                // Nothing matched: Compound.nil is returned to apply, which passes it on as the
                // result because the parameter frame itself succeeded.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }


        /// <summary>
        /// Runs the eager AmpParamList scan and interleaves it with the AmpCall scan deferred under
        /// promise label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveThirdStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrameAccum = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFrame = null;
            tmpFrame = ScanThirdFunctor(exp, cframe, env, globals);

            return tmpFrame.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, tmpFrameAccum, env, globals }));
        }


        /// <summary>
        /// Target of promise label 5. It starts the AmpCall scan through ScanThirdFunctorCheck.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveThirdStepEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ScanThirdFunctorCheck(exp, cframe, env, globals);
        }


        /// <summary>
        /// Requires the AmpCall functor, then scans the returned compound's cdr with ScanThirdRest;
        /// otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdFunctorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpCall)) !=
                null) {
                return ScanThirdRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Skips one element and requires a second, which must be a one-operand AmpParamList form
        /// binding FileNumber. It then continues on the rest under label 4. A nil or one-element
        /// list fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFrame = ScanThirdArgument(exp.car, cframe, env, globals);
                // The state is the remaining list, env and globals, read back by case 4.
                return tmpFrame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Target of label 4. It starts the segment scan of the remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ScanThirdSegment(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Segment walk as in the other bodies. A step yielding several frames resumes under label
        /// 3, and success requires the list to be fully consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrameAccum = cframe;

            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((res = ForwardThirdFrameStep(exp.car, tmpFrameAccum, env, globals)) !=
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The cursor moves before the continuation is built, so resumption starts at
                    // the following element.
                    exp = exp.cdr;
                    if (res.isSingletonStream()) {
                        tmpFrameAccum = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
                    } else {
                        // Case 3 expects exp, iseg, env and globals in this order.
                        return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    // exp is non-nil at this point, so the result is the empty stream.
                    return FinishThirdSegment(exp, cframe, env, globals);
                }
            }

            return FinishThirdSegment(exp, cframe, env, globals);
        }


        /// <summary>
        /// Accepts every element and returns the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardThirdFrameStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {

            return cframe;
        }


        /// <summary>
        /// Succeeds with cframe only when the list is consumed.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishThirdSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Checks that the AmpCall's second element is an AmpParamList form and passes its operands
        /// on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList)) !=
                null) {
                return AddThirdBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Needs exactly one operand, bound as FileNumber. For (AmpParamList f), FileNumber is f;
        /// other counts fail with the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddThirdBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FileNumber, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Eager branch of the third body: it matches the whole expression as an AmpParamList form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList)) !=
                null) {
                return AddThirdBindingChecked(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// FileNumber binding for the eager branch, under the same one-operand rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddThirdBindingChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FileNumber, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Parameter frame for closureid 0. It uses the same exactly-one-argument rule and feeds
        /// EvaluateFourth.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MakeThirdFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Entry for closureid 0. env must hold the Expression binding from MakeThirdFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourth(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return EvaluateFourthBody(env, globals);
        }


        /// <summary>
        /// Matches the same two shapes binding Environ, then chooses the rewrite by the type of the
        /// operand. When CheckFourthGuard reports VbNumericType, it builds a call through
        /// ScMethodCall on the Helpers value. Otherwise it builds a FuncallKeyword form calling
        /// GetEnvironmentVariableApi with Environ forced through the AmpString form. With no match
        /// it returns Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Expression).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)(res = InterleaveFourthStep(expr, cframe, env, globals)) !=
                    (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead());
                // CheckFourthGuard returns Globals.TRUE or Globals.FALSE. Its head is compared
                // with FALSE by reference, so any head other than that exact object selects the
                // helper method call.
                if ((object)CheckFourthGuard(env, globals).getHead() != (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) {
                    // The callable from the_sexecuting is applied to the list
                    // InteractionHelperName, EnvironByIndex and one argument. That argument is
                    // SimplifyArithmeticExpression applied to a MinusKeyword form over the
                    // ArrowRes form of Environ and CachedLists.Value1.
                    return Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ScMethodCall, env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Helpers)).apply(CachedLists.InteractionHelperName.crossCons(CachedLists.EnvironByIndex.crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.SimplifyArithmeticExpression).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.MinusKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ArrowRes).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Environ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(CachedLists.Value1.crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
                } else {
                    // Non-numeric operand: a FuncallKeyword form whose callee is the IdKeyword
                    // form of the GetEnvironmentVariableApi list, cached in slot 59 on first use.
                    // Its argument is ForceType of the AmpString form with Environ's value.
                    return env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.IdKeyword).apply(CachedLists.CompoundSlot59 ?? (CachedLists.CompoundSlot59 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(CachedLists.GetEnvironmentVariableApi, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.ForceType).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpString).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Environ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
                }
            } else {
                // Neither shape matched, so Compound.nil is passed back through apply.
                return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            }
        }

        /// <summary>
        /// Asks the SymbolTableVar value, through the_sexecuting with GetTypeSymbol, for the type
        /// of the bound Environ operand, and tests that type with CheckGuardExpr. It returns the
        /// shared Globals.TRUE or Globals.FALSE objects rather than a frame. env must already
        /// contain Environ, so this runs only after the match frame has been adjoined.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFourthGuard(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.GetTypeSymbol, env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.SymbolTableVar)).apply(env.lookupVariable(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Environ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe =
                Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Only whether the result is empty matters here; the frame passed in is never read by
            // the caller.
            if ((object)(res = CheckGuardExpr(expr,
                          Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,
                          env, globals)) !=
                  (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
            }
            return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
        }


        /// <summary>
        /// Succeeds with the given frame when AMHelper.isType reports expr as VbNumericType;
        /// otherwise it returns the empty stream. It adds no bindings.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGuardExpr(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {



            if(!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.VbNumericType, expr, env, globals)
                ) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }


            return cframe;
        }


        /// <summary>
        /// Runs the eager AmpParamList scan and interleaves it with the AmpCall scan deferred under
        /// promise label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFourthStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrameAccum = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFrame = null;
            tmpFrame = ScanFourthFunctor(exp, cframe, env, globals);

            return tmpFrame.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, tmpFrameAccum, env, globals }));
        }


        /// <summary>
        /// Target of promise label 2. It starts the AmpCall scan for the fourth body.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFourthStepEntry(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ScanFourthStep(exp, cframe, env, globals);
        }


        /// <summary>
        /// Requires the AmpCall functor; otherwise it returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFourthStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpCall)) !=
                null) {
                return ScanFourthRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Skips one element and requires a second, which must be a one-operand AmpParamList form
        /// binding Environ. It then continues on the rest under label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFourthRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }

            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmpFrame = ScanFourthArgument(exp.car, cframe, env, globals);
                // The state is the remaining list, env and globals, as case 1 expects.
                return tmpFrame.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Target of label 1. It begins the segment scan of the remainder.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFourthCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ScanFourthSegment(exp, exp, cframe, env, globals);
        }


        /// <summary>
        /// Segment walk that resumes under label 0 when a step yields several frames; the whole
        /// list must be consumed for success.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFourthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame tmpFrameAccum = cframe;

            while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                if ((res = ForwardFourthFrameStep(exp.car, tmpFrameAccum, env, globals)) !=
                    Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The cursor advances before any continuation, so resumption does not repeat
                    // this element.
                    exp = exp.cdr;
                    if (res.isSingletonStream()) {
                        tmpFrameAccum = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)res.getHead();
                    } else {
                        // Case 0 expects exp, iseg, env and globals in this order.
                        return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp, iseg, env, globals }));
                    }
                } else {
                    // exp is non-nil, so this returns the empty stream.
                    return FinishFourthSegment(exp, cframe, env, globals);
                }
            }

            return FinishFourthSegment(exp, cframe, env, globals);
        }


        /// <summary>
        /// Accepts every element and returns the frame unchanged.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardFourthFrameStep(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {



            return cframe;
        }


        /// <summary>
        /// Succeeds only on a fully consumed list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFourthSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Checks that the AmpCall's second element is an AmpParamList form and passes its operands
        /// to AddFourthBinding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFourthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList)) !=
                null) {
                return AddFourthBinding(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Needs exactly one operand, bound as Environ; CheckFourthGuard later looks up that
        /// operand's type.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFourthBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Environ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Eager branch of the fourth body: the whole expression must be an AmpParamList form.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ScanFourthFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.AmpParamList)) !=
                null) {
                return AddFourthBindingChecked(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Environ binding for the eager branch, under the same one-operand rule.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddFourthBindingChecked(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil &&
                exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.Environ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }


        /// <summary>
        /// Dispatches the continuations created by the scan methods, keyed by the integer stored in
        /// each GenericPromise or GenericInternalFunction. Labels 11, 8, 5 and 2 resume deferred
        /// AmpCall scans from stored state and ignore arg. Labels 10, 7, 4 and 1 start a remainder
        /// scan on the frame passed in arg. Labels 9, 6, 3 and 0 resume a segment walk with arg as
        /// the frame. An unlisted label returns null, so a new continuation needs a unique label
        /// and a case here with matching state indices.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state,
                Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            switch (label) {
                // Promise label: the state holds exp, the starting frame, env and globals.
                case 11:
                    return this.InterleaveFirstStepEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                // flatmap label from ScanFirstRest: the state holds the remaining list, env and
                // globals, and arg is a frame in which ErrNum is already bound.
                case 10:
                    return this.ScanFirstCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                // Segment label: the state holds the advanced cursor, iseg, env and globals, and
                // arg is one of the frames the step produced.
                case 9:
                    return this.ScanFirstSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                case 8:
                    return this.InterleaveSecondStepEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                case 7:
                    return this.ScanSecondCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                case 6:
                    return this.ScanSecondSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                case 5:
                    return this.InterleaveThirdStepEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                case 4:
                    return this.ScanThirdCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                case 3:
                    return this.ScanThirdSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                case 2:
                    return this.InterleaveFourthStepEntry((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
                case 1:
                    return this.ScanFourthCompound((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                case 0:
                    return this.ScanFourthSegment((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
            }

            return null;
        }

        /// <summary>
        /// Selects the body apply runs: 3 for EvaluateFirst, 2 for EvaluateSecond, 1 for
        /// EvaluateThird and 0 for EvaluateFourth. getcopy carries it into copies.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores the id and passes env to the base. That environment is the one apply later
        /// extends with the parameter frame.
        /// </summary>
        public ExpressionClosure(int cid,
                       Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
                       Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            this.closureid = cid;
        }

        /// <summary>
        /// Applies the closure to args. It builds the one-argument parameter frame for this
        /// closureid and, when that succeeds, evaluates the chosen body in the captured env
        /// extended with that frame. When the argument count is not exactly one, the frame is the
        /// empty stream and exp decides the outcome: the CallXOperator symbol yields the empty
        /// stream, any other SymbolAtom is returned as is, and anything else throws
        /// OutOfTheLanguageException.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,
                Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable resp = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable @params = null;
            // For an id outside 0 to 3, no case runs and both @params and resp stay null.
            switch (this.closureid) {
                case 3:@params = this.MakeSingleFrame(args, this.env, globals);
                    if (@params != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        // The body sees the captured environment extended with the Expression
                        // binding; getHead unwraps the single parameter frame.
                        resp = this.EvaluateFirst(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@params.getHead()), globals);
                    }
                    break;
                case 2:@params = this.MakeFirstFrame(args, this.env, globals);
                    if (@params != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        resp = this.EvaluateSecond(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@params.getHead()), globals);
                    }
                    break;
                case 1:@params = this.MakeSecondFrame(args, this.env, globals);
                    if (@params != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        resp = this.EvaluateThird(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@params.getHead()), globals);
                    }
                    break;
                case 0:@params = this.MakeThirdFrame(args, this.env, globals);
                    if (@params != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        resp = this.EvaluateFourth(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)@params.getHead()), globals);
                    }
                    break;
            }

            // Reached on arity mismatch. It checks for the CallXOperator symbol first, then tests
            // the type of exp.
            if (@params == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The (object) casts make this a reference comparison with the catalog symbol.
                if ((object)exp == (object)Zenletia.VBUpgrade.SpecialForms.SymbolCatalog.CallXOperator) {
                    resp = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // A symbol that is not CallXOperator is passed through unchanged as the
                    // result.
                    resp = exp;
                } else {
                    // Any other exp is rejected with OutOfTheLanguageException, which carries that
                    // exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }

            return resp;
        }

        /// <summary>
        /// Creates a fresh closure with the same closureid bound to the given environment, so the
        /// copy runs the same body over different captured bindings.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(
                Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new ExpressionClosure(closureid, env, null);
        }
    }
}
