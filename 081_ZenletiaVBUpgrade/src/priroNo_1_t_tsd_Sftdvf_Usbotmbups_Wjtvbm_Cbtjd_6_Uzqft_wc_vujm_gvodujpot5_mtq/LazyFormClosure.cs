/*
 * Implements a serializable closure whose behaviour is picked by closureid (0 to 3). apply matches
 * the argument list against a fixed shape, builds a frame of bindings, adjoins that frame to the
 * closure's environment and evaluates a body against it. Matching is a chain of methods, each
 * checking a functor or a list length. Each step either adds a Binding through addBinding or
 * returns KStream.theEmptyStream to signal no match. Shapes 3 and 2 also pass through flatmap with
 * a GenericInternalFunction that calls back into call with a label and a state array. At
 * SymbolCatalog.EndMarker the body is attached per frame through Continue; otherwise only the
 * first frame is evaluated.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq {
    /// <summary>
    /// The only per-instance state besides closureid is the env held by the ClosureAtom base. Both
    /// apply and call read that env, so the frames they adjoin always sit on top of the environment
    /// the closure was built or copied with.
    /// </summary>
    [System.Serializable]
    public class LazyFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
        /// <summary>
        /// Entry for closureid 3: the argument list must hold exactly one element. That element is
        /// matched by ChainOperand starting from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateOperands(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Accepts only a one-element list: for (a), exp is not nil and exp.cdr is nil, so a is
            // matched; () fails the first test and (a b) fails the second, and both yield the
            // empty stream.
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return ChainOperand(exp.car, emptyFrame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Matches exp through CheckFirstFunctor, then flatmaps every resulting frame through call
        /// with label 3. That callback adds one more binding holding exp itself, so each successful
        /// frame carries both the matched parts and the whole expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ChainOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = CheckFirstFunctor(exp, cframe, env, globals);
            // The state slots are read back in call under label 3 as exp, env and globals in this
            // order. Changing the order here requires the same change there.
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            return matched.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3, state));
        }
        /// <summary>
        /// Reached only from call label 3, with cframe being one frame produced by
        /// CheckFirstFunctor. Binds SymbolCatalog.z149745 to the whole expression, and
        /// EvaluateBindingsFrame later reads that binding back.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149745, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// First step of the shape checked for closureid 3: exp must pass wfeFunctorCheckExpression
        /// against SymbolCatalog.m49768. A null result means no match and gives the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m49768)) != null) {
                // The checked expression is treated as a Compound, and its cdr (the part after the
                // head) is passed on as the argument list.
                return BindPairArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two arguments. The first is bound to SymbolCatalog.m49676, and the
        /// second must itself pass the SymbolCatalog.z149749 functor check. Example: (p (q v))
        /// binds m49676 to p and sends (q v) on; () and (p) and (p q r) all give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            // The binding is added before the length of the rest is checked. On failure the partly
            // built frame is simply dropped, because only the empty stream is returned.
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return CheckSecondFunctor(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Second nested check for closureid 3. The inner expression must pass the
        /// SymbolCatalog.z149749 functor check; the same functor is checked by MatchFirstFunctor
        /// for closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSecondFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z149749)) != null) {
                return BindSingleArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Last step of the closureid 3 match: the inner form must carry exactly one argument. That
        /// argument is bound to SymbolCatalog.m50440, and the frame itself is returned as the
        /// Flowable result.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50440, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 3. It saves the current values of SymbolCatalog.m54012 and m54014
        /// into z154011 and z154013, sets both to Globals.TRUE, and stores the result of
        /// EvaluateBindingsFrame in z151903. It then restores both saved values and returns
        /// z151903. The saves must come before the sets, or the old values would be lost, and the
        /// computation must come between set and restore so it runs while both are TRUE.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRecursiveBlock(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z154011, env.lookupVariable(SymbolCatalog.m54012))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z154013, env.lookupVariable(SymbolCatalog.m54014))).forceAllSolutions();
            // Each define and set result is passed to forceAllSolutions before the next statement,
            // so the save, set, compute and restore steps run in the order written.
            env.setVariable(SymbolCatalog.m54014, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            env.setVariable(SymbolCatalog.m54012, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z151903, EvaluateBindingsFrame(env, globals))).forceAllSolutions();
            // Restore reads the saved copies from z154013 and z154011, so the values put back are
            // those present before the TRUE assignments.
            env.setVariable(SymbolCatalog.m54014, env.lookupVariable(SymbolCatalog.z154013)).forceAllSolutions();
            env.setVariable(SymbolCatalog.m54012, env.lookupVariable(SymbolCatalog.z154011)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.z151903);
        }
        /// <summary>
        /// Applies the value of SymbolCatalog.m49928 to a one-element list made from the value of
        /// z149745 (the whole matched expression). The head of the result is then matched with
        /// MatchBindingFunctor. On a match, the value is read from m50440 in the new frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBindingsFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // crossCons with Compound.nil builds the argument list passed to apply. Only getHead
            // of the returned stream is kept, so any later results are ignored.
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z149745).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // A match is detected by reference comparison with KStream.theEmptyStream, which is
            // the sentinel every matcher in this class returns on failure.
            if (!((object)(matched = MatchBindingFunctor(head, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead());
                return env.lookupVariable(SymbolCatalog.m50440);
            } else {
                // Without a match, an empty frame is adjoined, so m50440 resolves to whatever the
                // surrounding environment already holds. For closureid 3 that is the argument
                // bound earlier by BindSingleArgument.
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead());
                return env.lookupVariable(SymbolCatalog.m50440);
            }
        }
        /// <summary>
        /// Matches the head produced in EvaluateBindingsFrame against the SymbolCatalog.z149927
        /// functor, then hands its arguments to BindTwoArguments.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z149927)) != null) {
                return BindTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly two arguments, with the same layout as BindPairArguments. The first is
        /// bound to m49676, and the second must pass the SymbolCatalog.m49916 functor check.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
            exp = exp.cdr;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchSecondBindingFunctor(exp.car, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Checks that the second argument is a SymbolCatalog.m49916 form, then binds its single
        /// argument through BindValueArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondBindingFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m49916)) != null) {
                return BindValueArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Binds the one argument of the m49916 form to m50440, which shadows the m50440 bound
        /// while matching the closure's own arguments. For example, a head shaped as z149927
        /// applied to (a, m49916(b)) makes EvaluateBindingsFrame return b.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindValueArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m50440, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for closureid 2: the argument list must hold exactly one element. That element is
        /// matched from an empty frame.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return FlatMapFirstForm(exp.car, emptyFrame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Same pattern as ChainOperand, but matched with MatchFirstFunctor and continued through
        /// call label 1. Every resulting frame also gets z149745 bound to the whole expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatMapFirstForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = MatchFirstFunctor(exp, cframe, env, globals);
            object[] state = new object[3];
            state[0] = exp;
            state[1] = env;
            state[2] = globals;
            // Label 1 selects BindRawExpression in call, and the state array has the same
            // three-slot layout used for label 3.
            return matched.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1, state));
        }
        /// <summary>
        /// Reached only from call label 1. It binds z149745 to the whole matched expression, which
        /// ComputeSecondBindings later passes to the value of m49928.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRawExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z149745, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
            return cframe;
        }
        /// <summary>
        /// Closureid 2 shape: exp must pass the SymbolCatalog.z149749 functor check. Its arguments
        /// go to BindNamedArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z149749)) != null) {
                return BindNamedArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument and binds it to SymbolCatalog.z154019.
        /// ComputeSecondBindings falls back to that value when its own match fails.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindNamedArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.z154019, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 2. It uses the same save, set to TRUE, compute and restore sequence
        /// on m54012 and m54014 as EvaluateRecursiveBlock, with ComputeSecondBindings as the
        /// computed value stored in z151903.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondBlock(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z154011, env.lookupVariable(SymbolCatalog.m54012))).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z154013, env.lookupVariable(SymbolCatalog.m54014))).forceAllSolutions();
            env.setVariable(SymbolCatalog.m54014, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            env.setVariable(SymbolCatalog.m54012, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).forceAllSolutions();
            ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.z151903, ComputeSecondBindings(env, globals))).forceAllSolutions();
            // Restoring the two saved values is the last thing done to them, so the caller sees
            // them unchanged.
            env.setVariable(SymbolCatalog.m54014, env.lookupVariable(SymbolCatalog.z154013)).forceAllSolutions();
            env.setVariable(SymbolCatalog.m54012, env.lookupVariable(SymbolCatalog.z154011)).forceAllSolutions();
            return env.lookupVariable(SymbolCatalog.z151903);
        }
        /// <summary>
        /// Applies the value of m49928 to a one-element list of the z149745 value, then tries to
        /// match the head of the result as an m49916 form with one argument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ComputeSecondBindings(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.m49928).apply(env.lookupVariable(SymbolCatalog.z149745).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals).getHead();
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable matched = null;
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // On a match the result is the argument of the m49916 form, read from m49676.
            // Otherwise it is the value bound to z154019 from the closure's own argument. Example:
            // a head of m49916(c) gives c, and any other head gives the original argument.
            if (!((object)(matched = MatchSecondBlockFunctor(head, emptyFrame, env, globals)) == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead());
                return env.lookupVariable(SymbolCatalog.m49676);
            } else {
                // The fallback adjoins an empty frame, so z154019 resolves through the environment
                // built in apply, where BindNamedArgument placed it.
                matched = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
                env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matched.getHead());
                return env.lookupVariable(SymbolCatalog.z154019);
            }
        }
        /// <summary>
        /// Used only by ComputeSecondBindings: checks the SymbolCatalog.m49916 functor and hands
        /// its arguments to BindSecondBlockArgs.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondBlockFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.m49916)) != null) {
                return BindSecondBlockArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument and binds it to m49676. Any other count gives the empty
        /// stream, which makes ComputeSecondBindings take the fallback path.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondBlockArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49676, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Entry for closureid 1: requires a one-element argument list. Unlike ids 3 and 2, it
        /// matches directly without a flatmap, so z149745 is not bound for this id.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame emptyFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                return MatchThirdFunctor(exp.car, emptyFrame, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// The element must pass the SymbolCatalog.z150509 functor check, and its arguments go to
        /// BindThirdArgument.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchThirdFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)(exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolCatalog.z150509)) != null) {
                return BindThirdArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(object)exp).cdr, cframe, env, globals);
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Requires exactly one argument and binds it to SymbolCatalog.m54002. ApplyLookupWithCons
        /// reads that name.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m54002, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return cframe;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 1 and call label 0: applies the value of SymbolCatalog.z153935 to a
        /// one-element list holding the value of m54002, and returns the whole result stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookupWithCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            return env.lookupVariable(SymbolCatalog.z153935).apply(env.lookupVariable(SymbolCatalog.m54002).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Entry for closureid 0: no functor check at all. Any one-element argument list binds its
        /// element to m54002, for example (x) binds x, while () and (x y) give the empty stream.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if ((object)exp != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && (object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {
                frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m54002, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
                return frame;
            } else {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Body for closureid 0, in two stages. The value of m54002 goes through the_sexecuting
        /// built from SymbolCatalog.m51018 and the value of z151019. That result is then passed as
        /// a one-element list to the value of z154001.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyExecutingOperator(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable operand = env.lookupVariable(SymbolCatalog.m54002).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            // apply is called with a null exp here, and also in the other internal apply calls in
            // this class.
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable executed = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m51018, env.lookupVariable(SymbolCatalog.z151019)).apply(operand, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
            return env.lookupVariable(SymbolCatalog.z154001).apply(executed.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }
        /// <summary>
        /// Callback target for GenericInternalFunction: label picks the step and arg is one element
        /// from the stream being flatmapped. Labels 3 and 1 come from ChainOperand and
        /// FlatMapFirstForm, with a three-slot state. Labels 4, 2 and 0 come from Continue, with
        /// globals in state[0].
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label) {
            // For labels 4, 2 and 0, arg's head is the frame to adjoin to the closure's env. The
            // adjoined environment is stored in InternalFunction.addjoinresult and then passed to
            // the body.
            case 4:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = EvaluateRecursiveBlock(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Here arg is itself used as the frame. The cast from Sexp to Frame relies on the
            // stream elements produced by CheckFirstFunctor being frames.
            case 3:
                result = BindOperand((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 2 runs the closureid 2 body per frame. It is paired with the label passed by
            // apply's case 2.
            case 2:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = EvaluateSecondBlock(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            // Label 1 extends each frame from MatchFirstFunctor; it is the counterpart of label 3
            // for closureid 2.
            case 1:
                result = BindRawExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
                break;
            // Label 0 runs ApplyLookupWithCons per frame, for closureid 1 at the end marker. Any
            // label outside 0 to 4 returns null.
            case 0:
                Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)arg.getHead());
                result = ApplyLookupWithCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
                break;
            }
            return result;
        }
        /// <summary>
        /// Selects which of the four shapes and bodies apply uses. getcopy carries it over
        /// unchanged.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// The globals argument is not stored; only the environment is handed to the base
        /// constructor.
        /// </summary>
        public LazyFormClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env) {
            closureid = cid;
        }
        /// <summary>
        /// Defers the body: every frame in bindings is sent through call with the given label, and
        /// globals is the only state kept. The exp parameter is not used.
        /// </summary>
        private Zenletia.Kablok.Runtime.evaluator.streams.Flowable Continue(Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, int label, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            object[] state = new object[1];
            state[0] = globals;
            return bindings.flatmap((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, label, state));
        }
        /// <summary>
        /// Matches args against the shape for closureid, then evaluates the matching body. exp
        /// decides how: at the end marker, evaluation is deferred per frame; otherwise, only the
        /// first matched frame is evaluated at once.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
            // The end marker is detected by reference equality with SymbolCatalog.EndMarker, so an
            // equal but distinct object does not count.
            bool atEnd = (object)exp == (object)SymbolCatalog.EndMarker;
            // A closureid outside 0 to 3 leaves bindings null. That matches no case and fails the
            // empty-stream test below, so apply returns null.
            switch (closureid) {
            case 3:
                bindings = EvaluateOperands(args, env, globals);
                if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    // Outside the end marker, only bindings.getHead is adjoined, so any further
                    // frames in a multi-frame stream are not evaluated.
                    if (!atEnd) {
                        result = EvaluateRecursiveBlock(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        // The label passed here must match the call case that runs the same body:
                        // 4 for EvaluateRecursiveBlock, 2 for EvaluateSecondBlock and 0 for
                        // ApplyLookupWithCons.
                        result = Continue(bindings, exp, 4, globals);
                    }
                }
                break;
            case 2:
                bindings = EvaluateFirstForm(args, env, globals);
                if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (!atEnd) {
                        result = EvaluateSecondBlock(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        result = Continue(bindings, exp, 2, globals);
                    }
                }
                break;
            case 1:
                bindings = EvaluateThirdForm(args, env, globals);
                if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    if (!atEnd) {
                        result = ApplyLookupWithCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                    } else {
                        result = Continue(bindings, exp, 0, globals);
                    }
                }
                break;
            // Closureid 0 has no end-marker branch: BindFourthForm returns at most one frame and
            // its body is always evaluated right away.
            case 0:
                bindings = BindFourthForm(args, env, globals);
                if ((object)bindings != (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                    result = ApplyExecutingOperator(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)bindings.getHead()), globals);
                }
                break;
            }
            // Reached only when the shape did not match. At the end marker the result is the empty
            // stream, a symbol exp is returned unchanged, and anything else raises
            // OutOfTheLanguageException.
            if ((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
                if (atEnd) {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                } else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) {
                    // Returning exp itself leaves the unmatched symbol as the value, as opposed to
                    // an error or an empty result.
                    result = exp;
                } else {
                    // The exception carries the unmatched exp, and covers null and non-symbol
                    // values.
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        /// <summary>
        /// Copies keep closureid but take the supplied environment. Globals is passed as null,
        /// which the constructor ignores anyway.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
            return new LazyFormClosure(closureid, env, null);
        }
    }
}
