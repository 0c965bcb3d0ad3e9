namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq {
    /// <summary>
    /// One closure type serves four rules: closureid 3 is size-property references, 2 is
    /// coordinate-property references, 1 is a two-argument integer force and 0 is a five-argument
    /// coordinate conversion. Every Match* method returns either a frame-bearing stream or
    /// KStream.theEmptyStream, and callers test for failure by reference equality with that
    /// singleton.
    /// </summary>
    [System.Serializable]
    public class CoordinatePropertyRules : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry matcher for rule 3: the argument list must be exactly (nomfun ref). Nomfun is
        /// bound from the first element, and the second element goes to MatchSizePropertyReference.
        /// Any other length yields the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSizePropertyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Matching starts from the empty PairFrame.nil, so the only bindings come from what
            // this chain adds. With addBinding the result is reassigned, never changed in place.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                // The first argument is bound as given, with no check on its shape, so any
                // expression is accepted in the Nomfun slot.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Nomfun, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // After the first element is consumed, exactly one must remain, i.e. exp is not nil
            // and its cdr is nil. Example: (f r) leaves (r) and continues. (f) leaves nil, and (f
            // r s) leaves (r s) whose cdr is not nil; both fail here.
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!isEmpty) {
                // Only the single remaining element is handed on; the Nomfun binding is already in
                // cframe.
                return MatchSizePropertyReference(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the reference as a dot expression. For each frame that produces, it then adds a
        /// Ref binding holding the whole reference expression, so Ref is bound after WSymbol and
        /// Val.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSizePropertyReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchSizePropertyDot(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
            CoordinatePropertyRules owner = this;
            // Label 13 routes each frame of matches to BindSizePropertyRef through the switch in
            // call.
            int label = 13;
            // Layout for flatmap functions is [exp, env, globals]; the frame itself comes in later
            // as call's arg, so it is not stored here.
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            // flatmap runs the label-13 function on each solution from the dot match. An empty
            // matches stream therefore gives no Ref binding at all.
            return source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, state))));
        }
        /// <summary>
        /// Adds Ref bound to the unmodified reference expression and returns the frame as a
        /// one-frame result. env and globals go unused.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSizePropertyRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Ref, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// Accepts only an expression that WfeHelper.wfeFunctorCheckExpression accepts for
        /// DotMarker. The operand list after the functor, its cdr, then goes to
        /// MatchSizePropertyDotArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSizePropertyDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The helper's return value replaces exp; a null return means the dot shape did not
            // match, which becomes the empty stream.
            if ((((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotMarker))) != null)) {
                return MatchSizePropertyDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Operands of the dot must be exactly two: the object part, bound as WSymbol, and a member
        /// part matched by MatchSizePropertyId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSizePropertyDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                // WSymbol is bound before the member is examined, so every frame that survives
                // MatchSizePropertyId carries it.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.WSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Same exactly-one-left test as in MatchSizePropertyArgs: a dot with one operand or
            // with three or more operands fails.
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!isEmpty) {
                return MatchSizePropertyId(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the member part against the allowed identifiers. Every frame produced then gets
        /// Val bound to the whole member expression (the Id compound, not just its name).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSizePropertyId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchSizeIdAlternatives(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
            CoordinatePropertyRules owner = this;
            // Label 12 routes each member-match frame to BindSizePropertyVal.
            int label = 12;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, state))));
        }
        /// <summary>
        /// Binds Val to the member expression as passed in; ReplaceSizeProperty later reads the
        /// name back out of this binding.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSizePropertyVal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Val, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// Allows the member to be either the third or the fourth coordinate property identifier.
        /// The third-property match is computed now, and the fourth-property match is passed as a
        /// promise to interleave.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSizeIdAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The incoming frame is saved in the promise state, so the fourth-property alternative
            // starts from the same bindings as the third-property one. It does not see anything
            // the first alternative added.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchThirdSizeId(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
            CoordinatePropertyRules owner = this;
            // Label 11 makes the promise call MatchFourthSizeIdDelayed with the saved exp, frame,
            // env and globals.
            int label = 11;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            // The two alternatives are combined with interleave. At most one can succeed for a
            // given name unless the two property constants are equalp to each other.
            return source.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, label, state))));
        }
        /// <summary>
        /// Target of label 11; forwards unchanged to MatchFourthSizeId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthSizeIdDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFourthSizeId(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires an IdMarker functor and passes the identifier's operand list to
        /// MatchFourthSizeIdArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthSizeId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker))) != null)) {
                return MatchFourthSizeIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds when the Id has exactly one operand and it is equalp to
        /// Constants.FourthCoordinateProperty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthSizeIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Trace: an operand list of nil makes the ternary true; otherwise it is true if there
            // is a second operand or the first is not equalp to the constant. The outer ! turns
            // "true" into failure. So (p), with p equalp to the constant, returns cframe, while ()
            // and (p q) return the empty stream.
            if ((!(((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Constants.FourthCoordinateProperty))))))) {
                // No binding is added: on success the incoming frame itself is returned as the
                // result stream, and Val is bound afterwards by the label-12 step.
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third-property counterpart of MatchFourthSizeId, with the same IdMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdSizeId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker))) != null)) {
                return MatchThirdSizeIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same test as MatchFourthSizeIdArgs, but against Constants.ThirdCoordinateProperty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdSizeIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Constants.ThirdCoordinateProperty))))))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builder for rule 3, run in an env that holds Nomfun, WSymbol, Val and Ref.
        /// IsExpressionType is applied to (WSymbol, ReplacedObjectType), and only its head is
        /// checked, by reference, against Globals.FALSE. If it is FALSE, the whole Ref is wrapped
        /// as ForceType(IntegerMarker(), Ref); any other head goes to ReplaceSizeProperty.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertSizeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // The FALSE branch builds the same expression as ForceIntegerReference, with arguments
            // listed right to left through crossCons and ending in Compound.nil.
            return (System.Object.ReferenceEquals(env.lookupVariable(SymbolAtoms.IsExpressionType).apply(env.lookupVariable(SymbolAtoms.WSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Constants.ReplacedObjectType)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? env.lookupVariable(SymbolAtoms.ForceType).apply(env.lookupVariable(SymbolAtoms.IntegerMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.Ref).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals) : ReplaceSizeProperty(env, globals));
        }
        /// <summary>
        /// Chooses a replacement identifier by the member name: third-property references become
        /// IdKeyword(ThirdPropertyReplacement) and all others become
        /// IdKeyword(FourthPropertyReplacement). The choice is stored as Result, and when
        /// GenerateCsharp is not FALSE it is wrapped in CastKeyword(Result, IntegerKeyword()).
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReplaceSizeProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Result is defined in the same env that is later read and set, so the definition made
            // here is what lookupVariable(Result) finds on the following lines.
            Zenletia.Kablok.Runtime.evaluator.environments.Environment definingEnv = env;
            Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom resultSymbol = SymbolAtoms.Result;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable replacement;
            // MUtils.the_sexecuting is given IdName and the Val binding, and its result is
            // compared with ThirdCoordinateProperty through IsEqual. Any head other than
            // Globals.FALSE counts as equal. Since the matcher only lets third or fourth
            // identifiers through, the else branch covers the fourth one.
            if ((!(System.Object.ReferenceEquals(env.lookupVariable(SymbolAtoms.IsEqual).apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolAtoms.IdName, env.lookupVariable(SymbolAtoms.Val)).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Constants.ThirdCoordinateProperty)).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))) {
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdIdKeyword = env.lookupVariable(SymbolAtoms.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound thirdIdArgs;
                // The one-element argument list (ThirdPropertyReplacement) is built on first use
                // and cached in the static Constants.ThirdPropertyReplacementArgs. Later calls
                // reuse the same Compound instance.
                if ((((object)(Constants.ThirdPropertyReplacementArgs) != null))) {
                    thirdIdArgs = Constants.ThirdPropertyReplacementArgs;
                } else {
                    thirdIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.ThirdPropertyReplacement, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    // Stores the new list so that every later call on any instance shares it; this
                    // assignment is why Constants must be writable.
                    Constants.ThirdPropertyReplacementArgs = thirdIdArgs;
                }
                // IdKeyword is looked up in env at each call, not cached, so a rebinding of
                // IdKeyword in the environment takes effect.
                replacement = thirdIdKeyword.apply(thirdIdArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            } else {
                // Mirror of the branch above for FourthPropertyReplacement, with its own static
                // cache.
                Zenletia.Kablok.Runtime.evaluator.streams.Flowable fourthIdKeyword = env.lookupVariable(SymbolAtoms.IdKeyword);
                Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound fourthIdArgs;
                // Cached on first use in Constants.FourthPropertyReplacementArgs, in the same way
                // as the third-property list.
                if ((((object)(Constants.FourthPropertyReplacementArgs) != null))) {
                    fourthIdArgs = Constants.FourthPropertyReplacementArgs;
                } else {
                    fourthIdArgs = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(Constants.FourthPropertyReplacement, ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
                    Constants.FourthPropertyReplacementArgs = fourthIdArgs;
                }
                // Example: member (Id p) with p equalp to FourthCoordinateProperty gives IdKeyword
                // applied to (FourthPropertyReplacement).
                replacement = fourthIdKeyword.apply(fourthIdArgs, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
            }
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(definingEnv.defineVariable(resultSymbol, replacement))).forceAllSolutions();
            (System.Object.ReferenceEquals(env.lookupVariable(SymbolAtoms.GenerateCsharp).getHead(), Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) ? Zenletia.Kablok.Runtime.evaluator.Globals.TRUE : env.setVariable(SymbolAtoms.Result, env.lookupVariable(SymbolAtoms.CastKeyword).apply(env.lookupVariable(SymbolAtoms.Result).crossCons(env.lookupVariable(SymbolAtoms.IntegerKeyword).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals))).forceAllSolutions();
            // Returns Result after both forceAllSolutions calls have run. Example: with
            // GenerateCsharp not FALSE this is CastKeyword(IdKeyword(...), IntegerKeyword());
            // otherwise it is the bare IdKeyword result.
            return env.lookupVariable(SymbolAtoms.Result);
        }
        /// <summary>
        /// Entry matcher for rule 2, with the same exactly-two-arguments shape as
        /// MatchSizePropertyArgs: Nomfun is bound from the first argument and the second is matched
        /// as a coordinate property reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinatePropertyArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Nomfun, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // A length check on the remaining list: exactly one element must remain after Nomfun,
            // otherwise the empty stream.
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!isEmpty) {
                // The second argument goes to MatchCoordinatePropertyReference, where the dotted
                // and bare forms are tried.
                return MatchCoordinatePropertyReference(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Tries the dotted and the bare identifier forms, then adds Ref, bound to the whole
        /// reference, to each frame either form produces.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinatePropertyReference(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchCoordinatePropertyAlternatives(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
            CoordinatePropertyRules owner = this;
            // Label 9 routes each frame to BindCoordinatePropertyRef.
            int label = 9;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, state))));
        }
        /// <summary>
        /// Adds Ref bound to the whole second argument. For the bare form this is the Id expression
        /// itself; for the dotted form it is the dot expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCoordinatePropertyRef(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Ref, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// The first alternative is the dotted form (Dot w (Id name)). The second, passed as a
        /// promise, is a bare (Id name), which binds Val but not WSymbol.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinatePropertyAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Both alternatives start from this frame, so the bare form does not inherit the
            // WSymbol binding the dotted form may have added.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchCoordinatePropertyDot(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
            CoordinatePropertyRules owner = this;
            // Label 8 makes the promise call MatchBareIdDelayed with the saved arguments.
            int label = 8;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            // interleave merges the two alternative streams; a reference that matches neither
            // gives the empty stream.
            return source.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, label, state))));
        }
        /// <summary>
        /// Target of label 8; forwards to MatchBareId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBareIdDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchBareId(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires an IdMarker functor and matches its operand list in MatchBareIdArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBareId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker))) != null)) {
                return MatchBareIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one operand and hands it, the name itself, to MatchBareIdName.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBareIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Without the outer negation: nil, or a cdr that is not nil, means failure. Example:
            // (p) continues with p, while () and (p q) give the empty stream.
            if ((((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : ((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            } else {
                // exp.car is the identifier name, so the later Val binding holds a name, not an Id
                // compound as in the dotted case.
                return MatchBareIdName(exp.car, cframe, env, globals);
            }
        }
        /// <summary>
        /// Checks the name against the four coordinate property constants, then binds Val to the
        /// name in each frame that succeeds.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBareIdName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchPropertyNameAlternatives(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
            CoordinatePropertyRules owner = this;
            // Label 7 routes each frame to BindBareIdVal.
            int label = 7;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, state))));
        }
        /// <summary>
        /// Binds Val to the bare name. The dotted branch's BindCoordinatePropertyVal binds the Id
        /// expression instead.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindBareIdVal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Val, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// Tries the first property name now and chains the second, third and fourth through
        /// promises with labels 6, 5 and 4, each of which interleaves one name check with the next
        /// promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyNameAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = IsFirstPropertyName(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
            CoordinatePropertyRules owner = this;
            // Label 6 starts the chain in call: the second-name check is interleaved with a
            // promise for label 5.
            int label = 6;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            return source.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, label, state))));
        }
        /// <summary>
        /// The name check is equalp on the expression as given, without unwrapping. On success the
        /// incoming frame is returned unchanged as the single match.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsFourthPropertyName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Constants.FourthCoordinateProperty))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third-name check, same form as the fourth; reached through label 5.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsThirdPropertyName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Constants.ThirdCoordinateProperty))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second-name check; reached through label 6.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsSecondPropertyName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Constants.SecondCoordinateProperty))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First-name check; run directly by MatchPropertyNameAlternatives, not through a promise.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable IsFirstPropertyName(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((exp.equalp(Constants.FirstCoordinateProperty))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Dotted form for rule 2: requires the DotMarker functor and matches its operand list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinatePropertyDot(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.DotMarker))) != null)) {
                return MatchCoordinatePropertyDotArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Dot operands must be exactly (w member). w is bound as WSymbol and the member is matched
        /// in MatchCoordinatePropertyId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinatePropertyDotArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            bool isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
            if (!isEmpty) {
                // WSymbol is bound before the member check; frames from failed member checks never
                // reach apply, so this binding only shows up together with a matching member.
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.WSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // Exactly one operand must remain after w, or the dotted form fails.
            isEmpty = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            if (!isEmpty) {
                return MatchCoordinatePropertyId(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(exp.car)), cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches the member against the four Id forms, then binds Val to the whole member
        /// expression in each resulting frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinatePropertyId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchPropertyIdAlternatives(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
            CoordinatePropertyRules owner = this;
            // Label 3 routes each frame to BindCoordinatePropertyVal.
            int label = 3;
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return source.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(owner, label, state))));
        }
        /// <summary>
        /// Binds Val to the Id compound as matched; env and globals are not used.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCoordinatePropertyVal(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Val, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
            return cframe;
        }
        /// <summary>
        /// The first property Id is tried now. The second, third and fourth follow through labels
        /// 2, 1 and 0, each interleaving one Id match with a promise for the next.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPropertyIdAlternatives(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Each link in the chain copies this saved frame into its own promise state, so all
            // four Id checks start from the same bindings.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame savedFrame = cframe;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matches = null;
            matches = MatchFirstPropertyId(exp, cframe, env, globals);
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable source = matches;
            CoordinatePropertyRules owner = this;
            // Label 2 begins the chain: the second-Id match is interleaved with a promise for
            // label 1.
            int label = 2;
            object[] state = new object[4];
            state[0] = exp;
            state[1] = savedFrame;
            state[2] = env;
            state[3] = globals;
            return source.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(owner, label, state))));
        }
        /// <summary>
        /// Target of label 0; forwards to MatchFourthPropertyId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthPropertyIdDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchFourthPropertyId(exp, cframe, env, globals);
        }
        /// <summary>
        /// Called from label 1; forwards to MatchThirdPropertyId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdPropertyIdDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchThirdPropertyId(exp, cframe, env, globals);
        }
        /// <summary>
        /// Called from label 2; forwards to MatchSecondPropertyId.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPropertyIdDelayed(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return MatchSecondPropertyId(exp, cframe, env, globals);
        }
        /// <summary>
        /// Requires an IdMarker functor and checks its operand list against the fourth property
        /// constant.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthPropertyId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker))) != null)) {
                return MatchFourthPropertyIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Succeeds only for exactly one operand equalp to FourthCoordinateProperty, returning
        /// cframe unchanged; the test is the same as in MatchFourthSizeIdArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFourthPropertyIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Constants.FourthCoordinateProperty))))))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Third-property Id match, with the same IdMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdPropertyId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker))) != null)) {
                return MatchThirdPropertyIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one operand equalp to ThirdCoordinateProperty, otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdPropertyIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Constants.ThirdCoordinateProperty))))))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second-property Id match, with the same IdMarker check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPropertyId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker))) != null)) {
                return MatchSecondPropertyIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one operand equalp to SecondCoordinateProperty, otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPropertyIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Constants.SecondCoordinateProperty))))))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// First-property Id match; MatchPropertyIdAlternatives calls it directly.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPropertyId(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, SymbolAtoms.IdMarker))) != null)) {
                return MatchFirstPropertyIdArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((object)(exp))).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Exactly one operand equalp to FirstCoordinateProperty, otherwise the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPropertyIdArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((!(((((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) ? true : (((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || !exp.car.equalp(Constants.FirstCoordinateProperty))))))) {
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builder for rule 2, also used per frame through label 10. It returns ForceType applied
        /// to (IntegerMarker(), Ref), wrapping the whole matched reference, dotted or bare.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceIntegerReference(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.ForceType).apply(env.lookupVariable(SymbolAtoms.IntegerMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.Ref).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Entry matcher for rule 1: binds Nomfun and XSymbol from an argument list of exactly two
        /// elements. No shape check is made on either.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchForceIntegerArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Length() must be exactly 2. Example: (f x) binds Nomfun=f and XSymbol=x; (f) or (f x
            // y) gives the empty stream.
            if ((((exp.Length() == 2)))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Nomfun, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.XSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                // The frame is returned as the whole result. The exp = exp.cdr steps above only
                // move the cursor and leave it at nil.
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builder for rule 1: ForceType applied to (IntegerMarker(), XSymbol), so whatever
        /// expression was passed second is wrapped.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForceIntegerArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolAtoms.ForceType).apply(env.lookupVariable(SymbolAtoms.IntegerMarker).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Entry matcher for rule 0: needs exactly five arguments and binds them positionally. Any
        /// other length gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCoordinateConversionArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Order matters: the elements are bound in turn to NewPropertyName, OriginalInstance,
            // OriginalExpression, Value and Axis, and ConvertCoordinateProperty reads them by
            // these names.
            if ((((exp.Length() == 5)))) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.NewPropertyName, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.OriginalInstance, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.OriginalExpression, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Value, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolAtoms.Axis, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Builder for rule 0. It first defines NewValue as CoordConv applied to six arguments:
        /// OriginalExpression, EvalTwipsToPixels(TwipsConversionArgument, Value),
        /// GetScalemode(Value), CoordPixel, GetScalemode(OriginalExpression) and Axis.
        /// forceAllSolutions runs that definition before the return line reads NewValue.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConvertCoordinateProperty(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolAtoms.NewValue, env.lookupVariable(SymbolAtoms.CoordConv).apply(env.lookupVariable(SymbolAtoms.OriginalExpression).crossCons(env.lookupVariable(SymbolAtoms.EvalTwipsToPixels).apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(Constants.TwipsConversionArgument)).crossCons(env.lookupVariable(SymbolAtoms.Value).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.GetScalemode).apply(env.lookupVariable(SymbolAtoms.Value).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.CoordPixel).crossCons(env.lookupVariable(SymbolAtoms.GetScalemode).apply(env.lookupVariable(SymbolAtoms.OriginalExpression).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.Axis).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals)))).forceAllSolutions();
            // Returns AssignKeyword(DotKeyword(ResArrow(OriginalInstance),
            // IdKeyword(NewPropertyName)), NewValue). The result is an assignment of the converted
            // value to the renamed property on the original instance.
            return env.lookupVariable(SymbolAtoms.AssignKeyword).apply(env.lookupVariable(SymbolAtoms.DotKeyword).apply(env.lookupVariable(SymbolAtoms.ResArrow).apply(env.lookupVariable(SymbolAtoms.OriginalInstance).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.IdKeyword).apply(env.lookupVariable(SymbolAtoms.NewPropertyName).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals).crossCons(env.lookupVariable(SymbolAtoms.NewValue).crossCons(((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))), ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(null)), globals);
        }
        /// <summary>
        /// Continuation dispatcher for every GenericPromise and GenericInternalFunction this class
        /// creates. The label picks the method, state holds the values captured when the object was
        /// built, and arg is the stream element for flatmap functions. Labels 0–14 are handled
        /// here.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            // Shared by the promise-building cases 6, 5, 2 and 1, each of which fills a fresh
            // four-slot array before creating the next promise.
            object[] promiseState;
            // Flatmap functions (labels 14, 13, 12, 10, 9, 7, 3) take their frame from arg.
            // Promises (labels 11, 8, 6, 5, 4, 2, 1, 0) take theirs from state[1] and ignore arg.
            switch (label) {
                    case 14:
                    // The frame is taken from arg.getHead() and adjoined to the closure's own env.
                    // The result goes through the static InternalFunction.addjoinresult, which is
                    // written and read at once on the next line.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    // For label 14 state holds only globals, as built in apply's case 3.
                    result = ConvertSizeProperty(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                    // Labels 13, 12, 9, 7 and 3 are the Bind* steps: state is [exp, env, globals]
                    // and the current frame is arg itself, cast directly to Frame.
                    case 13:
                    result = BindSizePropertyRef(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                    case 12:
                    result = BindSizePropertyVal(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                    // Promise for the fourth-size-Id alternative; all four state slots are passed
                    // through in order.
                    case 11:
                    result = MatchFourthSizeIdDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                    // Per-frame builder for rule 2 when apply is called with Callxoperator; same
                    // adjoin pattern as label 14.
                    case 10:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
                    result = ForceIntegerReference(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
                    break;
                    case 9:
                    result = BindCoordinatePropertyRef(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                    // Promise for the bare-Id alternative of rule 2.
                    case 8:
                    result = MatchBareIdDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                    case 7:
                    result = BindBareIdVal(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                    // Second link of the property-name chain: the second-name check is interleaved
                    // with a new promise (label 5) that carries the same four state values.
                    case 6:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondNameMatches = IsSecondPropertyName(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    CoordinatePropertyRules secondNameOwner = this;
                    int thirdNameLabel = 5;
                    promiseState = new object[4];
                    promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    result = secondNameMatches.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(secondNameOwner, thirdNameLabel, promiseState))));
                    break;
                    // Third link: the third-name check is interleaved with a promise for label 4.
                    case 5:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdNameMatches = IsThirdPropertyName(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    CoordinatePropertyRules thirdNameOwner = this;
                    int fourthNameLabel = 4;
                    promiseState = new object[4];
                    promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    result = thirdNameMatches.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(thirdNameOwner, fourthNameLabel, promiseState))));
                    break;
                    // End of the name chain: only the fourth-name check remains, so no further
                    // promise is built.
                    case 4:
                    result = IsFourthPropertyName(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
                    case 3:
                    result = BindCoordinatePropertyVal(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg))), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[2])));
                    break;
                    // Second link of the property-Id chain: the second-Id match is interleaved
                    // with a promise for label 1.
                    case 2:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable secondIdMatches = MatchSecondPropertyIdDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    CoordinatePropertyRules secondIdOwner = this;
                    int thirdIdLabel = 1;
                    promiseState = new object[4];
                    promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    result = secondIdMatches.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(secondIdOwner, thirdIdLabel, promiseState))));
                    break;
                    // Third link: the third-Id match is interleaved with a promise for label 0.
                    case 1:
                    Zenletia.Kablok.Runtime.evaluator.streams.Flowable thirdIdMatches = MatchThirdPropertyIdDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    CoordinatePropertyRules thirdIdOwner = this;
                    int fourthIdLabel = 0;
                    promiseState = new object[4];
                    promiseState[0] = ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0]));
                    promiseState[1] = ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1]));
                    promiseState[2] = ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2]));
                    promiseState[3] = ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3]));
                    result = thirdIdMatches.interleave(((Zenletia.Kablok.Runtime.evaluator.streams.Forzable)(new Zenletia.Kablok.Runtime.utils.GenericPromise(thirdIdOwner, fourthIdLabel, promiseState))));
                    break;
                    // End of the Id chain: the fourth-Id match alone.
                    case 0:
                    result = MatchFourthPropertyIdDelayed(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(state[0])), ((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[1])), ((Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[2])), ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[3])));
                    break;
            }
            // A label outside 0–14 falls through the switch and returns null.
            return result;
        }
        /// <summary>
        /// Selects which of the four rules apply runs; it is set by the constructor and copied by
        /// getcopy.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// globals is accepted but not stored; only env goes to the base ClosureAtom, where the env
        /// used by apply and call comes from.
        /// </summary>
        public CoordinatePropertyRules(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Runs the rule chosen by closureid on args. If frames came back, a non-Callxoperator exp
        /// builds the output from the head of frames only, and Callxoperator flatmaps the builder
        /// over every frame (rules 3 and 2 only). Otherwise the fallback after the switch decides.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable frames = null;
            bool flag;
            object[] state;
            // Any closureid other than 0–3 leaves frames and result null; the fallback below does
            // not treat null as the empty stream, so apply returns null.
            switch (((closureid))) {
                    case 3:
                    // Rule 3: size property reference. Example: args (f (Dot w (Id p))), with p
                    // equalp to ThirdCoordinateProperty, matches with Nomfun=f, WSymbol=w, Val=(Id
                    // p) and Ref=(Dot w (Id p)).
                    frames = MatchSizePropertyArgs(args, env, globals);
                    flag = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!flag) {
                        // exp is compared by reference with SymbolAtoms.Callxoperator; this is the
                        // only use of exp besides the fallback.
                        flag = (object)exp == (object)SymbolAtoms.Callxoperator;
                        if (!flag) {
                            // Single-result path: the head of frames is adjoined to env and
                            // ConvertSizeProperty runs in that environment.
                            result = ConvertSizeProperty(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())))), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable sizeFrames = frames;
                            CoordinatePropertyRules sizeOwner = this;
                            // Every-result path: label 14 runs ConvertSizeProperty separately for
                            // each frame in the stream.
                            int sizeLabel = 14;
                            state = new object[1];
                            state[0] = globals;
                            result = sizeFrames.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(sizeOwner, sizeLabel, state))));
                        }
                    }
                    break;
                    case 2:
                    // Rule 2: coordinate property reference, dotted or bare. The result wraps Ref
                    // in the integer force.
                    frames = MatchCoordinatePropertyArgs(args, env, globals);
                    flag = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!flag) {
                        flag = (object)exp == (object)SymbolAtoms.Callxoperator;
                        if (!flag) {
                            // Uses the head of frames; with both a dotted and a bare solution
                            // possible, only the head is used here.
                            result = ForceIntegerReference(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())))), globals);
                        } else {
                            Zenletia.Kablok.Runtime.evaluator.streams.Flowable coordinateFrames = frames;
                            CoordinatePropertyRules coordinateOwner = this;
                            // Label 10 runs ForceIntegerReference once per frame.
                            int coordinateLabel = 10;
                            state = new object[1];
                            state[0] = globals;
                            result = coordinateFrames.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(coordinateOwner, coordinateLabel, state))));
                        }
                    }
                    break;
                    case 1:
                    // Rule 1 has no Callxoperator branch: a match always builds from the head
                    // frame, whatever exp is.
                    frames = MatchForceIntegerArgs(args, env, globals);
                    flag = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!flag) {
                        result = ForceIntegerArgument(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())))), globals);
                    }
                    break;
                    case 0:
                    // Rule 0, like rule 1, builds from the head frame regardless of exp.
                    frames = MatchCoordinateConversionArgs(args, env, globals);
                    flag = (object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                    if (!flag) {
                        result = ConvertCoordinateProperty(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(frames.getHead())))), globals);
                    }
                    break;
            }
            // Fallback, reached only when the matcher returned the empty stream: with
            // Callxoperator the result is the empty stream; otherwise exp is returned when it is a
            // SymbolAtom, and anything else throws.
            flag = !((object)frames == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
            if (!flag) {
                flag = !((object)exp == (object)SymbolAtoms.Callxoperator);
                if (!flag) {
                    // In Callxoperator mode a failed match is reported as no solutions, not as an
                    // error.
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else {
                    flag = !(((object)(exp) is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom));
                    if (!flag) {
                        // A symbol exp is returned unchanged as the answer for unmatched
                        // arguments.
                        result = exp;
                    } else {
                        // A non-symbol exp with no match throws OutOfTheLanguageException carrying
                        // exp.
                        throw (new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp));
                    }
                }
            }
            // result is null only for an unknown closureid; each known rule sets it either on
            // success or in the fallback.
            return result;
        }
        /// <summary>
        /// Makes a closure with the same closureid bound to a different environment. Passing null
        /// for globals is harmless because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new CoordinatePropertyRules(closureid, env, null);
        }
    }
}
