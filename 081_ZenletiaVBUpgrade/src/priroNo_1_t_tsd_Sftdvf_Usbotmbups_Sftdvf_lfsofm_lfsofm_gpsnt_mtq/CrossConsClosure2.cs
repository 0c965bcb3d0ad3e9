/*
 * Four closure types and three type constructors share one pattern for single-flag property
 * declarations. Each constructor's match accepts a one-element argument list whose element passes
 * an RBool type check. It returns a frame binding that element to one property symbol (Reverse,
 * Required or NoEntry), or theEmptyStream on any other shape. On execbody against an uninitialized
 * environment, each constructor installs its paired closure as the ResTo method. The closure's
 * apply binds Object to a segment over its arguments, adjoins that frame to its own environment,
 * and applies an arrow function found there to the property value consed onto the Object segment.
 * With CallxOperator the work is deferred through flatmap and call, which pass the adjoined
 * environment through the static InternalFunction.addjoinresult.
 */
using System;
using Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_gpsnt_mtq {
    /// <summary>
    /// Closure that SingleArgConstructor installs as ResTo. Its only working case, closureid 0,
    /// hands the arguments and the bound Reverse value to the function bound under
    /// I4glFrmFldReverseColorArrow.
    /// </summary>
    [Serializable]
    public class CrossConsClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Starts from the empty PairFrame.nil, so the returned frame carries only the Object
        /// binding. exp is passed for both the expression and the segment parameter.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSegmentFlow(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return AddSegmentBinding(exp, exp, i_frame, env, globals);

        }
        /// <summary>
        /// Extends cframe with Object bound to a SegmentAtom built from the whole of exp and
        /// Compound.nil; with args (a b), Object stands for a segment over (a b). Assigning back to
        /// cframe changes only this local parameter; callers see the new frame only through the
        /// return value.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddSegmentBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Resolves three names in env, so it needs an environment where Object is bound; in this
        /// file only the frame from AddSegmentBinding binds it. The Reverse value is crossConsed
        /// onto the Object value crossAppended to an empty list, and that list goes to the arrow
        /// with a null expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(FormSymbols.I4glFrmFldReverseColorArrow).apply(env.lookupVariable(FormSymbols.Reverse).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// Callback used by the flatmap that apply builds under CallxOperator. For label 0 it
        /// adjoins the head of arg, cast to Frame, onto this closure's env and evaluates there,
        /// taking Globals from state[0]. Any other label returns null. addjoinresult is static, so
        /// each call overwrites whatever any earlier call left there.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:
                    // The adjoined environment is stored in the shared static before use, so it
                    // must be read back right away, as the next line does.
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = InvokeCrossCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
            }
            return result;
        }

        /// <summary>
        /// Chooses the branch in apply; only id 0 has a body, and any other id makes apply return
        /// null.
        /// </summary>
        public int closureid = 0;
        /// <summary>
        /// Stores cid and hands env to the base ClosureAtom; globals reaches the work later as a
        /// parameter of apply and through the state array of call.
        /// </summary>
        public CrossConsClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Builds the Object frame from args, then branches on two tests: whether that frame is
        /// theEmptyStream and whether exp is CallxOperator. A frame with an ordinary exp is
        /// evaluated at once; with CallxOperator it is mapped lazily.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_p = null;
            switch (closureid)
            {
                case 0:
                    i_p = BuildSegmentFlow(args, env, globals);
                    // This test and the one below are separate ifs, but i_p is not reassigned
                    // between them, so exactly one of the two blocks runs.
                    if (i_p != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != FormSymbols.CallxOperator)
                        {
                            // The frame head is adjoined to the closure's own env, not to a caller
                            // environment, so name lookups in InvokeCrossCons see the captured
                            // scope plus the new Object binding.
                            result = InvokeCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_p.getHead()), globals);
                        }
                        else
                        {
                            // Label 0 and the one-element state array match case 0 of call, which
                            // casts state[0] back to Globals; call has no Globals parameter of its
                            // own.
                            result = i_p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    // Reached only when the Object frame compared equal to theEmptyStream.
                    if (i_p == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp == FormSymbols.CallxOperator)
                        {
                            // Under CallxOperator an empty frame stays an empty stream rather than
                            // raising an error.
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            // Otherwise a bare SymbolAtom in exp is passed back unchanged, and any
                            // other exp throws OutOfTheLanguageException carrying that exp.
                            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                            {
                                result = exp;
                            }
                            else
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                        }

                    }
                    return result;
            }
            return result;
        }
        /// <summary>
        /// Rebinds the same closureid to a new environment. The null globals loses nothing, because
        /// the constructor does not keep globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new CrossConsClosure2(closureid, env, null);
        }

    }

    /// <summary>
    /// Type constructor under the name I4glFrmFldReverseColor. Its match recognizes one RBool
    /// argument and binds it to Reverse, and its execbody installs CrossConsClosure2 as ResTo.
    /// </summary>
    [Serializable]
    public class SingleArgConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// Binds a new instance under functor in env. The constructor itself also binds
        /// RPropDeclaration in the same env, so one call leaves the instance under both names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new SingleArgConstructor(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // ResTo is defined only while env reports it is not initialized; on an initialized
            // environment execbody does nothing and any existing ResTo stays.
            if (!env.IsInitialized())
            {
                // The new closure captures this same env, which its apply later extends with the
                // Object frame.
                env.defineMethod(FormSymbols.ResTo, new CrossConsClosure2(0, env, globals));
            }
        }
        /// <summary>
        /// Succeeds only for a one-element list. For (x) where x passes the RBool check, the result
        /// is a frame with Reverse bound to x; (), (x y) or a non-RBool x give theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // Compound.nil stands for the empty list, so the two checks together demand exactly
            // one element.
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                // AMHelper.isType decides whether the single element counts as RBool in this env.
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RBool, exp.car, env, globals))
                {
                    i_frame = i_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Reverse, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                }
                else
                {
                    // A wrong element type rejects the match even though the list shape was right.
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return i_frame;
            }
            // Wrong arity, zero or more than one element, ends here.
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Passes I4glFrmFldReverseColor to the base, sets type to RPropDeclaration and binds this
        /// instance in e under that name. All three constructor classes here bind the same
        /// RPropDeclaration name, so building several in one environment binds it more than once.
        /// </summary>
        public SingleArgConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(FormSymbols.I4glFrmFldReverseColor)
        {
            env = e;
            globals = g;
            type = FormSymbols.RPropDeclaration;
            e.defineVariable(FormSymbols.RPropDeclaration, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);

        }

    }

    /// <summary>
    /// Closure that TailArgConstructor installs as ResTo. It follows CrossConsClosure2 step for
    /// step, but reads the head value from Required and applies the function bound under
    /// I4glFrmFldRequiredArrow.
    /// </summary>
    [Serializable]
    public class CrossAppendClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Begins with the empty PairFrame.nil so the result holds just the Object binding built
        /// below.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildCrossAppendFlow(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return AddCrossAppendBinding(exp, exp, i_frame, env, globals);

        }
        /// <summary>
        /// Returns cframe plus Object bound to a SegmentAtom made from exp and Compound.nil; the
        /// caller must use the returned frame, because the reassignment of cframe stays local.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddCrossAppendBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Needs Object and Required both resolvable in env; the Required value is crossConsed onto
        /// the Object segment appended to an empty list, and that list is passed to the arrow with
        /// a null expression.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeCrossAppend(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(FormSymbols.I4glFrmFldRequiredArrow).apply(env.lookupVariable(FormSymbols.Required).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// flatmap callback: for label 0, adjoins arg's head frame to the closure env, publishes it
        /// through the static addjoinresult, and runs InvokeCrossAppend there with Globals from
        /// state[0]; other labels yield null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = InvokeCrossAppend(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
            }
            return result;
        }

        /// <summary>
        /// Only id 0 is handled by apply; other values make it return null.
        /// </summary>
        public int closureid = 0;
        public CrossAppendClosure2(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same decision table as in CrossConsClosure2: non-empty frame runs now or lazily
        /// depending on CallxOperator. An empty frame gives theEmptyStream under CallxOperator,
        /// echoes a SymbolAtom exp, or throws for any other exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_p = null;
            switch (closureid)
            {
                case 0:
                    i_p = BuildCrossAppendFlow(args, env, globals);
                    // i_p is fixed before both checks, so this block and the one at the
                    // empty-stream test are mutually exclusive.
                    if (i_p != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != FormSymbols.CallxOperator)
                        {
                            result = InvokeCrossAppend(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_p.getHead()), globals);
                        }
                        else
                        {
                            // The state array must keep Globals at index 0, since case 0 of call
                            // casts that slot.
                            result = i_p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    if (i_p == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp == FormSymbols.CallxOperator)
                        {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            // A symbol passes through as the result only on the empty-frame,
                            // non-CallxOperator path.
                            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                            {
                                result = exp;
                            }
                            else
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                        }

                    }
                    return result;
            }
            return result;
        }
        /// <summary>
        /// Same closureid, new environment; globals is not kept by the constructor, so null is
        /// passed.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new CrossAppendClosure2(closureid, env, null);
        }

    }

    /// <summary>
    /// Type constructor under the name I4glFrmFldRequired. Its match binds a single RBool argument
    /// to Required, and its execbody installs CrossAppendClosure2 as ResTo.
    /// </summary>
    [Serializable]
    public class TailArgConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// The new instance ends up bound twice in env: under functor here and under
        /// RPropDeclaration by its constructor.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineTailConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new TailArgConstructor(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // Guarded by IsInitialized, so the ResTo method is only set while the environment is
            // not yet initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(FormSymbols.ResTo, new CrossAppendClosure2(0, env, globals));
            }
        }
        /// <summary>
        /// Same shape rule as SingleArgConstructor.match: exactly one element of type RBool, bound
        /// to Required; for (x y) or () the result is theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RBool, exp.car, env, globals))
                {
                    // The element is bound directly, not evaluated or copied, so the frame holds
                    // the very car of exp.
                    i_frame = i_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Required, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return i_frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Sets env, globals and type, and registers itself in e under RPropDeclaration like the
        /// other constructors.
        /// </summary>
        public TailArgConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(FormSymbols.I4glFrmFldRequired)
        {
            env = e;
            globals = g;
            type = FormSymbols.RPropDeclaration;
            e.defineVariable(FormSymbols.RPropDeclaration, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);

        }

    }

    /// <summary>
    /// Closure that PairArgConstructor installs as ResTo. It reads the head value from NoEntry and
    /// applies the function bound under I4glFrmFldAutonextArrow.
    /// </summary>
    [Serializable]
    public class PairedCrossClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// The frame returned holds only Object, bound to a segment over the full argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildPairFlow(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return AddPairBinding(exp, exp, i_frame, env, globals);

        }
        /// <summary>
        /// Frame extension is by return value; cframe's reassignment does not reach the caller.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddPairBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Fails to resolve unless env binds the autonext arrow, NoEntry and Object. The NoEntry
        /// value is consed onto the Object segment appended to an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokePairCrossCons(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(FormSymbols.I4glFrmFldAutonextArrow).apply(env.lookupVariable(FormSymbols.NoEntry).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// For label 0 the environment adjoined from arg's head is left in the static addjoinresult
        /// and used at once; any other label returns null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = InvokePairCrossCons(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
            }
            return result;
        }

        public int closureid = 0;
        /// <summary>
        /// Only cid and env, through the base, are retained; apply and call receive globals
        /// directly.
        /// </summary>
        public PairedCrossClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Branches like the other closures' apply; the non-CallxOperator path evaluates the head
        /// frame immediately instead of mapping over the stream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_p = null;
            switch (closureid)
            {
                case 0:
                    i_p = BuildPairFlow(args, env, globals);
                    if (i_p != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != FormSymbols.CallxOperator)
                        {
                            result = InvokePairCrossCons(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_p.getHead()), globals);
                        }
                        else
                        {
                            // Lazily routes through call label 0, with globals carried in the
                            // state array.
                            result = i_p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    // On an empty frame the result depends only on exp: theEmptyStream, the same
                    // SymbolAtom, or an OutOfTheLanguageException.
                    if (i_p == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp == FormSymbols.CallxOperator)
                        {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                            {
                                result = exp;
                            }
                            else
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                        }

                    }
                    return result;
            }
            return result;
        }
        /// <summary>
        /// Keeps closureid and swaps in the given environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new PairedCrossClosure(closureid, env, null);
        }

    }

    /// <summary>
    /// Type constructor under the name I4glFrmFldAutonext. It binds a single RBool argument to
    /// NoEntry and installs PairedCrossClosure as ResTo.
    /// </summary>
    [Serializable]
    public class PairArgConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
    {
        /// <summary>
        /// The static helper binds the instance under functor; the constructor separately binds it
        /// under RPropDeclaration.
        /// </summary>
        public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefinePairConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.defineVariable(functor, new PairArgConstructor(env, globals));
        }
        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            // A no-op for an environment that is already initialized.
            if (!env.IsInitialized())
            {
                env.defineMethod(FormSymbols.ResTo, new PairedCrossClosure(0, env, globals));
            }
        }
        /// <summary>
        /// Accepts (x) with x of type RBool and returns a frame binding NoEntry to x; every other
        /// input yields theEmptyStream.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {

            Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
            {
                if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(FormSymbols.RBool, exp.car, env, globals))
                {
                    // NoEntry is the name PairedCrossClosure and IndexedCrossClosure read back
                    // when they build the arrow's argument.
                    i_frame = i_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.NoEntry, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));

                }
                else
                {
                    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                return i_frame;
            }
            return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        /// <summary>
        /// Registers this instance in e under RPropDeclaration, the same name the other two
        /// constructors use.
        /// </summary>
        public PairArgConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g) : base(FormSymbols.I4glFrmFldAutonext)
        {
            env = e;
            globals = g;
            type = FormSymbols.RPropDeclaration;
            e.defineVariable(FormSymbols.RPropDeclaration, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)this);

        }

    }

    /// <summary>
    /// Closure with the same flow as PairedCrossClosure, also reading NoEntry, but applying the
    /// function bound under I4glFrmFldNoentryArrow. None of the three constructors above install
    /// it, so its environment comes from whoever constructs it.
    /// </summary>
    [Serializable]
    public class IndexedCrossClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Empty starting frame plus one Object binding over the whole argument list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildIndexedFlow(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame i_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

            return AddIndexedBinding(exp, exp, i_frame, env, globals);

        }
        /// <summary>
        /// The SegmentAtom spans all of exp, so every argument falls into Object.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AddIndexedBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(FormSymbols.Object, new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
        }

        /// <summary>
        /// Requires the noentry arrow, NoEntry and Object to resolve in env. The NoEntry value is
        /// crossConsed onto the Object segment appended to an empty list.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InvokeIndexedCross(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            return env.lookupVariable(FormSymbols.I4glFrmFldNoentryArrow).apply(env.lookupVariable(FormSymbols.NoEntry).crossCons(env.lookupVariable(FormSymbols.Object).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null, globals);
        }

        /// <summary>
        /// label 0 adjoins the head frame of arg, publishes it in the static addjoinresult and
        /// evaluates InvokeIndexedCross there; other labels return null.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            switch (label)
            {
                case 0:
                    Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
                    result = InvokeIndexedCross(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]); break;
            }
            return result;
        }

        public int closureid = 0;
        public IndexedCrossClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
            : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Follows the same immediate-versus-lazy and empty-frame rules as the other closures'
        /// apply, with InvokeIndexedCross as the evaluation step.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable i_p = null;
            switch (closureid)
            {
                case 0:
                    i_p = BuildIndexedFlow(args, env, globals);
                    if (i_p != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp != FormSymbols.CallxOperator)
                        {
                            result = InvokeIndexedCross(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)i_p.getHead()), globals);
                        }
                        else
                        {
                            // The one-element state array supplies the Globals that call reads
                            // from state[0].
                            result = i_p.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] { globals }));
                        }
                    }
                    if (i_p == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                    {
                        if (exp == FormSymbols.CallxOperator)
                        {
                            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                        }
                        else
                        {
                            // With no Object frame and no CallxOperator, only a SymbolAtom exp is
                            // accepted; anything else throws.
                            if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
                            {
                                result = exp;
                            }
                            else
                            {
                                throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                            }
                        }

                    }
                    return result;
            }
            return result;
        }
        /// <summary>
        /// Produces a closure with the same closureid bound to the supplied environment.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new IndexedCrossClosure(closureid, env, null);
        }

    }
}
