/*
 * Implements a callable closure that selects one of four BindHead/ResolveHead pairs by its integer
 * id, 0 to 3. apply binds XSymbol to the single argument when the argument list has exactly one
 * element, then evaluates the paired ResolveHead in the environment extended by that frame. Each
 * ResolveHead applies the EwiLog value to a list built from UndeclaredConstantLog and two
 * constants, forces that call's solutions, and then returns the result of applying IdKeyword to a
 * lazily cached one-element list. Arity mismatches fall back on the exp argument.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq
{
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.exceptions;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using System;
    using System.Runtime;
    
    
    /// <summary>
    /// Apart from the inherited env, closureid is the only instance state the methods here read.
    /// </summary>
    [Serializable()]
    public class SolutionClosure : ClosureAtom
    {
        /// <summary>
        /// Succeeds only when exp is a non-nil list with a nil cdr. For (b) it yields a frame
        /// binding XSymbol to b, and for () or (b c) it yields the empty stream, which apply reads
        /// as no match.
        /// </summary>
        public Flowable BindHeadThree(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// XSymbol is bound in env when this runs, yet the body reads only constants and looked-up
        /// variables. The forced EwiLog call contributes nothing to the returned value.
        /// </summary>
        public Flowable ResolveHeadThree(Environment env, Globals globals)
        {
            // The list is assembled with crossCons from Compound.nil, adding z1244399, then
            // z1244425, then the UndeclaredConstantLog value at the front.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244425)).crossCons(((Sexp)(MigrationConstants.z1244399)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable ret__etApply162248 = env.lookupVariable(SymbolCatalog.IdKeyword);
            // m244426 is filled on the first call with a one-element list holding z1244425, and
            // every later call reuses it.
            Compound ret__etApply162249 = ((MigrationConstants.m244426 != null) ? MigrationConstants.m244426 : (MigrationConstants.m244426 = new Compound(((Sexp)(MigrationConstants.z1244425)), Compound.nil)));
            // The IdKeyword application's result is returned as the closure's result.
            return ret__etApply162248.apply(ret__etApply162249, null, globals);
        }
        /// <summary>
        /// Identical to BindHeadThree; every Bind method here applies the same one-argument rule.
        /// </summary>
        public Flowable BindHeadTwo(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Id 2 variant: z1244417 and z1244399 for the EwiLog call, with its one-element list
        /// cached in m244418.
        /// </summary>
        public Flowable ResolveHeadTwo(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244417)).crossCons(((Sexp)(MigrationConstants.z1244399)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable ret__etApply162279 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound ret__etApply162280 = ((MigrationConstants.m244418 != null) ? MigrationConstants.m244418 : (MigrationConstants.m244418 = new Compound(((Sexp)(MigrationConstants.z1244417)), Compound.nil)));
            return ret__etApply162279.apply(ret__etApply162280, null, globals);
        }
        /// <summary>
        /// Identical to BindHeadThree.
        /// </summary>
        public Flowable BindHeadOne(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Id 1 variant: z1244411 and z1244399 for the EwiLog call, with its one-element list
        /// cached in m244412.
        /// </summary>
        public Flowable ResolveHeadOne(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244411)).crossCons(((Sexp)(MigrationConstants.z1244399)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable ret__etApply162310 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound ret__etApply162311 = ((MigrationConstants.m244412 != null) ? MigrationConstants.m244412 : (MigrationConstants.m244412 = new Compound(((Sexp)(MigrationConstants.z1244411)), Compound.nil)));
            return ret__etApply162310.apply(ret__etApply162311, null, globals);
        }
        public Flowable BindHeadZero(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            if ((exp != Compound.nil) && (exp.cdr == Compound.nil))
            {
                frame = frame.addBinding(new Binding(SymbolCatalog.XSymbol, exp.car));
                return frame;
            }
            else
            {
                return KStream.theEmptyStream;
            }
        }
        /// <summary>
        /// Id 0 variant: z1244405 and z1244399 for the EwiLog call, with its one-element list
        /// cached in m244406.
        /// </summary>
        public Flowable ResolveHeadZero(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.z1244405)).crossCons(((Sexp)(MigrationConstants.z1244399)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable ret__etApply162341 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound ret__etApply162342 = ((MigrationConstants.m244406 != null) ? MigrationConstants.m244406 : (MigrationConstants.m244406 = new Compound(((Sexp)(MigrationConstants.z1244405)), Compound.nil)));
            return ret__etApply162341.apply(ret__etApply162342, null, globals);
        }
        /// <summary>
        /// Selects the case in apply. Only values 0 to 3 are handled, and since the field is
        /// public, it can be reassigned after construction.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// Stores only the id. env is handed to ClosureAtom, and globals goes unused.
        /// </summary>
        public SolutionClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// Returns the matched ResolveHead result when args holds exactly one element. Otherwise it
        /// returns the empty stream for CallXOperatorSymbol, exp itself for any other SymbolAtom,
        /// or throws.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret__etApply = null;
            Flowable et = null;
            bool ret__eij0;
            // With an id outside 0 to 3, no case runs and et and the result stay null.
            switch (closureid)
            {
                // The frame is taken from et.getHead() and cast to Frame before env.adjoin builds
                // the environment the resolve step runs in.
                case 3:
                    et = BindHeadThree(args, env, globals);
                    ret__eij0 = et != KStream.theEmptyStream;
                    if (ret__eij0)
                        ret__etApply = ResolveHeadThree(env.adjoin(((Frame)(et.getHead()))), globals);
                    break;
                case 2:
                    et = BindHeadTwo(args, env, globals);
                    ret__eij0 = et != KStream.theEmptyStream;
                    if (ret__eij0)
                        ret__etApply = ResolveHeadTwo(env.adjoin(((Frame)(et.getHead()))), globals);
                    break;
                case 1:
                    et = BindHeadOne(args, env, globals);
                    ret__eij0 = et != KStream.theEmptyStream;
                    if (ret__eij0)
                        ret__etApply = ResolveHeadOne(env.adjoin(((Frame)(et.getHead()))), globals);
                    break;
                case 0:
                    et = BindHeadZero(args, env, globals);
                    ret__eij0 = et != KStream.theEmptyStream;
                    if (ret__eij0)
                        ret__etApply = ResolveHeadZero(env.adjoin(((Frame)(et.getHead()))), globals);
                    break;
            }
            // For a failed bind, et is the empty stream, ret__etApply is still null, and exp
            // decides the result.
            ret__eij0 = et == KStream.theEmptyStream;
            if (ret__eij0)
            {
                // This equality test must precede the SymbolAtom test, or CallXOperatorSymbol, if
                // it is a SymbolAtom, would be returned as itself rather than as the empty stream.
                ret__eij0 = exp == SymbolCatalog.CallXOperatorSymbol;
                if (ret__eij0)
                    ret__etApply = KStream.theEmptyStream;
                else
                {
                    // A symbol that passed the first test is returned as is.
                    ret__eij0 = exp is SymbolAtom;
                    if (ret__eij0)
                        ret__etApply = exp;
                    else
                    {
                        // Any non-symbol exp stops evaluation with OutOfTheLanguageException
                        // carrying that exp.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret__etApply;
        }

        /// <summary>
        /// Copies the closure onto another environment by keeping closureid. The null globals
        /// argument is harmless because the constructor ignores it.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new SolutionClosure(this.closureid, env, null);
        }
    }
}
