/*
 * Copies three parameter flags from one argument object to another. `apply` with id 0 passes its
 * argument list to `BindArguments`, which accepts exactly two items and binds them as `TheOldArg`
 * and `NewArg` in a new frame. `EvaluateBody` then runs in the closure's environment extended by
 * that frame. For each of the pointer, out and in flags, it reads the getter on the old argument
 * and passes the value to the setter on the new one, and it returns the new argument. With any
 * other argument count, `apply` falls back to a rule based on the expression it was given.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot4_mtq
{
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    
    #region Closure 
    
    [System.Serializable()]
    public class PairClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        
        /// <summary>
        /// Builds a frame starting from the empty `PairFrame.nil`, keeping the frame that each
        /// `addBinding` returns. For example, `(a b)` binds `TheOldArg` to `a` and `NewArg` to `b`.
        /// `(a)` or `(a b c)` return `KStream.theEmptyStream`, which `apply` checks by reference.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.environments.Frame TemporaryDefinitionEnvironment2 = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
            if (exp.Length() == 2)
            {
                TemporaryDefinitionEnvironment2 = TemporaryDefinitionEnvironment2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.TheOldArg, exp.car));
                exp = exp.cdr;
                TemporaryDefinitionEnvironment2 = TemporaryDefinitionEnvironment2.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(MigrationSymbols.NewArg, exp.car));
                exp = exp.cdr;
                // The frame is returned as a `Flowable`. `apply` reads it back through `getHead()`
                // and casts that head to `Frame`.
                return TemporaryDefinitionEnvironment2;
            }
            else
            {
                return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
        }
        
        /// <summary>
        /// Each statement builds the getter call on `TheOldArg` with `nil` arguments. `crossCons`
        /// with `nil` turns its result into the argument list of the matching setter on `NewArg`,
        /// and the statement forces the setter before the next flag is copied. The flags are copied
        /// in the order pointer, out, in.
        /// </summary>
        public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetIsPtrparam, env.lookupVariable(MigrationSymbols.NewArg))
                .apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetIsPtrparam, env.lookupVariable(MigrationSymbols.TheOldArg))
                .apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetIsOutparam, env.lookupVariable(MigrationSymbols.NewArg))
                .apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetIsOutparam, env.lookupVariable(MigrationSymbols.TheOldArg))
                .apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.SetIsInparam, env.lookupVariable(MigrationSymbols.NewArg))
                .apply(Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(MigrationSymbols.GetIsInparam, env.lookupVariable(MigrationSymbols.TheOldArg))
                .apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).forceAllSolutions();
            return env.lookupVariable(MigrationSymbols.NewArg);
        }
        /// <summary>
        /// Selects the behaviour in `apply`, and only id 0 has a case. It is kept by `getcopy`.
        /// </summary>
        public int closureid = 0;
        // CONSTRUCTOR:
        public PairClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
                base(env)
        {
            closureid = cid;
        }
        
        /// <summary>
        /// With any id other than 0, `framePromise` stays `null`. Both branches are then skipped,
        /// and `null` is returned.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable framePromise = null;
            switch (closureid)
            {
                case 0:
                    {
                        framePromise = BindArguments(args, env, globals);
                        if (framePromise != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                        {
                            // Adjoins the new frame to the closure's own captured `env`, not to a
                            // caller's environment, so the body can look up both argument names.
                            result = EvaluateBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)framePromise.getHead())), globals);
                        }
                        break;
                    }
            }
            // Runs only when binding failed. The `CallxOperator` expression, compared by
            // reference, yields an empty stream. Any symbol atom is returned as it is. Every other
            // expression, including `null`, throws `OutOfTheLanguageException`.
            if (framePromise == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
                if ((exp == MigrationSymbols.CallxOperator))
                {
                    result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
                }
                else if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
                {
                    result = exp;
                }
                else
                {
                    throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
                }
            }
            return result;
        }
        
        /// <summary>
        /// Builds a new closure with the same id bound to another environment. `globals` is passed
        /// as `null`, which the constructor does not store.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env) 
        {
            return new PairClosure(this.closureid, env, null);
        }
    }
    #endregion
}
