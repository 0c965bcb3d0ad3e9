/*
 * Matches s-expression lists against functor-headed forms such as IdType, DotType, CallType,
 * ParamListType and OptParamMarker, and binds their arguments to catalog symbols in a frame. Each
 * matcher takes an expression, the current frame, the environment and globals. A matcher fails by
 * returning KStream.theEmptyStream, which callers test by reference, and succeeds with a frame or
 * a stream of frames. Functor matchers strip the head through WfeHelper and pass the argument list
 * on; list matchers match the first element directly and continue the tail through flatmap over a
 * numbered GenericInternalFunction. BuildSegment builds rather than matches: it classifies the
 * head of A as After, Before or neither and applies the environment's Segment function to forms
 * made from X, B, ArrowRes, DotMarker and IdMarker.
 */
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq {
    public partial class LogicQueryAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// The first element must be an IdType form, whose single argument is bound to W. Every frame
    /// that match yields goes through flatmap to the delayed call numbered 34, which carries the
    /// tail, env and globals, so the rest of the list is matched once per alternative frame. An
    /// empty list fails here instead of succeeding, so at least one element is required.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdTypeList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchIdTypeW(exp.car, cframe, env, globals);
            LogicQueryAtom self = this;
            int callIndex = 34;
            object[] args = new object[3];
            args[0] = exp.cdr;
            args[1] = env;
            args[2] = globals;
            // The call index and the order of the args array (tail, env, globals) are read by the
            // delayed-call dispatch on this same object, so both must stay in step with it.
            return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The condition reads "exp is not nil and exp.cdr is nil", which means a list of exactly one
    /// element. For example, (foo) extends cframe with Z bound to foo, while () and (foo bar) both
    /// give the empty stream. The element is stored as it is, cast to Flowable, with no further
    /// matching.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolZ(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            // addBinding's result is reassigned and returned, and that extended frame is the
            // success value that flatmap callers receive.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// wfeFunctorCheckExpression yields null when exp is not an IdType form. Otherwise its result
    /// is treated as a compound whose cdr is the argument list, which BindSymbolW requires to hold
    /// exactly one item. For example, an IdType form with the single argument v binds W to v.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdTypeW(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdType)) != null) {
            return BindSymbolW(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Uses the same exactly-one-element test as BindSymbolZ, but binds W instead. An IdType form
    /// with zero or two arguments therefore fails as a whole.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolW(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolW, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Succeeds only for a ByValMarker form that has no arguments at all. In that case the frame
    /// comes back unchanged, and any argument makes MatchEmptyArgs3 fail.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchByValMarker4(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ByValMarker)) != null) {
            return MatchEmptyArgs3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Success returns the input frame itself, so matching an empty argument list adds no bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchEmptyArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Accepts only a DotType form, and its argument list must have exactly two entries for
    /// BindDotOperands42 to succeed.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchDotType3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.DotType)) != null) {
            return BindDotOperands42(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Exactly two operands are required. For (p q), X is bound to p first and then Y to q on the
    /// frame that already holds X. One operand or three operands give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindDotOperands42(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Reads the head of A's value, classifies it as After, Before or neither, and returns the
    /// result of applying the environment's Segment function. All the pieces are looked up in env
    /// after adjoining the match frame. Because the After and Before tests bind nothing, X, B and
    /// the functions all resolve from the surrounding environment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        // lookupVariable returns a stream, and only its first element is classified.
        Zenletia.Kablok.Runtime.parser.sexpressions.Sexp position = env.lookupVariable(SymbolCatalog.SymbolA).getHead();
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
        // The match starts from the empty PairFrame.nil, and MatchAfter2 returns that same frame
        // on success, so the frame adjoined below carries no bindings.
        bool failed = (object)(frames = MatchAfter2(position, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        if (!failed) {
            // Only the first frame of the match stream is used. MatchAfter2 and MatchBefore return
            // at most the single frame they were given, so no alternatives are lost here.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolCatalog.Segment);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotMarker = env.lookupVariable(SymbolCatalog.DotMarker);
            // ArrowRes is applied to a one-element argument list holding X. Consing X onto
            // Compound.nil is how that list is built, and the second apply argument is passed as
            // null.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrowFirst = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);
            Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound markerArgs;
            // The one-element list holding AfterUpper is built on the first call and stored in
            // VbRuntimeNames.PendingCompound102. Later calls reuse that same compound object
            // instead of allocating a new one.
            if ((object)VbRuntimeNames.PendingCompound102 != null) markerArgs = VbRuntimeNames.PendingCompound102; else {
                markerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.AfterUpper, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                VbRuntimeNames.PendingCompound102 = markerArgs;
            }
            // Segment receives two arguments. The first is DotMarker applied to (ArrowRes of X,
            // IdMarker of the AfterUpper list), and the second is ArrowRes applied to B. Each
            // argument list is closed with Compound.nil through crossCons.
            return segment.apply(dotMarker.apply(arrowFirst.crossCons(idMarker.apply(markerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolB).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        } else {
            // This test is reached only when the After test failed, so a head that matches After
            // never reaches the Before test.
            failed = (object)(frames = MatchBefore(position, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!failed) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable segment = env.lookupVariable(SymbolCatalog.Segment);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable dotMarker = env.lookupVariable(SymbolCatalog.DotMarker);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable arrowFirst = env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable idMarker = env.lookupVariable(SymbolCatalog.IdMarker);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound markerArgs;
                // PendingCompound101 caches the BeforeUpper list separately from the After cache,
                // so each branch keeps its own marker compound.
                if ((object)VbRuntimeNames.PendingCompound101 != null) markerArgs = VbRuntimeNames.PendingCompound101; else {
                    markerArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.BeforeUpper, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
                    VbRuntimeNames.PendingCompound101 = markerArgs;
                }
                // Has the same shape as the After result, and only the IdMarker argument differs
                // (BeforeUpper instead of AfterUpper).
                return segment.apply(dotMarker.apply(arrowFirst.crossCons(idMarker.apply(markerArgs, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolB).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            } else {
                // When the head is neither After nor Before, the DotMarker part is left out and
                // Segment is applied to the single argument ArrowRes of B.
                frames = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)frames.getHead());
                return env.lookupVariable(SymbolCatalog.Segment).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolB).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            }
        }
    }
    /// <summary>
    /// Compares the head with VbRuntimeNames.Before through equalp rather than by reference. On a
    /// match it returns cframe unchanged, so it acts purely as a test and binds nothing.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBefore(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Before)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }
    /// <summary>
    /// Makes the same kind of equalp test against VbRuntimeNames.After. BuildSegment tries this one
    /// first.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAfter2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!expr.equalp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.After)) {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        return cframe;
    }
    /// <summary>
    /// Accepts only a CallType form and hands its argument list to MatchCallArgs32.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallType3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.CallType)) != null) {
            return MatchCallArgs32(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The first argument is matched by m234318. Each frame that match yields is continued through
    /// the delayed call numbered 33 with the remaining arguments, env and globals. A CallType form
    /// with no arguments fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCallArgs32(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = m234318(exp.car, cframe, env, globals);
            LogicQueryAtom self = this;
            int callIndex = 33;
            object[] args = new object[3];
            args[0] = exp.cdr;
            args[1] = env;
            args[2] = globals;
            return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The list must hold exactly one element, and that element must be a ParamListType form. An
    /// empty list or a list of two or more elements fails without any inner matching.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleParamList32(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            return MatchParamListType3(exp.car, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Strips the ParamListType head and requires at least one argument further down in
    /// MatchParamListArgs3.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListType3(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.ParamListType)) != null) {
            return MatchParamListArgs3(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The first entry must be an OptParamMarker form, whose arguments are matched as a segment.
    /// The tail, env and globals continue through the delayed call numbered 32 for each resulting
    /// frame. An empty list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchParamListArgs3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchOptParamSegment(exp.car, cframe, env, globals);
            LogicQueryAtom self = this;
            int callIndex = 32;
            object[] args = new object[3];
            args[0] = exp.cdr;
            args[1] = env;
            args[2] = globals;
            return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Requires exactly one element and delegates it to MatchOptParam. For example, (e) tries e,
    /// while () and (e f) give the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleOptParam3(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            return MatchOptParam(exp.car, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Uses the same functor as MatchOptParamSegment, but here the first argument must be an IdType
    /// form binding A, and the rest goes through a delayed call. The segment variant instead
    /// consumes the argument list as a run of elements.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParam(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.OptParamMarker)) != null) {
            return MatchOptParamArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// The first argument is matched by MatchIdTypeA, which binds A. The remaining arguments
    /// continue through the delayed call numbered 31 for each frame, and an empty argument list
    /// fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = MatchIdTypeA(exp.car, cframe, env, globals);
            LogicQueryAtom self = this;
            int callIndex = 31;
            object[] args = new object[3];
            args[0] = exp.cdr;
            args[1] = env;
            args[2] = globals;
            return matches.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Uses the same exactly-one-element test as the other Bind methods and binds B, the symbol
    /// BuildSegment later reads through env.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolB(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolB, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Has the same shape as MatchIdTypeW, but the single IdType argument is bound to A instead of
    /// W.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchIdTypeA(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.IdType)) != null) {
            return BindSymbolA(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Binds A, the symbol whose head BuildSegment reads to choose between the After and Before
    /// forms, when the list holds exactly one element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSymbolA(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ? true : !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolA, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            return cframe;
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// Strips the OptParamMarker head and treats the whole argument list as a segment, starting at
    /// its first element.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOptParamSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.OptParamMarker)) != null) {
            return MatchSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
        } else {
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
    }
    /// <summary>
    /// A new segment starts at the first element, so the same list is passed both as the current
    /// position and as the segment start.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return MatchSegmentFrom(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Consumes leading elements as long as each one matches, and records the consumed range in a
    /// SegmentAtom bound under IsByVal. On the singleton path this loop never retries a shorter
    /// run. The remaining list and cframe are then passed to m234322. A ladder of more than one
    /// alternative frame is handed off lazily through the delayed call numbered 30.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFrom(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
        // Element matches run against elementFrame. It starts as the input frame, captured before
        // the IsByVal binding is added, and advances to each singleton result. The final calls to
        // m234322 receive cframe, which holds the IsByVal binding.
        Zenletia.Kablok.Runtime.evaluator.environments.Frame elementFrame = cframe;
        // The start and the end both point at the same list at first, so the segment begins empty.
        // For an empty input it stays empty and m234322 receives nil.
        Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom segmentAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
        // The atom is bound before the loop, so the binding exists even when no element is
        // consumed. Later setEnd calls move the end of this same atom object.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.IsByVal, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)segmentAtom));
        while (!((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) {
            // Failure is detected by reference identity with theEmptyStream, the same convention
            // every matcher in this class uses.
            bool failed = (object)(matched = MatchSegmentElement(exp.car, elementFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            if (!failed) {
                // The cursor advances before the singleton check. This ensures the delayed call
                // below receives the tail after the element that just matched, and not that
                // element again.
                exp = exp.cdr;
                // A singleton result keeps the loop going on its single frame. Any other non-empty
                // result means several alternatives that the loop cannot follow one by one.
                failed = !matched.isSingletonStream();
                if (!failed) {
                    elementFrame = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead();
                } else {
                    // The alternatives are returned as a flatmap over the delayed call numbered 30
                    // with the advanced tail, the segment start, env and globals. On this path the
                    // atom's end is not moved by setEnd.
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable pending = matched;
                    LogicQueryAtom self = this;
                    int callIndex = 30;
                    object[] args = new object[4];
                    args[0] = exp;
                    args[1] = iseg;
                    args[2] = env;
                    args[3] = globals;
                    return pending.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)self, callIndex, args));
                }
            } else {
                // The first element that fails ends the segment. The list handed on still starts
                // with that failing element.
                return m234322(exp, cframe, env, globals);
            }
            // Worked example for (a b c) where a and b match singly and c fails: the end moves to
            // (b c), then to (c). m234322 then receives (c), so the atom covers a and b.
            segmentAtom.setEnd(exp);
        }
        // Reached when every element matched singly, so exp is nil here and the segment spans the
        // whole list.
        return m234322(exp, cframe, env, globals);
    }
    /// <summary>
    /// Matches one segment element by delegating it unchanged to m234324 with the frame supplied by
    /// MatchSegmentFrom.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
        return m234324(exp, cframe, env, globals);
    }
}
}
