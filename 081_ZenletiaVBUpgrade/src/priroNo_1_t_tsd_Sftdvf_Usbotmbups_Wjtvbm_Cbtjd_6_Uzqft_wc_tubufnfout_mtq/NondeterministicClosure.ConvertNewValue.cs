/*
 * Rewrites the value bound to NewValue by trying a fixed chain of pattern matchers on it and
 * applying whichever procedure the first matching pattern selects. Each matcher takes an
 * s-expression and a frame and returns either a stream of extended frames or
 * KStream.theEmptyStream on failure. ConvertNewValue adjoins the head frame of a successful match
 * to the environment, so the bound pattern variables are visible when it looks up and applies
 * ForceType, GenerateCopyArray or the equality check. Variable-length parts of a list are matched
 * by loops that bind a SegmentAtom and widen it one element at a time. Later split points and
 * follow-on steps are handed to a GenericPromise or GenericInternalFunction that carries this
 * instance, a numeric call id and the loop's arguments. Bindings named S0, S1, S2, SSymbol and
 * XSymbol accumulate in the frame passed down each chain.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq {
    public partial class NondeterministicClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Tries four patterns in a fixed order on the head of NewValue, each starting from an
        /// empty frame, and returns the result of the first branch that matches. A value that
        /// several patterns accept is handled only by the earliest of them, so reordering the
        /// branches changes results. A value matching none of them falls through to
        /// GenerateCopyArray at the end.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertNewValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead takes the first element of whatever NewValue is bound to, and that element
            // is what every matcher below inspects.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp newValue = env.lookupVariable(MigrationSymbols.NewValue).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            // Every matcher starts from PairFrame.nil, so bindings made during one failed attempt
            // never carry over into the next pattern.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Failure is detected by reference identity with KStream.theEmptyStream. A matcher
            // must return that exact instance, not some other empty stream, or the next pattern is
            // never tried and an empty match would be adjoined.
            bool noMatch = (object)(matches = MatchFormAndFlatmap(newValue, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!noMatch) {
                // Only the head frame of the match stream is adjoined; any further alternatives in
                // the stream are not read here. The frame's bindings become visible to the lookups
                // on the next line.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead());
                // If the EvaluateToBoolean guard yields FALSE, FALSE itself is taken and Equal is
                // not called. Otherwise Equal is applied to the list (value of TypeSymbol, result
                // of calling ByteMarker with an empty argument list). If the head of the chosen
                // value is FALSE, GenerateCopyArray gets (VarType, TypeNewValue, NewValue), the
                // same call as the final fallback but in this match's environment. Otherwise
                // ExecuteAndForce produces the result.
                return (object)((object)EvaluateToBoolean(env, globals).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? Zenletia.Kablok.Runtime.evaluator.Globals.FALSE : env.lookupVariable(MigrationSymbols.EqualSymbol).apply(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(env.lookupVariable(MigrationSymbols.ByteMarker).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals)).getHead() == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(MigrationSymbols.GenerateCopyArray).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.TypeNewValue).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals) : ExecuteAndForce(env, globals);
            } else {
                // Second pattern: a CallMarker form whose first argument is accepted by
                // EvaluateCdrIfMatch, followed by the step chained in MatchFirstArgument.
                noMatch = (object)(matches = MatchCallWithFirstArgument(newValue, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch) {
                    env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead());
                    // Branches two to four all apply ForceType to the list (VarType, TypeSymbol,
                    // NewValue). They differ only in which shapes of NewValue reach this call and
                    // which pattern variables the adjoined frame supplies.
                    return env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                } else {
                    // Third pattern: a CallMarker form whose last argument is a ParamList form;
                    // S0, XSymbol and S1 come from MatchCallSegment and BindParamListHead.
                    noMatch = (object)(matches = MatchCallWithParamList(newValue, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!noMatch) {
                        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead());
                        return env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                    } else {
                        // Fourth pattern: any compound whose elements after the first include a
                        // CallMarker form, which MatchCallElement checks.
                        noMatch = (object)(matches = MatchCompoundWithCall(newValue, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        if (!noMatch) {
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead());
                            return env.lookupVariable(MigrationSymbols.ForceType).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.TypeSymbol).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        } else {
                            // No pattern matched. matches is set to PairFrame.nil so the same
                            // adjoin step runs with an empty frame, and the lookups below see only
                            // env's existing bindings.
                            matches = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matches.getHead());
                            // Fallback applies GenerateCopyArray to (VarType, TypeNewValue,
                            // NewValue); each crossCons chain is closed with Compound.nil to form
                            // a proper argument list.
                            return env.lookupVariable(MigrationSymbols.GenerateCopyArray).apply(env.lookupVariable(MigrationSymbols.VarType).crossCons(env.lookupVariable(MigrationSymbols.TypeNewValue).crossCons(env.lookupVariable(MigrationSymbols.NewValue).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// exp is replaced by the result of wfeCheckExpression before the cast. A null result means
        /// the value is rejected and the empty stream is returned; otherwise the result is treated
        /// as a Compound and its tail is searched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundWithCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null) {
                return MatchCompoundTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Drops the first element of the form and searches the remaining elements for a matching
        /// call element; an empty compound fails at once. For example, for (f a (CallMarker ...) b)
        /// the search starts at (a (CallMarker ...) b).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return MatchTailSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Splits the list into a prefix S0 and a position where MatchCallElement must succeed. S0
        /// starts empty, because start and end are both at iseg. Each failed position advances exp
        /// and moves the segment end, so S0 grows by one element per step. For example, in (a C b),
        /// where only C matches, S0 is () when a is tried and (a) when C succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // originalFrame keeps the frame as it was before S0 is added; this frame, not cframe,
            // is what the deferred continuation receives.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The SegmentAtom is bound before the loop and later mutated through setEnd, so the
            // frame already holds the current prefix at whichever position matches.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                // Each position is tried in order from the left; the loop stops at the first one
                // whose stream is not the empty stream.
                bool noMatch = (object)(matches = MatchCallElement(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch) {
                    NondeterministicClosure target = this;
                    int callId = 26;
                    object[] args = new object[5];
                    args[0] = exp;
                    args[1] = iseg;
                    args[2] = originalFrame;
                    args[3] = env;
                    args[4] = globals;
                    // The first matching split is returned immediately. interleave pairs it with a
                    // GenericPromise carrying call id 26 and the current exp, iseg, originalFrame,
                    // env and globals, so further splits are not searched here.
                    return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
                }
                exp = exp.cdr;
                // setEnd moves the end of the segment already stored in cframe, extending S0 over
                // the element just skipped.
                segment.setEnd(exp);
            }
            // Reached only with exp equal to nil. MatchCallElement returns the empty stream for
            // nil, so a list with no matching element yields no frames.
            return MatchCallElement(exp, cframe, env, globals);
        }
        /// <summary>
        /// Matches the current element with MatchNestedCall, then flatmaps every frame it produces
        /// into a GenericInternalFunction with call id 25. That function holds the elements after
        /// the current one plus env and globals, while the frame itself comes from the stream. An
        /// empty list gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallElement(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchNestedCall(exp.car, cframe, env, globals);
                NondeterministicClosure target = this;
                int callId = 25;
                object[] args = new object[3];
                args[0] = exp.cdr;
                args[1] = env;
                args[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the S2 binding with the segment beginning at exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindS2Segment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Binds S2 to every element from exp up to the end of the list, because the segment end is
        /// Compound.nil, and returns the extended frame itself. This never returns the empty
        /// stream; an empty exp just gives an empty S2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindS2Segment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S2, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Accepts only forms headed by CallMarker; wfeFunctorCheckExpression returns null for
        /// anything else. The form's arguments, the cdr after the functor, are then matched.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.CallMarker)) != null) {
                return MatchNestedCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Begins the argument search with an empty prefix starting at the first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchNestedCallSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Runs the same prefix-widening search as MatchTailSegment, but over a call's arguments.
        /// It binds the prefix as SSymbol, a different name from the S0 already bound by the
        /// enclosing tail search in the same frame chain. MatchNestedLastParamList rejects every
        /// position except the last, so SSymbol always ends up as all arguments but the final one.
        /// For example, arguments (a b (ParamList x)) give SSymbol = (a b), XSymbol = x and S1 =
        /// ().
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedCallSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            // The segment is bound before the loop and extended in place by setEnd below.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.SSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                bool noMatch = (object)(matches = MatchNestedLastParamList(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch) {
                    NondeterministicClosure target = this;
                    int callId = 24;
                    object[] args = new object[5];
                    args[0] = exp;
                    args[1] = iseg;
                    args[2] = originalFrame;
                    args[3] = env;
                    args[4] = globals;
                    // The first match is returned interleaved with a GenericPromise for call id
                    // 24, which holds the position, the segment start and the frame from before
                    // SSymbol was bound.
                    return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
                }
                exp = exp.cdr;
                // Extends the SSymbol segment over the argument just skipped.
                segment.setEnd(exp);
            }
            // exp is nil here, which MatchNestedLastParamList rejects, so this returns the empty
            // stream.
            return MatchNestedLastParamList(exp, cframe, env, globals);
        }
        /// <summary>
        /// The condition holds only when exp is non-empty and exp.cdr is nil, meaning exactly one
        /// element remains. That element must then be a ParamList form; any earlier position
        /// returns the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedLastParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchNestedParamList(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters to forms headed by ParamList and passes the elements after the functor to
        /// BindNestedParamListHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNestedParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.ParamList)) != null) {
                return BindNestedParamListHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds XSymbol to the first element of the ParamList and S1 to the rest; a ParamList with
        /// no elements fails. For example, (ParamList p q r) binds XSymbol = p and S1 = (q r).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedParamListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindNestedParamListRest(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// S1 always runs to the end of the list and is empty when the ParamList had exactly one
        /// element. The extended frame is returned as the match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNestedParamListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Entry for the third pattern: a CallMarker form whose argument list goes to
        /// MatchCallArguments. Other values return the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallWithParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.CallMarker)) != null) {
                return MatchCallArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Begins the argument search with an empty S0 starting at the first argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchCallSegment(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Runs a prefix search like MatchNestedCallSegment, but binds the prefix as S0 and tests
        /// each position with MatchLastParamList. Only the last argument can match, so S0 is every
        /// argument before a final ParamList. For example, (CallMarker a b (ParamList p q)) gives
        /// S0 = (a b), XSymbol = p and S1 = (q).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame originalFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segment = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S0, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segment));
            while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                bool noMatch = (object)(matches = MatchLastParamList(exp, cframe, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!noMatch) {
                    NondeterministicClosure target = this;
                    int callId = 23;
                    object[] args = new object[5];
                    args[0] = exp;
                    args[1] = iseg;
                    args[2] = originalFrame;
                    args[3] = env;
                    args[4] = globals;
                    // On success the match is returned with a GenericPromise for call id 23. The
                    // promise holds the current position, the segment start and the frame from
                    // before S0 was bound.
                    return matches.interleave((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)new Zenletia.Kablok.Runtime.utils.GenericPromise((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
                }
                exp = exp.cdr;
                // Extends the S0 segment already in cframe over the argument just skipped.
                segment.setEnd(exp);
            }
            // exp is nil here, so MatchLastParamList returns the empty stream and the pattern
            // fails.
            return MatchLastParamList(exp, cframe, env, globals);
        }
        /// <summary>
        /// Applies the same exactly-one-element test as MatchNestedLastParamList: exp must be
        /// non-empty with a nil cdr.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchLastParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchParamList(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Accepts only a ParamList-headed form; its elements after the functor are bound by
        /// BindParamListHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamList(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.ParamList)) != null) {
                return BindParamListHead(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// An empty ParamList fails. Otherwise XSymbol gets the first element and the rest goes to
        /// BindParamListRest.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamListHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.XSymbol, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return BindParamListRest(exp, exp, cframe, env, globals);
        }
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamListRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds S1 to the remaining ParamList elements through to the end of the list;
            // (ParamList p) yields an empty S1.
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// Entry for the second pattern: a CallMarker form whose arguments go to
        /// MatchFirstArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallWithFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.CallMarker)) != null) {
                return MatchFirstArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// A call with no arguments fails. Otherwise the first argument goes to EvaluateCdrIfMatch,
        /// and each frame it yields is flatmapped into a GenericInternalFunction with call id 22.
        /// That function holds the arguments after the first plus env and globals.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = EvaluateCdrIfMatch(exp.car, cframe, env, globals);
                NondeterministicClosure target = this;
                int callId = 22;
                object[] args = new object[3];
                args[0] = exp.cdr;
                args[1] = env;
                args[2] = globals;
                return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)target, callId, args));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only when exp holds exactly one element and that element is a ParamList form.
        /// For example, ((ParamList p q)) matches, while (a (ParamList p)) and () return the empty
        /// stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                return MatchSingleParamListFunctor(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Filters to ParamList-headed forms and passes the elements after the functor on.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamListFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)MigrationSymbols.ParamList)) != null) {
                return MatchParamListArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Starts the S1 binding at the first ParamList element.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindParamListArguments(exp, exp, cframe, env, globals);
        }
        /// <summary>
        /// Unlike BindParamListHead, nothing is bound to XSymbol here: S1 covers every ParamList
        /// element, including the first. For example, (ParamList p q) gives S1 = (p q), and an
        /// empty ParamList gives an empty S1 instead of failing.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindParamListArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.S1, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
    }
}
