/*
 * Rewrites one argument term by pattern matching, using one of four rule groups chosen by
 * closureid in apply. Each group binds the argument to z1228431 and matches the head of that value
 * first as a z1228417 pair, then as an m228438 term over such a pair and a second value bound to
 * z1228567. That second value is classified, stored as m228732 and wrapped. Result terms are built
 * by applying functions looked up in the environment. Matching runs over Frame streams, and
 * deferred steps re-enter through call by integer label. Ids 0 and 3 give identical results, as do
 * 1 and 2.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_3_mtq {
    /// <summary>
    /// Marked serializable. closureid is the only field this class declares, and it alone chooses
    /// the rule group that apply runs.
    /// </summary>
    [System.Serializable()]
    public class QueryClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Arity check for closureid 3. Only an argument list of exactly one element succeeds, and
        /// it yields a new frame binding z1228431 to that element: args (t) gives a frame holding
        /// just z1228431 bound to t. An empty list, or a list of two or more elements, gives
        /// theEmptyStream, which apply treats as a failed call. env and globals are accepted but
        /// not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The frame starts from PairFrame.nil, so it holds only the binding added below and
            // nothing from env.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The empty then-branch is the failure path and falls through to the theEmptyStream
            // return. Compound.nil is tested first so that exp.cdr is never read on an empty list.
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            } else {
                // The result of addBinding is assigned back, so the value returned on the next
                // line is the frame that carries the new binding.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, exp.car));
                // The Frame is returned directly as the Flowable. apply reads it back with
                // getHead() and casts the head to Frame before adjoining it.
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for closureid 3. apply calls it after adjoining the z1228431 frame, and it
        /// only forwards, so env must already hold that binding when this runs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleWithEnv(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveRuleBody(env, globals);
        }
        /// <summary>
        /// Chooses between the two argument shapes for closureid 3. The head of the z1228431 value
        /// is matched against the z1228417 pair shape and then against the m228438 shape. The first
        /// non-empty match wins, and only the head frame of its stream is used, so any further
        /// solutions are dropped. When neither shape matches, Compound.nil is returned instead of
        /// theEmptyStream, and apply passes it back as the call's value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // getHead() takes the head of the bound value, so the matchers below see a single term
            // rather than the value as a whole.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val1 = null;
            // Both matches start from this empty frame. Bindings reach the result-building code
            // only through the adjoin that follows a success.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Pair shape: a head z1228417(a, b) yields a frame binding z1228365 to a and m228414
            // to b. Any other functor, or z1228417 with an operand count other than two, yields
            // theEmptyStream, and control moves on to the m228438 test.
            if ((val1 = MatchOperandGoalBody(head, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // The adjoin is what makes z1228365 visible to the lookups on the next line. The
                // matcher's bindings exist only in that frame and not in the env this method
                // received.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val1.getHead());
                // Result: m228400 applied to the two-item list [z1228401 applied to [a], m228402
                // applied to [BorderStyleMemberName]], where a is the z1228365 binding. Inner
                // applications run before the outer one. m228414 is bound by the match but not
                // read here. The one-element list around BorderStyleMemberName is built on first
                // use and cached in VbPropertyNames.ReservedCompound08, which every branch in this
                // class that uses that name shares.
                return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // m228438 shape: the head must be m228438(p, v), where p is z1228417(a, b). The
            // resulting frame binds z1228365 to a, m228414 to b and z1228567 to v. An m228438 term
            // with zero, one, or three or more operands, or with a first operand of another shape,
            // yields theEmptyStream and reaches the nil return.
            if ((val1 = MatchThirdAlternativeBody(head, cframe1, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // This adjoined frame carries z1228567, which ResolveRuleConsequent reads by way
                // of ResolveRuleTail. The tail must therefore run in this extended env and not in
                // the one this method received.
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val1.getHead());
                return ResolveRuleTail(env, globals);
            }
            val1 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Neither shape matched. Compound.nil is returned rather than theEmptyStream, so a
            // shape mismatch does not trigger the handling that apply uses for a failed arity
            // check.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Second half of the m228438 case. ResolveRuleConsequent classifies the z1228567 value,
        /// and the result is defined in env as m228732. The returned term is z1228439 applied to
        /// [the same m228400 term the pair branch builds, the m228732 value]. Trace: for
        /// m228438(z1228417(a, b), ZeroValue) the result is z1228439 applied to
        /// [m228400(z1228401(a), m228402(BorderStyleMemberName)), the nested NoneMemberName chain].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.m228732, ResolveRuleConsequent(env, globals))).forceAllSolutions();
            // m228732 is read back here as the last argument, so the defineVariable call before
            // this line must run first. forceAllSolutions is called on what defineVariable
            // returned, before this read. defineVariable acts on env, which at this point is the
            // environment extended by ResolveRuleBody.
            return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228732).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Classifies the z1228567 value into one of three terms. A value equalp to ZeroValue, or a
        /// z1228619 term whose single operand is VbTransparentConstant, gives the NoneMemberName
        /// chain. A value equalp to OneValue, or z1228619 with VbBsSolidConstant, gives the
        /// Fixed3DMemberName chain. Any other value takes the conversion fallback. The None test
        /// runs before the Fixed3D test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleConsequent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Only the head of the z1228567 value is classified, whereas the fallback below passes
            // the whole looked-up value.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.z1228567).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val2 = null;
            // Both tests share this start frame. Neither test adds a binding, so a success only
            // confirms that the value matched.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // interleave merges the direct ZeroValue test with the z1228619(VbTransparentConstant)
            // test held in a GenericPromise, so a frame from either can make the result non-empty.
            // Only its head frame is adjoined.
            if ((val2 = InterleaveFirstAlternative(head, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val2.getHead());
                // Builds a right-nested chain: m228400 applied to [m228402(SystemNamespace),
                // m228400 applied to [m228402(WindowsFormsNamespace), m228400 applied to
                // [m228402(BorderStyleMemberName), m228402(NoneMemberName)]]]. Each name is passed
                // to m228402 as a one-element list, cached in ReservedCompound07, 06, 08 and 05
                // respectively. No variable bound by the match is read.
                return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound07 ?? (VbPropertyNames.ReservedCompound07 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.SystemNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound06 ?? (VbPropertyNames.ReservedCompound06 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.WindowsFormsNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound05 ?? (VbPropertyNames.ReservedCompound05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.NoneMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // Reached only when the None test gave theEmptyStream. It succeeds for a value equalp
            // to OneValue, or for z1228619 with the single operand VbBsSolidConstant.
            if ((val2 = InterleaveSecondAlternative(head, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val2.getHead());
                // Same right-nested chain as the None case, except that the innermost name is
                // Fixed3DMemberName, cached in ReservedCompound04.
                return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound07 ?? (VbPropertyNames.ReservedCompound07 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.SystemNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound06 ?? (VbPropertyNames.ReservedCompound06 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.WindowsFormsNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound04 ?? (VbPropertyNames.ReservedCompound04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.Fixed3DMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            val2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The fallback adjoins the frame obtained from PairFrame.nil. No match binding is made
            // in this method, so the z1228567 lookup below resolves through the environment passed
            // in from ResolveRuleTail.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val2.getHead());
            // Fallback. The original value is converted to the border type.
            return env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228623).apply((VbPropertyNames.ReservedCompound03 ?? (VbPropertyNames.ReservedCompound03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Produces the frame stream for the OneValue/VbBsSolidConstant case. The direct OneValue
        /// test supplies the first stream. The z1228619 functor test is wrapped in a GenericPromise
        /// with label 11, which call routes to DispatchSecondAlternative, and the two are merged by
        /// interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveSecondAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // cf0 keeps the incoming frame for the promise, so both tests start from the same
            // frame.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf0 = cframe;
            // The direct marker test runs immediately, before the promise is created.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source1 = MatchSecondMarker(exp, cframe, env, globals);
            // The state array order {exp, frame, env, globals} must match the casts in call case
            // 11. Reordering either side makes the cast fail at run time.
            return source1.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 11, new object[] { exp, cf0, env, globals }));
        }
        /// <summary>
        /// Target of promise label 11. It forwards unchanged, so the promised path and a direct
        /// call match identically.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSecondAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSecondAlternativeBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the incoming frame unchanged when exp is equalp to VbPropertyNames.OneValue, and
        /// theEmptyStream otherwise. env and globals are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(VbPropertyNames.OneValue)) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Checks that exp has the functor z1228619. wfeFunctorCheckExpression returns null on a
        /// mismatch, and that gives theEmptyStream here. On success, only the operand list (the
        /// cdr) is passed on to the tail check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondAlternativeBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null) {
                // The cast through object treats the checked term as a Compound, so that its cdr,
                // the operand list, can be taken.
                return MatchSecondAlternativeTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one operand, and it must be equalp to VbBsSolidConstant.
        /// z1228619(VbBsSolidConstant) returns the frame, while z1228619(),
        /// z1228619(VbBsSolidConstant, x) and z1228619(y) give theEmptyStream. The nil test comes
        /// first, so cdr and car are read only on a non-empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbPropertyNames.VbBsSolidConstant)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Mirror of InterleaveSecondAlternative for the ZeroValue/VbTransparentConstant case. Its
        /// promised z1228619 test uses label 10, which call routes to DispatchFirstAlternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveFirstAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // cf1 keeps the incoming frame for the promise.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf1 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source2 = MatchFirstMarker(exp, cframe, env, globals);
            // The state layout must match the casts in call case 10.
            return source2.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 10, new object[] { exp, cf1, env, globals }));
        }
        /// <summary>
        /// Target of promise label 10. It forwards to the z1228619 functor check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFirstAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFirstAlternativeBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame unchanged when exp is equalp to VbPropertyNames.ZeroValue, and
        /// theEmptyStream otherwise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(VbPropertyNames.ZeroValue)) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same z1228619 functor check as MatchSecondAlternativeBody, but it leads to the
        /// VbTransparentConstant operand test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstAlternativeBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null) {
                return MatchFirstAlternativeTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Succeeds only for a single operand equalp to VbTransparentConstant.
        /// z1228619(VbTransparentConstant) matches, but z1228619(VbTransparentConstant, x) does
        /// not.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbPropertyNames.VbTransparentConstant)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Recognizes m228438 terms for the second branch of ResolveRuleBody and passes their
        /// operand list to ChainSubgoalsFromList. Any other functor gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdAlternativeBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) != null) {
                return ChainSubgoalsFromList((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches an m228438 operand list in two steps. First, the first operand must be a
        /// z1228417 pair. Then, for each frame that yields, call label 9 requires the remaining
        /// operands to be exactly one item and binds it to z1228567. An empty list fails at once.
        /// Trace: (z1228417(a, b), v) binds z1228365 to a, m228414 to b and z1228567 to v.
        /// (z1228417(a, b)) alone, or followed by two more items, gives theEmptyStream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainSubgoalsFromList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                // Only the first operand is matched here. The rest are checked per frame in the
                // flatmap step.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable source3 = ResolveOperandGoal(exp.car, cframe, env, globals);
                // flatmap hands each frame from source3 to call case 9 as arg. The state {rest,
                // env, globals} must match that case's casts.
                return source3.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 9, new object[] { exp.cdr, env, globals }));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Second step of ChainSubgoalsFromList, reached through call label 9. cframe already holds
        /// the z1228365 and m228414 bindings from ResolveOperandGoal, and z1228567 is added on top
        /// only when exactly one operand remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperandFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            } else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Matches the first m228438 operand against z1228417. It performs the same checks as
        /// MatchOperandGoalBody and serves the chained path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveOperandGoal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindOperandPairFrame((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Length() must be exactly 2, so z1228417(a) and z1228417(a, b, c) give theEmptyStream.
        /// z1228365 takes the first operand and m228414 the second, in that order, and both are
        /// added to the incoming frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Matches the whole head against z1228417 for the pair branch of ResolveRuleBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchOperandGoalBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindOperandPairTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same length rule and bindings as BindOperandPairFrame. The pair branch reads only
        /// z1228365 from this frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperandPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Arity check for closureid 2. It applies the same one-element rule and z1228431 binding
        /// as BindSingleArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleGoalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            } else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for closureid 2. It forwards to ResolveAssertionMain, with the z1228431
        /// frame already adjoined by apply.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAssertionSecond(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveAssertionMain(env, globals);
        }
        /// <summary>
        /// Same two-shape dispatch as ResolveRuleBody, and its pair branch builds the same term.
        /// The m228438 branch continues through AssertAndQueryRest and BuildAssertionGoal, whose
        /// classified value is a single m228402 application rather than a nested chain. When
        /// neither shape matches, the result is Compound.nil.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveAssertionMain(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val3 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Pair shape z1228417(a, b), tried first. It binds z1228365 and m228414.
            if ((val3 = MatchAssertionHeadBody(head, cframe3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val3.getHead());
                // Result: m228400 applied to [z1228401(a), m228402(BorderStyleMemberName)], with a
                // taken from z1228365. This is identical to the pair result for closureid 3.
                return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // m228438(z1228417(a, b), v) shape. The adjoined frame also carries z1228567, which
            // BuildAssertionGoal reads.
            if ((val3 = MatchAssertionThirdBody(head, cframe3, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val3.getHead());
                return AssertAndQueryRest(env, globals);
            }
            val3 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // No shape matched, so Compound.nil is returned as the call's value.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Defines m228732 from BuildAssertionGoal, then wraps it exactly as ResolveRuleTail does.
        /// Trace: when v equals OneValue, the result is z1228439 applied to [m228400(z1228401(a),
        /// m228402(BorderStyleMemberName)), m228402(BorderStyleFixed3DName)].
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertAndQueryRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.m228732, BuildAssertionGoal(env, globals))).forceAllSolutions();
            // Reads m228732 back, so the definition made before this line must come first.
            return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228732).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Classifies the z1228567 value with the same tests, in the same order, as
        /// ResolveRuleConsequent, but returns flat terms. ZeroValue or
        /// z1228619(VbTransparentConstant) gives m228402([BorderStyleNoneName]). OneValue or
        /// z1228619(VbBsSolidConstant) gives m228402([BorderStyleFixed3DName]). Anything else takes
        /// the shared conversion fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAssertionGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.z1228567).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val4 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The ZeroValue or z1228619(VbTransparentConstant) case, tried before the OneValue
            // case.
            if ((val4 = InterleaveAssertionAlternative(head, cframe4, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val4.getHead());
                // BorderStyleNoneName is wrapped as a one-element list cached in
                // ReservedCompound02.
                return env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound02 ?? (VbPropertyNames.ReservedCompound02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleNoneName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            // The OneValue or z1228619(VbBsSolidConstant) case.
            if ((val4 = InterleaveAssertionSecond(head, cframe4, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val4.getHead());
                // BorderStyleFixed3DName is wrapped as a one-element list cached in
                // ReservedCompound01.
                return env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound01 ?? (VbPropertyNames.ReservedCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleFixed3DName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            val4 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Adjoins the frame from PairFrame.nil, with no match bindings, before the fallback,
            // as ResolveRuleConsequent does.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val4.getHead());
            // Same fallback term as ResolveRuleConsequent: m228622 applied over
            // z1228501(m229128(), the whole z1228567 value) and z1228623(BorderStyleTypeName).
            return env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228623).apply((VbPropertyNames.ReservedCompound03 ?? (VbPropertyNames.ReservedCompound03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// OneValue/VbBsSolidConstant test for closureid 2. Its promised z1228619 check uses label
        /// 8, which call routes to DispatchAssertionSecond.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAssertionSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf2 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source4 = MatchAssertionSecondMarker(exp, cframe, env, globals);
            // The state {exp, cf2, env, globals} must match the casts in call case 8.
            return source4.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 8, new object[] { exp, cf2, env, globals }));
        }
        /// <summary>
        /// Target of promise label 8.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAssertionSecond(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAssertionSecondBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame unchanged when exp is equalp to OneValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionSecondMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(VbPropertyNames.OneValue)) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// The functor must be z1228619. The operand list then goes to MatchAssertionSecondTail.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionSecondBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null) {
                return MatchAssertionSecondTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one operand, equalp to VbBsSolidConstant. The nil test guards the cdr
        /// and car reads.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionSecondTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbPropertyNames.VbBsSolidConstant)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// ZeroValue/VbTransparentConstant test for closureid 2. Its promised check uses label 7,
        /// which call routes to DispatchAssertionAlternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveAssertionAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf3 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source5 = MatchAssertionMarker(exp, cframe, env, globals);
            // The state layout must match the casts in call case 7.
            return source5.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 7, new object[] { exp, cf3, env, globals }));
        }
        /// <summary>
        /// Target of promise label 7.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchAssertionAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchAssertionAlternativeBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame unchanged when exp is equalp to ZeroValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(VbPropertyNames.ZeroValue)) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// z1228619 functor check, made before the VbTransparentConstant operand test.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionAlternativeBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null) {
                return MatchAssertionAlternativeTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly one operand, equalp to VbTransparentConstant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbPropertyNames.VbTransparentConstant)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// m228438 functor check for the second branch of ResolveAssertionMain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionThirdBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) != null) {
                return ChainAssertionSubgoals((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same two-step chain as ChainSubgoalsFromList. The first operand must be a z1228417 pair,
        /// and then call label 6 binds the single remaining operand to z1228567. An empty operand
        /// list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainAssertionSubgoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable source6 = MatchAssertionGoalBody(exp.car, cframe, env, globals);
                // The state {rest, env, globals} must match call case 6, which receives each frame
                // from source6 as arg.
                return source6.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[] { exp.cdr, env, globals }));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached through call label 6. It adds z1228567 to a frame that already holds z1228365
        /// and m228414, but only when exactly one operand remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            } else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// z1228417 check on the first m228438 operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionGoalBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindAssertionPairFrame((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires exactly two operands. z1228365 gets the first and m228414 the second.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// z1228417 check on the whole head, for the pair branch of ResolveAssertionMain.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAssertionHeadBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindAssertionPairTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same length-2 rule and bindings as BindAssertionPairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAssertionPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Arity check for closureid 1. Only one-element lists succeed, and the element is bound to
        /// z1228431.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleAssertionArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            } else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for closureid 1. It forwards to ResolveQueryBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQueryEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveQueryBody(env, globals);
        }
        /// <summary>
        /// Same dispatch and pair-branch term as ResolveAssertionMain. Its m228438 branch uses
        /// BuildQueryGoal, which returns the same flat terms as BuildAssertionGoal, so closureids 1
        /// and 2 give identical results for the same argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQueryBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val17 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe17 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Pair shape, tried first. It binds z1228365 and m228414.
            if ((val17 = MatchQueryPairBody(head, cframe17, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val17.getHead());
                return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // m228438 shape. It also binds z1228567 for BuildQueryGoal.
            if ((val17 = MatchQuerySecondBody(head, cframe17, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val17.getHead());
                return AssertQueryRest(env, globals);
            }
            val17 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // No shape matched, so Compound.nil is returned.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Defines m228732 from BuildQueryGoal and wraps it with z1228439 alongside the pair term.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertQueryRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.m228732, BuildQueryGoal(env, globals))).forceAllSolutions();
            // The definition made before this line must precede this read of m228732.
            return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228732).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Classifies exactly as BuildAssertionGoal does. ZeroValue or
        /// z1228619(VbTransparentConstant) gives m228402([BorderStyleNoneName]), OneValue or
        /// z1228619(VbBsSolidConstant) gives m228402([BorderStyleFixed3DName]), and anything else
        /// gives the shared fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.z1228567).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val18 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe18 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // None test first. Its promised functor check goes through label 4.
            if ((val18 = InterleaveQueryFirst(head, cframe18, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val18.getHead());
                return env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound02 ?? (VbPropertyNames.ReservedCompound02 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleNoneName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            // Fixed3D test second. Its promised functor check goes through label 5.
            if ((val18 = InterleaveQueryAlternative(head, cframe18, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val18.getHead());
                return env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound01 ?? (VbPropertyNames.ReservedCompound01 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleFixed3DName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals);
            }
            val18 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The fallback runs under a frame from PairFrame.nil, with no match bindings.
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val18.getHead());
            // Converts the whole z1228567 value, as in the other groups.
            return env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228623).apply((VbPropertyNames.ReservedCompound03 ?? (VbPropertyNames.ReservedCompound03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// OneValue/VbBsSolidConstant test for closureid 1. Its promised check uses label 5, which
        /// call routes to DispatchQueryAlternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveQueryAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf4 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source17 = MatchQueryMarker(exp, cframe, env, globals);
            // The state layout must match the casts in call case 5.
            return source17.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 5, new object[] { exp, cf4, env, globals }));
        }
        /// <summary>
        /// Target of promise label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchQueryAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchQueryAlternativeBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame unchanged when exp is equalp to OneValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(VbPropertyNames.OneValue)) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// z1228619 functor check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryAlternativeBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null) {
                return MatchQueryAlternativeTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires a single operand, equalp to VbBsSolidConstant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbPropertyNames.VbBsSolidConstant)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// ZeroValue/VbTransparentConstant test for closureid 1. Its promised check uses label 4,
        /// which call routes to DispatchQueryFirst.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveQueryFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf5 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source18 = MatchQueryFirstMarker(exp, cframe, env, globals);
            // The state layout must match the casts in call case 4.
            return source18.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 4, new object[] { exp, cf5, env, globals }));
        }
        /// <summary>
        /// Target of promise label 4.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchQueryFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchQueryFirstBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame unchanged when exp is equalp to ZeroValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFirstMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(VbPropertyNames.ZeroValue)) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// z1228619 functor check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFirstBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null) {
                return MatchQueryFirstTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires a single operand, equalp to VbTransparentConstant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbPropertyNames.VbTransparentConstant)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// m228438 functor check for ResolveQueryBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQuerySecondBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) != null) {
                return ChainQuerySubgoals((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Two-step chain. The z1228417 pair comes first, and then call label 3 binds the single
        /// remaining operand to z1228567. An empty list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainQuerySubgoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable source19 = MatchQueryGoalBody(exp.car, cframe, env, globals);
                // The state must match the casts in call case 3, where arg supplies the frame.
                return source19.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object[] { exp.cdr, env, globals }));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached through label 3. It adds z1228567 only when exactly one operand remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            } else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// z1228417 check on the first m228438 operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryGoalBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindQueryPairFrame((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Length-2 rule. It binds z1228365 first, then m228414.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// z1228417 check on the whole head, for the pair branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchQueryPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindQueryPairTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same bindings as BindQueryPairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindQueryPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Arity check for closureid 0, with the same one-element rule and z1228431 binding as the
        /// other groups.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleQueryArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            } else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228431, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Entry point for closureid 0. It forwards to ResolveNegationBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegationEntry(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return ResolveNegationBody(env, globals);
        }
        /// <summary>
        /// Same dispatch and pair-branch term as ResolveRuleBody. Since AssertNegationRest and
        /// BuildNegationGoal match ResolveRuleTail and ResolveRuleConsequent, closureids 0 and 3
        /// give identical results for the same argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveNegationBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.z1228431).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Pair shape first.
            if ((val = MatchNegationPairBody(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead());
                return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            // m228438 shape second. It adds z1228567.
            if ((val = MatchNegationSecondBody(head, cframe, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val.getHead());
                return AssertNegationRest(env, globals);
            }
            val = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // No shape matched, so Compound.nil is returned.
            return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
        }
        /// <summary>
        /// Defines m228732 from BuildNegationGoal, then wraps it with z1228439. This is the same
        /// term that ResolveRuleTail builds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertNegationRest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolRegistry.m228732, BuildNegationGoal(env, globals))).forceAllSolutions();
            // The definition made before this line must precede this read of m228732.
            return env.lookupVariable(SymbolRegistry.z1228439).apply(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.z1228401).apply(env.lookupVariable(SymbolRegistry.z1228365).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228732).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// Same nested classification as ResolveRuleConsequent. ZeroValue or
        /// z1228619(VbTransparentConstant) gives the None chain, OneValue or
        /// z1228619(VbBsSolidConstant) gives the Fixed3D chain, and anything else gives the shared
        /// fallback.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildNegationGoal(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolRegistry.z1228567).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val2 = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((val2 = InterleaveNegationFirst(head, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val2.getHead());
                // Nested chain ending in NoneMemberName, cached in ReservedCompound05.
                return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound07 ?? (VbPropertyNames.ReservedCompound07 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.SystemNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound06 ?? (VbPropertyNames.ReservedCompound06 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.WindowsFormsNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound05 ?? (VbPropertyNames.ReservedCompound05 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.NoneMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            if ((val2 = InterleaveNegationAlternative(head, cframe2, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val2.getHead());
                // Nested chain ending in Fixed3DMemberName, cached in ReservedCompound04.
                return env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound07 ?? (VbPropertyNames.ReservedCompound07 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.SystemNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound06 ?? (VbPropertyNames.ReservedCompound06 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.WindowsFormsNamespace, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228400).apply(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound08 ?? (VbPropertyNames.ReservedCompound08 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(env.lookupVariable(SymbolRegistry.m228402).apply((VbPropertyNames.ReservedCompound04 ?? (VbPropertyNames.ReservedCompound04 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.Fixed3DMemberName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
            }
            val2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val2.getHead());
            // Shared fallback conversion of the whole z1228567 value.
            return env.lookupVariable(SymbolRegistry.m228622).apply(env.lookupVariable(SymbolRegistry.z1228501).apply(env.lookupVariable(SymbolRegistry.m229128).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228567).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.z1228623).apply((VbPropertyNames.ReservedCompound03 ?? (VbPropertyNames.ReservedCompound03 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(VbPropertyNames.BorderStyleTypeName, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals);
        }
        /// <summary>
        /// OneValue/VbBsSolidConstant test for closureid 0. Its promised check uses label 2, which
        /// call routes to DispatchNegationAlternative.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveNegationAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf6 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source33 = MatchNegationMarker(exp, cframe, env, globals);
            // The state layout must match the casts in call case 2.
            return source33.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 2, new object[] { exp, cf6, env, globals }));
        }
        /// <summary>
        /// Target of promise label 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchNegationAlternative(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchNegationAlternativeBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame unchanged when exp is equalp to OneValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(VbPropertyNames.OneValue)) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// z1228619 functor check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationAlternativeBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null) {
                return MatchNegationAlternativeTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires a single operand, equalp to VbBsSolidConstant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationAlternativeTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbPropertyNames.VbBsSolidConstant)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// ZeroValue/VbTransparentConstant test for closureid 0. Its promised check uses label 1,
        /// which call routes to DispatchNegationFirst.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InterleaveNegationFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cf7 = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source34 = MatchNegationFirstMarker(exp, cframe, env, globals);
            // The state layout must match the casts in call case 1.
            return source34.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[] { exp, cf7, env, globals }));
        }
        /// <summary>
        /// Target of promise label 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchNegationFirst(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchNegationFirstBody(exp, cframe, env, globals);
        }
        /// <summary>
        /// Returns the frame unchanged when exp is equalp to ZeroValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationFirstMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.equalp(VbPropertyNames.ZeroValue)) {
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// z1228619 functor check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationFirstBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228619)) != null) {
                return MatchNegationFirstTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Requires a single operand, equalp to VbTransparentConstant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationFirstTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(VbPropertyNames.VbTransparentConstant)) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// m228438 functor check for ResolveNegationBody.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationSecondBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.m228438)) != null) {
                return ChainNegationSubgoals((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Two-step chain. The z1228417 pair comes first, and then call label 0 binds the single
        /// remaining operand to z1228567. An empty list fails at once.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainNegationSubgoals(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable source35 = MatchNegationGoalBody(exp.car, cframe, env, globals);
                // The state must match the casts in call case 0.
                return source35.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Reached through label 0. It adds z1228567 only when exactly one operand remains.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
            } else {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228567, exp.car));
                return cframe;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// z1228417 check on the first m228438 operand.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationGoalBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindNegationPairFrame((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Length-2 rule. It binds z1228365, then m228414.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationPairFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// z1228417 check on the whole head, for the pair branch.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNegationPairBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolRegistry.z1228417)) != null) {
                return BindNegationPairTail((((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr), cframe, env, globals);
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Same bindings as BindNegationPairFrame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNegationPairTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if (exp.Length() == 2) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.z1228365, exp.car));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.m228414, exp.car));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            return cframe;
        }
        /// <summary>
        /// Re-entry point for deferred work. Labels 1, 2, 4, 5, 7, 8, 10 and 11 come from
        /// GenericPromise; they unpack {exp, frame, env, globals} into a Dispatch method. Labels 0,
        /// 3, 6 and 9 come from the GenericInternalFunction given to flatmap; they unpack {rest,
        /// env, globals} and take the frame from arg. Any other label leaves ret null. Each label
        /// used above must keep its case here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable ret = null;
            // Each case casts the state items in the exact order their creator packed them. A
            // mismatch throws InvalidCastException at run time.
            switch (label) {
            case 11 :
                // Label 11 is the OneValue/VbBsSolidConstant functor test for closureid 3.
                ret = DispatchSecondAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 10 :
                // Label 10 is the ZeroValue/VbTransparentConstant functor test for closureid 3.
                ret = DispatchFirstAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 9 :
                // Label 9: arg is a frame produced by the pair match in ChainSubgoalsFromList, and
                // state[0] is the remaining operand list.
                ret = BindSingleOperandFrame((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 8 :
                // Label 8 is the Fixed3D functor test for closureid 2.
                ret = DispatchAssertionSecond((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 7 :
                // Label 7 is the None functor test for closureid 2.
                ret = DispatchAssertionAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 6 :
                // Label 6: the frame comes from ChainAssertionSubgoals.
                ret = BindAssertionOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 5 :
                // Label 5 is the Fixed3D functor test for closureid 1.
                ret = DispatchQueryAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 4 :
                // Label 4 is the None functor test for closureid 1.
                ret = DispatchQueryFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 3 :
                // Label 3: the frame comes from ChainQuerySubgoals.
                ret = BindQueryOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            case 2 :
                // Label 2 is the Fixed3D functor test for closureid 0.
                ret = DispatchNegationAlternative((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 1 :
                // Label 1 is the None functor test for closureid 0.
                ret = DispatchNegationFirst((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[2], (Zenletia.Kablok.Runtime.evaluator.Globals) state[3]);
                break;
            case 0 :
                // Label 0: the frame comes from ChainNegationSubgoals.
                ret = BindNegationOperand((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1], (Zenletia.Kablok.Runtime.evaluator.Globals) state[2]);
                break;
            }
            return ret;
        }
        /// <summary>
        /// Selects the rule group in apply: 3, 2, 1 and 0 lead to ResolveRuleWithEnv,
        /// ResolveAssertionSecond, ResolveQueryEntry and ResolveNegationEntry respectively. getcopy
        /// carries it over. The field is public and writable, so changing it switches the group
        /// used by later calls.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores the id and passes env to ClosureAtom. globals is accepted but not stored, which
        /// is why getcopy can pass null.
        /// </summary>
        public QueryClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) :
                base(env) {
            closureid = cid;
        }

        /// <summary>
        /// Applies the closure to an argument list. The group's arity check runs first. On success,
        /// its frame is adjoined to the closure's env, and the group's entry method computes the
        /// value. On an arity failure, the second parameter exp decides the outcome. Example: if
        /// args holds one term whose head is z1228417(a, b), any closureid returns
        /// m228400(z1228401(a), m228402(BorderStyleMemberName)). With args (a, b), the exp handling
        /// below applies instead.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable val1 = null;
            // An id outside 0 to 3 matches no case. val1 then stays null, the exp handling below
            // is skipped, and null is returned.
            switch (closureid) {
            case 3 :
                // closureid 3: one-element check, then ResolveRuleWithEnv.
                val1 = BindSingleArgument(args, env, globals);
                if (val1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // The frame is adjoined to this closure's own env, the one captured at
                    // construction or by getcopy.
                    val = ResolveRuleWithEnv(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val1.getHead()), globals);
                }
                break;
            case 2 :
                // closureid 2: one-element check, then ResolveAssertionSecond.
                val1 = BindSingleGoalArgument(args, env, globals);
                if (val1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    val = ResolveAssertionSecond(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val1.getHead()), globals);
                }
                break;
            case 1 :
                // closureid 1: one-element check, then ResolveQueryEntry.
                val1 = BindSingleAssertionArgument(args, env, globals);
                if (val1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    val = ResolveQueryEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val1.getHead()), globals);
                }
                break;
            case 0 :
                // closureid 0: one-element check, then ResolveNegationEntry.
                val1 = BindSingleQueryArgument(args, env, globals);
                if (val1 != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    val = ResolveNegationEntry(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)val1.getHead()), globals);
                }
                break;
            }
            // Runs only after a failed arity check. A successful check never reaches it, even when
            // the group returned Compound.nil for an unmatched shape.
            if (val1 == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                // Reference comparison with the z1228387 symbol. That value of exp turns the
                // failure into theEmptyStream.
                if (exp == SymbolRegistry.z1228387) {
                    val = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    val = exp;
                } else {
                    // Any exp that is not a symbol aborts the call with an
                    // OutOfTheLanguageException that carries exp.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            // Returns the group's term, Compound.nil for an unmatched shape, or the value chosen
            // by the exp handling above.
            return val;
        }

        /// <summary>
        /// Binds the same rule group to a new environment. globals is passed as null because the
        /// constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new QueryClosure2(closureid, env, null);
        }
    }
}
