/*
 * Defines two closure atoms for the Kablok runtime, each of which runs one of four bodies chosen
 * by its closureid when applied. Applying either closure first checks that the argument list holds
 * exactly one element and binds that element to WellKnownSymbols.z1220597 in a fresh frame. That
 * frame is adjoined to the closure's captured env, and the chosen body runs in the result. Each
 * body looks up a function in that environment and applies it to an argument list that is built on
 * first use and kept in an UpgradeMarker field, so later calls reuse it. When the argument list
 * has the wrong shape, apply falls back on its exp parameter: z1220619 yields the empty stream,
 * symbol atoms come back unchanged, and anything else throws OutOfTheLanguageException.
 */
namespace Zenletia.VBUpgrade.Closures14
{
    #region closure definition: closure

    /// <summary>
    /// Closure with four bodies, picked by closureid 3, 2, 1 and 0. For ids 3, 2 and 1 the body
    /// passes the value of m220734, together with m221674, through MUtils.the_sexecuting and
    /// applies the result to a cached two-element list. For id 0 it applies z1220731 directly to a
    /// cached one-element list.
    /// </summary>
    [System.Serializable]
    public class StreamCarClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element argument list: exp must not be nil, and its cdr must be nil.
        /// For (x) it returns a frame binding z1220597 to x. For () or (x y) it returns
        /// KStream.theEmptyStream instead of a frame, and apply treats that as a failed match. The
        /// env and globals parameters are not read.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            // Starting from the empty PairFrame means the returned frame holds only the single
            // binding added below.
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            // The negated test reads as "exp has a car and nothing after it". A two-element list
            // has a non-nil cdr, so it falls to the else branch.
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                // The frame is rebuilt from addBinding's return value. The car is cast to
                // Flowable, so an element that is not a Flowable fails here with an invalid cast.
                initialFrame = initialFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                // The frame is returned as a Flowable; apply reads it back through getHead() and
                // casts that to Frame before adjoining it.
                return initialFrame;
            }
            else
            {
                // The empty stream serves as the no-match marker that apply compares against by
                // reference.
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Body for closureid 3. It resolves m220734 in the adjoined environment, hands it with
        /// m221674 to MUtils.the_sexecuting, and applies what comes back to the list (PrinterHelper
        /// ScaleModeContainerPosition). The second argument to apply is null, so the callee
        /// receives no exp.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedPairOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var theFunctionSexp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            // The conditional expression builds the list and assigns it to PendingCompound021 on
            // the first call. While that field stays set, later calls reuse the same list object
            // without allocating.
            var cur_args = (UpgradeMarker.PendingCompound021 != null) ? UpgradeMarker.PendingCompound021 : UpgradeMarker.PendingCompound021 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModeContainerPosition, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return theFunctionSexp.apply(cur_args, null, globals);
        }

        /// <summary>
        /// Same one-element check and z1220597 binding as BindSingleArgument; apply uses this copy
        /// for closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgumentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                initialFrame = initialFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return initialFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Body for closureid 2. It works like ApplyCachedPairOne, but the second list element is
        /// ScaleModeCharacters and the list is cached in PendingCompound022.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedPairTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var theFunctionSexp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            // Built once and stored in PendingCompound022, so each call after the first passes the
            // same two-element list.
            var cur_args = (UpgradeMarker.PendingCompound022 != null) ? UpgradeMarker.PendingCompound022 : UpgradeMarker.PendingCompound022 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModeCharacters, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return theFunctionSexp.apply(cur_args, null, globals);
        }

        /// <summary>
        /// Same one-element check and binding as BindSingleArgument; apply uses this copy for
        /// closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgumentAltTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                initialFrame = initialFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return initialFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Body for closureid 1. It works like ApplyCachedPairOne, but the second list element is
        /// ScaleModeCentimeters and the cache field is PendingCompound023.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedPairThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var theFunctionSexp = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(WellKnownSymbols.m221674, env.lookupVariable(WellKnownSymbols.m220734));
            var cur_args = (UpgradeMarker.PendingCompound023 != null) ? UpgradeMarker.PendingCompound023 : UpgradeMarker.PendingCompound023 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.PrinterHelper, new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.ScaleModeCentimeters, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil));
            return theFunctionSexp.apply(cur_args, null, globals);
        }

        /// <summary>
        /// Same one-element check and binding as BindSingleArgument; apply uses this copy for
        /// closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgumentAltThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                initialFrame = initialFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return initialFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Body for closureid 0. Unlike the other three, it skips MUtils.the_sexecuting and applies
        /// the value of z1220731 straight to the one-element list (CopyPixelSourcePaint), which is
        /// cached in PendingCompound024.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var theFunctionSexp = env.lookupVariable(WellKnownSymbols.z1220731);
            var cur_args = (UpgradeMarker.PendingCompound024 != null) ? UpgradeMarker.PendingCompound024 : UpgradeMarker.PendingCompound024 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CopyPixelSourcePaint, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return theFunctionSexp.apply(cur_args, null, globals);
        }

        /// <summary>
        /// Selects the body that apply runs. Only the values 0 through 3 have cases.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env reaches the base class; the globals argument is not stored, which is why
        /// getcopy can pass a default.
        /// </summary>
        public StreamCarClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Binds the argument through the binder for this closureid. On success it runs the
        /// matching body in this.env adjoined with the new frame and returns that body's result. On
        /// a failed bind it returns a value derived from exp. For example, with closureid 2 and
        /// args (x), z1220597 is bound to x and ApplyCachedPairTwo runs; with args () it falls to
        /// the exp checks below.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var ret = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // newenv starts as null. For a closureid outside 0 to 3 it stays null, so neither the
            // body branch nor the fallback below runs and apply returns null.
            var newenv = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            switch (closureid)
            {
                case 3:
                    newenv = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindSingleArgument(args, this.env, globals)));
                    // The comparison is by reference with KStream.theEmptyStream, which the
                    // binders return on a shape mismatch.
                    if (!(System.Object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        // adjoin extends the captured environment with the one-binding frame, so
                        // the body's lookups run in an environment that includes z1220597.
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ApplyCachedPairOne(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))), globals)));
                    }
                    break;
                case 2:
                    newenv = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindSingleArgumentAlt(args, this.env, globals)));
                    if (!(System.Object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ApplyCachedPairTwo(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))), globals)));
                    }
                    break;
                case 1:
                    newenv = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindSingleArgumentAltTwo(args, this.env, globals)));
                    if (!(System.Object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ApplyCachedPairThree(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))), globals)));
                    }
                    break;
                case 0:
                    newenv = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindSingleArgumentAltThree(args, this.env, globals)));
                    if (!(System.Object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ApplyCachedSingle(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))), globals)));
                    }
                    break;
                default:
                    break;
            }
            // Reached only when the bind failed; the exp passed by the caller then decides the
            // result.
            if (System.Object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                // An exp that is the same object as z1220619 yields the empty stream instead of an
                // error.
                if (System.Object.ReferenceEquals(exp, WellKnownSymbols.z1220619))
                {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    // Any other symbol atom is returned unchanged as the result.
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        ret = exp;
                    }
                    else
                    {
                        // Any other exp ends up here; a null exp does too, because the is-test is
                        // false for null.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Rebuilds this closure over a different environment with the same closureid. Globals is
        /// passed as its default because the constructor ignores it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new StreamCarClosure(this.closureid, env, default(Zenletia.Kablok.Runtime.evaluator.Globals));
        }
    }


    #endregion

    #region closure definition: anonymous closure

    /// <summary>
    /// Same structure as StreamCarClosure, but all four bodies apply the value of z1220731 directly
    /// to cached one-element lists: CopyPixelSourceInvert, Erase, Copy and And for closureid 3, 2,
    /// 1 and 0.
    /// </summary>
    [System.Serializable]
    public class StreamCdrClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        /// <summary>
        /// Accepts only a one-element list and binds its car to z1220597 in a new frame. For () or
        /// a longer list it returns KStream.theEmptyStream; apply uses this binder for closureid 3.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCdrArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                initialFrame = initialFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return initialFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Body for closureid 3. It applies the function bound to z1220731 to
        /// (CopyPixelSourceInvert), with the list cached in PendingCompound025 after the first
        /// call.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedCdrOne(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var theFunctionSexp = env.lookupVariable(WellKnownSymbols.z1220731);
            var cur_args = (UpgradeMarker.PendingCompound025 != null) ? UpgradeMarker.PendingCompound025 : UpgradeMarker.PendingCompound025 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CopyPixelSourceInvert, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return theFunctionSexp.apply(cur_args, null, globals);
        }

        /// <summary>
        /// Same one-element check and binding as BindCdrArgument; apply uses this copy for
        /// closureid 2.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCdrArgumentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                initialFrame = initialFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return initialFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Body for closureid 2. It applies z1220731's value to (CopyPixelSourceErase), cached in
        /// PendingCompound026.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedCdrTwo(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var theFunctionSexp = env.lookupVariable(WellKnownSymbols.z1220731);
            var cur_args = (UpgradeMarker.PendingCompound026 != null) ? UpgradeMarker.PendingCompound026 : UpgradeMarker.PendingCompound026 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CopyPixelSourceErase, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return theFunctionSexp.apply(cur_args, null, globals);
        }

        /// <summary>
        /// Same one-element check and binding as BindCdrArgument; apply uses this copy for
        /// closureid 1.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCdrArgumentAltTwo(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                initialFrame = initialFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return initialFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Body for closureid 1. It applies z1220731's value to (CopyPixelSourceCopy), cached in
        /// PendingCompound027.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedCdrThree(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var theFunctionSexp = env.lookupVariable(WellKnownSymbols.z1220731);
            var cur_args = (UpgradeMarker.PendingCompound027 != null) ? UpgradeMarker.PendingCompound027 : UpgradeMarker.PendingCompound027 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CopyPixelSourceCopy, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return theFunctionSexp.apply(cur_args, null, globals);
        }

        /// <summary>
        /// Same one-element check and binding as BindCdrArgument; apply uses this copy for
        /// closureid 0.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCdrArgumentAltThree(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame initialFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (!(((exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))
            {
                initialFrame = initialFrame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(WellKnownSymbols.z1220597, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car)));
                return initialFrame;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            
        }

        /// <summary>
        /// Body for closureid 0. It applies z1220731's value to (CopyPixelSourceAnd), cached in
        /// PendingCompound028.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyCachedCdrSingle(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var theFunctionSexp = env.lookupVariable(WellKnownSymbols.z1220731);
            // The list is created once and stored in PendingCompound028, and later calls reuse it
            // while that field is non-null.
            var cur_args = (UpgradeMarker.PendingCompound028 != null) ? UpgradeMarker.PendingCompound028 : UpgradeMarker.PendingCompound028 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(UpgradeMarker.CopyPixelSourceAnd, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
            return theFunctionSexp.apply(cur_args, null, globals);
        }
        
        /// <summary>
        /// Selects the binder and body pair in apply; values other than 0 through 3 match no case.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Only env is kept, through the base constructor; globals is dropped.
        /// </summary>
        public StreamCdrClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
        {
            closureid = cid;
        }

        /// <summary>
        /// Same flow as StreamCarClosure.apply. A successful one-element bind runs the body for
        /// closureid in the adjoined environment; a failed bind falls back to exp.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,  Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,  Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            var ret = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            // Stays null for an unmatched closureid, which makes apply return null without
            // reaching the fallback checks.
            var newenv = default(Zenletia.Kablok.Runtime.evaluator.streams.Flowable);
            switch (closureid)
            {
                case 3:
                    newenv = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindCdrArgument(args, this.env, globals)));
                    if (!(System.Object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ApplyCachedCdrOne(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))), globals)));
                    }
                    break;
                case 2:
                    newenv = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindCdrArgumentAlt(args, this.env, globals)));
                    if (!(System.Object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ApplyCachedCdrTwo(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))), globals)));
                    }
                    break;
                case 1:
                    newenv = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindCdrArgumentAltTwo(args, this.env, globals)));
                    if (!(System.Object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ApplyCachedCdrThree(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))), globals)));
                    }
                    break;
                case 0:
                    newenv = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.BindCdrArgumentAltThree(args, this.env, globals)));
                    if (!(System.Object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)))
                    {
                        // The frame travels back out as a Flowable, so getHead() is cast to Frame
                        // before being adjoined to the captured env.
                        ret = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(this.ApplyCachedCdrSingle(this.env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(newenv.getHead()))), globals)));
                    }
                    break;
                default:
                    break;
            }
            // Reached only when the bind failed: z1220619 yields the empty stream, symbol atoms
            // pass through, and everything else throws.
            if (System.Object.ReferenceEquals(newenv, Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
            {
                if (System.Object.ReferenceEquals(exp, WellKnownSymbols.z1220619))
                {
                    ret = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else
                {
                    if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                    {
                        ret = exp;
                    }
                    else
                    {
                        // A null exp also lands here, because the SymbolAtom test fails for null.
                        throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret;
        }
        
        /// <summary>
        /// Copies the closure over a new environment with the same closureid; globals is not needed
        /// because the constructor does not keep it.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new StreamCdrClosure(this.closureid, env, default(Zenletia.Kablok.Runtime.evaluator.Globals));
        }
    }


    #endregion

}
