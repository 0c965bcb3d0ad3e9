/*
 * Implements four argument-shape handlers behind one closure type, chosen by closureid. Each
 * handler matches an argument list into a frame of bindings and then builds a result by applying
 * operators looked up in the environment extended with that frame. For ids 0, 2 and 3, when exp is
 * SymbolCatalog.CallXOperatorSym, apply flatmaps the matched frames back through call with a
 * numeric label instead of building one result from the first frame. call handles those labels:
 * label 2 continues the forall match, and labels 3, 1 and 0 adjoin a frame and build the forall,
 * exists or outer body. When nothing matches, apply returns the empty stream, returns exp
 * unchanged, or throws, depending on exp.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_lfsofm_fyqsfttjpot1_mtq {
    [System.Serializable]
    public class QuantifierClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Matches a forall argument list: ExpSym gets the first element, the second must pass
        /// EvalForallElement, and the rest reaches call under label 2, which binds AssignmentsSym.
        /// Example: args (e k s), where k passes the ParamKeyword check with cdr (x y), give
        /// ExpSym=e, ParamsSym=segment (x y), AssignmentsSym=segment (s). Args () or (e) give the
        /// empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalForallStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Starts from the empty PairFrame; each binding is kept by reassigning a to the frame
            // that addBinding returns.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Compound.nil is a sentinel compared by identity; an empty list has nothing to bind.
            bool b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b) {
                // The cast requires the first element to be a Flowable, otherwise an
                // InvalidCastException is thrown.
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ExpSym, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A one-element list matches nothing, because the second element is required.
            b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b) {
                // The state array holds the elements after the second one, then env, then globals;
                // call reads them as state[0], state[1] and state[2] under label 2, so this order
                // must match that case.
                return EvalForallElement(exp.car, a, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[] { exp.cdr, env, globals }));
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        /// <summary>
        /// Continuation for label 2. It takes a frame already holding ExpSym and ParamsSym and adds
        /// AssignmentsSym for the remaining elements, which may be none.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalForallRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindForallSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindForallSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // All remaining elements become one SegmentAtom; an empty remainder gives a segment
            // over Compound.nil. The extended frame is itself returned as the result.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.AssignmentsSym, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalForallElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The functor check returns null on rejection, which gives the empty stream. On
            // success its result is cast to Compound, and the elements after its head become the
            // parameters.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamKeyword)) != null) {
                return EvalForallTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalForallTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindForallTailSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindForallTailSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds ParamsSym to one SegmentAtom over the whole parameter list; for example, a cdr
            // of (x y) gives the segment (x y).
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParamsSym, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Builds the forall result, so ExpSym, ParamsSym and AssignmentsSym must be bound in env.
        /// NewMarker receives three parts: ResOp of ExpSym, ParamMarker applied to ResOp of
        /// ParamsSym, and a SegmentSym application. The third part depends on EmptySegmentPredicate
        /// over AssignmentsSym. When the predicate's head is Globals.FALSE, the assignments pass
        /// through ResOp and ObjInitMarker inside SegmentSym; otherwise SegmentSym is applied to
        /// Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForallJoinBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ExpSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ParamMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.EmptySegmentPredicate).apply(env.lookupVariable(SymbolCatalog.AssignmentsSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE ? env.lookupVariable(SymbolCatalog.SegmentSym).apply(env.lookupVariable(SymbolCatalog.ObjInitMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.AssignmentsSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals) : env.lookupVariable(SymbolCatalog.SegmentSym).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        /// <summary>
        /// Matches an exists list of exactly two elements: ParamSym gets the first, and the second
        /// must pass EvalExistsElement. Example: (p c), where c passes the CurlyKeyword check with
        /// cdr (x y), gives ParamSym=p and ExpsSym=segment (x y). Args (), (p) and (p c d) give the
        /// empty stream. Unlike the forall path, the frame is returned directly, without a flatmap.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExistsStream(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!b) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParamSym, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The test fails both when nothing follows the first element and when more than one
            // element follows it, so exactly one is required.
            b = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!b) {
                return EvalExistsElement(exp.car, a, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExistsElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Uses the same shape check as EvalForallElement, but against CurlyKeyword; the cdr of
            // the accepted expression becomes ExpsSym.
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CurlyKeyword)) != null) {
                return EvalExistsTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalExistsTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return BindExistsSegment(exp, exp, cframe, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExistsSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Binds ExpsSym to a SegmentAtom over the whole tail; for example, (x y) becomes the
            // segment (x y).
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ExpsSym, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        /// <summary>
        /// Builds the exists result: NewMarker applied to ResOp of ParamSym, followed by
        /// CurlyMarker applied to ResOp of ExpsSym. Both symbols must be bound in env, as they are
        /// after adjoining a frame made by EvalExistsStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExistsJoinBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParamSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.CurlyMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ExpsSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExistsHead(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts only a list of exactly one element. Example: (p) gives a frame with
            // ParamSym=p, while () and (p q) give the empty stream.
            if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
                a = a.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParamSym, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return a;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExistsBodyCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Builds NewMarker applied to a one-part list holding ResOp of ParamSym; only ParamSym
            // has to be bound in env.
            return env.lookupVariable(SymbolCatalog.NewMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParamSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Makes no shape check, so every argument list, including (), is bound whole to ParamsSym
        /// in a fresh frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOuterSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame a = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            return BindSegmentFrame(exp, exp, a, env, globals);
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Example: args (a b) give ParamsSym=segment (a b).
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.ParamsSym, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
            return cframe;
        }

        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandOuterBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Builds ParamMarker applied to ResOp of ParamsSym, with Compound.nil appended;
            // ParamsSym must be bound in env.
            return env.lookupVariable(SymbolCatalog.ParamMarker).apply(env.lookupVariable(SymbolCatalog.ResOp).apply(env.lookupVariable(SymbolCatalog.ParamsSym).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
        }

        /// <summary>
        /// Selects the matcher and body in apply: 3 is the forall list, 2 the two-element exists
        /// list, 1 the single-element list, and 0 the whole-list segment. Any other value leaves
        /// matches null, so apply returns null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is not stored, because apply and call receive it on each call; getcopy relies on
        /// this and passes null.
        /// </summary>
        public QuantifierClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env){
            closureid = cid;
        }

        /// <summary>
        /// Continuation entry for the flatmaps. Label 2 comes from EvalForallStream; labels 3, 1
        /// and 0 come from apply for closureid 3, 2 and 0. For those three labels, the head of arg
        /// is cast to Frame and adjoined to env. The result is written to the static
        /// InternalFunction.addjoinresult before the body reads it, so each call overwrites the
        /// previous value. state[0] is globals, and an unknown label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callReturnValue = null;
            switch (label) {
                case 3:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    callReturnValue = (ForallJoinBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 2:
                    // Here arg itself, not its head, is the frame from EvalForallElement, and
                    // state is the array built in EvalForallStream.
                    callReturnValue = (EvalForallRest((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]));
                    break;
                case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    callReturnValue = (ExistsJoinBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    callReturnValue = (ExpandOuterBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
                    break;
            }
            return callReturnValue;
        }

        /// <summary>
        /// Runs the matcher chosen by closureid on args. If exp is not CallXOperatorSym, only the
        /// first matched frame is adjoined and one body is built. If exp is CallXOperatorSym, every
        /// frame is passed to call through flatmap.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable callReturnValue = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            switch (closureid) {
                case 3:
                    matches = EvalForallStream(args, env, globals);
                    if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != SymbolCatalog.CallXOperatorSym) {
                            callReturnValue = (ForallJoinBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals));
                        } else {
                            // Label 3 leads to ForallJoinBody in call, and state[0] must be
                            // globals.
                            callReturnValue = (matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { globals })));
                        }
                    }
                    break;
                case 2:
                    matches = EvalExistsStream(args, env, globals);
                    if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != SymbolCatalog.CallXOperatorSym) {
                            callReturnValue = (ExistsJoinBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals));
                        } else {
                            // Label 1, not 2, leads to ExistsJoinBody in call, because label 2 is
                            // taken by the forall continuation.
                            callReturnValue = (matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] { globals })));
                        }
                    }
                    break;
                case 1:
                    // This case has no CallXOperatorSym branch: a match always builds a single
                    // body from the first frame.
                    matches = BindExistsHead(args, env, globals);
                    if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        callReturnValue = (ExistsBodyCross(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals));
                    }
                    break;
                case 0:
                    matches = BindOuterSegment(args, env, globals);
                    if (matches != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                        if (exp != SymbolCatalog.CallXOperatorSym) {
                            callReturnValue = (ExpandOuterBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matches.getHead()), globals));
                        } else {
                            callReturnValue = (matches.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals })));
                        }
                    }
                    break;
            }
            // Fallback when matching failed. With CallXOperatorSym the caller gets an empty
            // stream, a SymbolAtom exp is returned unchanged, and any other exp raises
            // OutOfTheLanguageException. Example: closureid 1 with args (p q) and a SymbolAtom exp
            // returns that symbol.
            if (matches == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (exp == SymbolCatalog.CallXOperatorSym) {
                    callReturnValue = (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    callReturnValue = (exp);
                } else {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return callReturnValue;
        }

        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            // Builds a closure of the same kind bound to another environment, keeping only
            // closureid.
            return new QuantifierClosure(closureid, env, null);
        }
    }
}
