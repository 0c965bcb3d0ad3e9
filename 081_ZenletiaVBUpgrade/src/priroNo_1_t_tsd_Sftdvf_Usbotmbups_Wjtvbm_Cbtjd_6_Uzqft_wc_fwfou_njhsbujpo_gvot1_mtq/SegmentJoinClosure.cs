/*
 * Implements a closure whose apply matches an argument list against one of four patterns, chosen
 * by closureid, and binds the matched elements to named symbols in a fresh frame. It then
 * evaluates a body in the closure's own environment extended with that frame. Patterns 3 and 2
 * take a fixed run of leading arguments plus a rest segment bound to Params; their bodies define
 * EventMigrated, make further calls for their effect, and return EventMigrated. Patterns 1 and 0
 * take exactly one argument, bound to SubDecl, and return the stream of one call. When exp is
 * CallXOperator, patterns 3 and 2 run their body through flatmap, which comes back in through call
 * with a label. On a failed match, apply returns the empty stream, returns exp when it is a
 * symbol, or throws.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq {
    /// <summary>
    /// Each instance carries one closureid, and apply uses it to pick a matcher and body pair: 3
    /// pairs BindLeadingArgs with ExpandPairs, 2 pairs BindSixArgs with ExpandShort, 1 pairs
    /// BindSingleArg with ReduceSingle, and 0 pairs BindSingleArgEmpty with ReduceEmpty.
    /// </summary>
    [System.Serializable]
    public class SegmentJoinClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Walks the argument list one cell at a time and binds the first seven elements, in order,
        /// to NewMethodName, NewEventParamName, NewEventHandlerName, CodeCorrection, Ewi,
        /// ObjectType and EventNameText. If the list ends before the seventh element, it returns
        /// theEmptyStream, which apply reads as no match. For example, (a b c d e f g h i) binds
        /// EventNameText to g and passes (h i) on as the rest, while (a b c d e f) fails at the
        /// seventh step.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindLeadingArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame starts empty, and each step keeps the frame returned by addBinding, so the
            // bindings build up across the steps.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The nil test uses reference equality with the single Compound.nil, so only that
            // exact object ends the list.
            bool isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewMethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                // Moving exp to the cdr is what the next step tests, so the order of the steps
                // fixes which symbol gets which position.
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewEventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewEventHandlerName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CodeCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ewi, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.ObjectType, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.EventNameText, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Whatever follows the seventh element, including nothing, goes to the rest binding.
            // Matching cannot fail from here on.
            return BindRestSegment(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Binds Params to a SegmentAtom that wraps the remaining list, so a body can splice every
        /// leftover argument. An empty rest still binds Params, to a segment over nil. The returned
        /// frame is the stream that apply tests against theEmptyStream and then reads with getHead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The body for pattern 3, run in an environment that holds all eight bindings from
        /// BindLeadingArgs. It defines EventMigrated as the result of DefaultRubyEventMigrationFun
        /// applied to the list (NewMethodName NewEventParamName NewEventHandlerName
        /// CodeCorrection). It then makes a series of calls whose results are forced and discarded,
        /// and returns the value looked up under EventMigrated.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandPairs(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EventMigrated, env.lookupVariable(Symbols.DefaultRubyEventMigrationFun).apply(env.lookupVariable(Symbols.NewMethodName).crossCons(env.lookupVariable(Symbols.NewEventParamName).crossCons(env.lookupVariable(Symbols.NewEventHandlerName).crossCons(env.lookupVariable(Symbols.CodeCorrection).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // Each of the three setters is first called with a bound value: RsSetObjectType with
            // ObjectType, RsSetObjectName also with ObjectType, and RsSetPme with EventNameText.
            // Each call gets a one-element list built with crossCons onto nil.
            env.lookupVariable(Symbols.RsSetObjectType).apply(env.lookupVariable(Symbols.ObjectType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.RsSetObjectName).apply(env.lookupVariable(Symbols.ObjectType).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            env.lookupVariable(Symbols.RsSetPme).apply(env.lookupVariable(Symbols.EventNameText).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setPmeType = env.lookupVariable(Symbols.RsSetPmeType);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pmeTypeArgs;
            // The argument list for RsSetPmeType is built only on the first run and stored in
            // Literals.PmeTypeArgs, so later runs pass the same list object.
            if ((object)Literals.PmeTypeArgs != null) pmeTypeArgs = Literals.PmeTypeArgs; else {
                pmeTypeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.PmeTypeValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Literals.PmeTypeArgs = pmeTypeArgs;
            }
            setPmeType.apply(pmeTypeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // LogEwi gets Ewi followed by the elements of the Params segment, which crossAppend
            // splices in. With rest (h i), the call receives (Ewi h i). This call sits between the
            // two rounds of setter calls, so moving it changes which values the setters were last
            // given when it runs.
            env.lookupVariable(Symbols.LogEwi).apply(env.lookupVariable(Symbols.Ewi).crossCons(env.lookupVariable(Symbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // The second round calls the same three setters again, this time with the default list
            // instead of the bound values.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setObjectType = env.lookupVariable(Symbols.RsSetObjectType);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound objectTypeArgs;
            // Literals.DefaultArgs is built lazily from DefaultValue and then shared by all three
            // calls below. Whichever check finds it null first builds and stores it, and the other
            // two reuse that same list.
            if ((object)Literals.DefaultArgs != null) objectTypeArgs = Literals.DefaultArgs; else {
                objectTypeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.DefaultValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Literals.DefaultArgs = objectTypeArgs;
            }
            setObjectType.apply(objectTypeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setObjectName = env.lookupVariable(Symbols.RsSetObjectName);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound objectNameArgs;
            if ((object)Literals.DefaultArgs != null) objectNameArgs = Literals.DefaultArgs; else {
                objectNameArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.DefaultValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Literals.DefaultArgs = objectNameArgs;
            }
            setObjectName.apply(objectNameArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable setPme = env.lookupVariable(Symbols.RsSetPme);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound pmeArgs;
            if ((object)Literals.DefaultArgs != null) pmeArgs = Literals.DefaultArgs; else {
                pmeArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Literals.DefaultValue, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                Literals.DefaultArgs = pmeArgs;
            }
            setPme.apply(pmeArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            // Reads EventMigrated back from the environment that defineVariable wrote to at the
            // start of this method.
            return env.lookupVariable(Symbols.EventMigrated);
        }
        /// <summary>
        /// Same walk as BindLeadingArgs, but it stops after five elements: NewMethodName,
        /// NewEventParamName, NewEventHandlerName, CodeCorrection and Ewi. The sixth binding is the
        /// Params rest, so (a b c d e) matches with an empty rest and (a b c d) yields
        /// theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewMethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewEventParamName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.NewEventHandlerName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.CodeCorrection, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            isNil = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isNil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Ewi, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The remainder after the fifth element, including what would be ObjectType and
            // EventNameText under pattern 3, becomes the Params segment.
            return BindRestSegmentShort(exp, exp, frame, env, globals);
        }
        /// <summary>
        /// Adds the Params binding just as BindRestSegment does, wrapping the remaining list in a
        /// SegmentAtom over nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegmentShort(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }
        /// <summary>
        /// The body for pattern 2. It defines EventMigrated from DefaultRubyEventMigrationFun over
        /// the same four bound values as ExpandPairs, logs Ewi followed by the spliced Params, and
        /// returns EventMigrated. It makes none of the setter calls.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandShort(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(Symbols.EventMigrated, env.lookupVariable(Symbols.DefaultRubyEventMigrationFun).apply(env.lookupVariable(Symbols.NewMethodName).crossCons(env.lookupVariable(Symbols.NewEventParamName).crossCons(env.lookupVariable(Symbols.NewEventHandlerName).crossCons(env.lookupVariable(Symbols.CodeCorrection).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals))).forceAllSolutions();
            // With five arguments the Params segment is empty, so LogEwi receives just (Ewi).
            env.lookupVariable(Symbols.LogEwi).apply(env.lookupVariable(Symbols.Ewi).crossCons(env.lookupVariable(Symbols.Params).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).forceAllSolutions();
            return env.lookupVariable(Symbols.EventMigrated);
        }
        /// <summary>
        /// Matches only a list of exactly one element. The condition is true only when exp is not
        /// nil and its cdr is nil, so both () and (x y) yield theEmptyStream. On a match, that
        /// element is bound to SubDecl.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArg(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SubDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The body for pattern 1. It calls Segment with no arguments, then passes (segmentResult
        /// SubDecl) to ChangeRubyEventParamsToWfcEvents. It returns that call's stream without
        /// forcing it.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.ChangeRubyEventParamsToWfcEvents).apply(env.lookupVariable(Symbols.Segment).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(Symbols.SubDecl).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Uses the same one-element test and the same SubDecl binding as BindSingleArg.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(Symbols.SubDecl, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The body for pattern 0. It passes the one-element list (SubDecl) to
        /// ChangeRubyEventByRefParamsToByVal and returns the resulting stream as is.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceEmpty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(Symbols.ChangeRubyEventByRefParamsToByVal).apply(env.lookupVariable(Symbols.SubDecl).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// The re-entry point for the GenericInternalFunction objects that apply builds for
        /// flatmap. arg's head is one binding frame from the stream, and state[0] holds the Globals
        /// that apply stored. Label 1 runs ExpandPairs and label 0 runs ExpandShort; any other
        /// label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            case 1:
                // The extended environment goes through the static InternalFunction.addjoinresult
                // before use, so that field holds whichever environment was built last, across all
                // closures.
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ExpandPairs(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            case 0:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ExpandShort(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects the pattern in apply. getcopy carries it over, so a copy keeps the same
        /// behaviour.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Only env reaches the base class, and it becomes the env field that apply and call
        /// extend. The globals parameter is not stored.
        /// </summary>
        public SegmentJoinClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// On a match, the case stores the body's result and the block after the switch is skipped.
        /// On a failed match, the fallback block picks the result. A closureid outside 0 to 3
        /// leaves both bindings and result null, so the fallback is skipped too and apply returns
        /// null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            bool isEmpty;
            switch (closureid) {
            case 3:
                bindings = BindLeadingArgs(args, env, globals);
                isEmpty = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    // For patterns 3 and 2, exp decides how the body runs. Any exp other than
                    // CallXOperator runs the body at once on the single frame from getHead.
                    isEmpty = (object)exp == (object)Symbols.CallXOperator;
                    if (!isEmpty) {
                        result = ExpandPairs(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        // With CallXOperator, the body is deferred. flatmap hands each element of
                        // the binding stream to call with label 1, and state carries globals
                        // because call has no other way to get it.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable leadingBindings = bindings;
                        SegmentJoinClosure leadingClosure = this;
                        int leadingLabel = 1;
                        object[] leadingState = new object[1];
                        leadingState[0] = globals;
                        result = leadingBindings.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)leadingClosure, leadingLabel, leadingState));
                    }
                }
                break;
            case 2:
                bindings = BindSixArgs(args, env, globals);
                isEmpty = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    isEmpty = (object)exp == (object)Symbols.CallXOperator;
                    if (!isEmpty) {
                        result = ExpandShort(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        // Label 0 sends each frame through call to ExpandShort, mirroring the
                        // label 1 path used for pattern 3.
                        Zenletia.Kablok.Runtime.evaluator.streams.Flowable shortBindings = bindings;
                        SegmentJoinClosure shortClosure = this;
                        int shortLabel = 0;
                        object[] shortState = new object[1];
                        shortState[0] = globals;
                        result = shortBindings.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)shortClosure, shortLabel, shortState));
                    }
                }
                break;
            // Patterns 1 and 0 ignore exp on a match and always run the body directly on the
            // single frame.
            case 1:
                bindings = BindSingleArg(args, env, globals);
                isEmpty = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    result = ReduceSingle(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            case 0:
                bindings = BindSingleArgEmpty(args, env, globals);
                isEmpty = (object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                if (!isEmpty) {
                    result = ReduceEmpty(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            }
            // The name isEmpty is reused with inverted tests here: this block runs only when the
            // matcher returned theEmptyStream.
            isEmpty = !((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!isEmpty) {
                // A failed match under CallXOperator gives the empty stream, so a flatmap over it
                // produces no solutions.
                isEmpty = !((object)exp == (object)Symbols.CallXOperator);
                if (!isEmpty) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    // Otherwise, a symbol exp is returned unchanged as the result of the failed
                    // application.
                    isEmpty = !((object)exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
                    if (!isEmpty) {
                        result = exp;
                    } else {
                        // Any other exp after a failed match is reported by throwing
                        // OutOfTheLanguageException with that exp.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return result;
        }
        /// <summary>
        /// Builds a fresh closure over the given environment with the same closureid. null is
        /// passed for globals because the constructor does not keep that argument.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new SegmentJoinClosure(closureid, env, null);
        }
    }
}
