/*
 * Implements a callable closure whose behaviour is picked by an integer id from 0 to 3. apply runs
 * the matching BindTail method on the argument list. When that method yields a frame binding
 * XSymbol to the single argument, apply extends the environment with that frame and runs the
 * matching ResolveTail method in it. Each ResolveTail first applies the EwiLog value to a
 * three-element list and forces its solutions, then returns the result of applying the IdKeyword
 * value to a cached one-element list. When binding fails, apply falls back on its exp argument
 * instead.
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
    /// The only state this class adds to ClosureAtom is closureid; the four BindTail/ResolveTail
    /// pairs read nothing else from the instance except the inherited env.
    /// </summary>
    [Serializable()]
    public class ChoiceClosure : ClosureAtom
    {
        /// <summary>
        /// Accepts exactly one argument, meaning a non-nil list whose cdr is nil. For args (a) it
        /// returns a frame with XSymbol bound to a. For () or (a b) it returns the empty stream,
        /// which apply treats as a failed match.
        /// </summary>
        public Flowable BindTailThree(Compound exp, Environment env, Globals globals)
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
        /// Runs with XSymbol bound by BindTailThree, though the body never reads it. The first call
        /// is made only for its effect: its stream is forced with forceAllSolutions and the result
        /// is dropped.
        /// </summary>
        public Flowable ResolveTailThree(Environment env, Globals globals)
        {
            // The argument list is built by chaining crossCons from Compound.nil with z1244399,
            // then m244398, then the value looked up for UndeclaredConstantLog in front.
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.m244398)).crossCons(((Sexp)(MigrationConstants.z1244399)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable ret__etApply162393 = env.lookupVariable(SymbolCatalog.IdKeyword);
            // The one-element list holding m244398 is built on first use and stored in the static
            // m244400 field, so later calls reuse that same Compound.
            Compound ret__etApply162394 = ((MigrationConstants.m244400 != null) ? MigrationConstants.m244400 : (MigrationConstants.m244400 = new Compound(((Sexp)(MigrationConstants.m244398)), Compound.nil)));
            // Whatever applying the IdKeyword value returns becomes the closure's result, passed
            // back through apply unchanged.
            return ret__etApply162393.apply(ret__etApply162394, null, globals);
        }
        /// <summary>
        /// Same one-argument check as BindTailThree; all four Bind methods are identical, so a
        /// change to the accepted arity must be made in each.
        /// </summary>
        public Flowable BindTailTwo(Compound exp, Environment env, Globals globals)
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
        /// Same shape as ResolveTailThree with different constants: m244390 paired with m244372 for
        /// the EwiLog call, and z1244391 as the cache for the IdKeyword argument.
        /// </summary>
        public Flowable ResolveTailTwo(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.m244390)).crossCons(((Sexp)(MigrationConstants.m244372)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable ret__etApply162422 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound ret__etApply162423 = ((MigrationConstants.z1244391 != null) ? MigrationConstants.z1244391 : (MigrationConstants.z1244391 = new Compound(((Sexp)(MigrationConstants.m244390)), Compound.nil)));
            return ret__etApply162422.apply(ret__etApply162423, null, globals);
        }
        public Flowable BindTailOne(Compound exp, Environment env, Globals globals)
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
        /// Id 1 variant: m244384 paired with m244372, with its one-element list cached in z1244385.
        /// </summary>
        public Flowable ResolveTailOne(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.m244384)).crossCons(((Sexp)(MigrationConstants.m244372)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable ret__etApply162453 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound ret__etApply162454 = ((MigrationConstants.z1244385 != null) ? MigrationConstants.z1244385 : (MigrationConstants.z1244385 = new Compound(((Sexp)(MigrationConstants.m244384)), Compound.nil)));
            return ret__etApply162453.apply(ret__etApply162454, null, globals);
        }
        public Flowable BindTailZero(Compound exp, Environment env, Globals globals)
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
        /// Id 0 variant: m244378 paired with m244372, with its one-element list cached in z1244379.
        /// </summary>
        public Flowable ResolveTailZero(Environment env, Globals globals)
        {
            env.lookupVariable(SymbolCatalog.EwiLog).apply(env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)(MigrationConstants.m244378)).crossCons(((Sexp)(MigrationConstants.m244372)).crossCons(Compound.nil))), null, globals).forceAllSolutions();
            Flowable ret__etApply162484 = env.lookupVariable(SymbolCatalog.IdKeyword);
            Compound ret__etApply162485 = ((MigrationConstants.z1244379 != null) ? MigrationConstants.z1244379 : (MigrationConstants.z1244379 = new Compound(((Sexp)(MigrationConstants.m244378)), Compound.nil)));
            return ret__etApply162484.apply(ret__etApply162485, null, globals);
        }
        /// <summary>
        /// Chooses which Bind/Resolve pair apply runs, and only 0 through 3 have a case. The field
        /// is public and writable, so changing it after construction changes what the closure does.
        /// </summary>
        public int closureid = 0;

        /// <summary>
        /// globals is accepted but not read. Only the id is stored here, while env goes to the base
        /// class, where apply later reads it.
        /// </summary>
        public ChoiceClosure(int cid, Environment env, Globals globals) : 
                base(env)
        {
            this.closureid = cid;
        }

        /// <summary>
        /// args is the call's argument list, and exp is the fallback used when binding fails. The
        /// result is the matched Resolve method's value, the empty stream, or exp itself.
        /// </summary>
        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Flowable ret__etApply = null;
            Flowable et = null;
            bool ret__eij0;
            // An id outside 0 to 3 matches no case, which leaves et and the result null.
            switch (closureid)
            {
                // Each case follows the same pattern: bind first, and only if a frame came back,
                // extend env with the frame taken from et.getHead() and resolve in that extended
                // environment.
                case 3:
                    et = BindTailThree(args, env, globals);
                    ret__eij0 = et != KStream.theEmptyStream;
                    if (ret__eij0)
                        ret__etApply = ResolveTailThree(env.adjoin(((Frame)(et.getHead()))), globals);
                    break;
                case 2:
                    et = BindTailTwo(args, env, globals);
                    ret__eij0 = et != KStream.theEmptyStream;
                    if (ret__eij0)
                        ret__etApply = ResolveTailTwo(env.adjoin(((Frame)(et.getHead()))), globals);
                    break;
                case 1:
                    et = BindTailOne(args, env, globals);
                    ret__eij0 = et != KStream.theEmptyStream;
                    if (ret__eij0)
                        ret__etApply = ResolveTailOne(env.adjoin(((Frame)(et.getHead()))), globals);
                    break;
                case 0:
                    et = BindTailZero(args, env, globals);
                    ret__eij0 = et != KStream.theEmptyStream;
                    if (ret__eij0)
                        ret__etApply = ResolveTailZero(env.adjoin(((Frame)(et.getHead()))), globals);
                    break;
            }
            // This is the fallback for a failed bind. For args () or (a b), et is the empty stream
            // and no Resolve method has run.
            ret__eij0 = et == KStream.theEmptyStream;
            if (ret__eij0)
            {
                // The CallXOperatorSymbol test comes before the SymbolAtom test, so that symbol
                // yields the empty stream even if it is itself a SymbolAtom.
                ret__eij0 = exp == SymbolCatalog.CallXOperatorSymbol;
                if (ret__eij0)
                    ret__etApply = KStream.theEmptyStream;
                else
                {
                    // Any other symbol is returned as the result unchanged.
                    ret__eij0 = exp is SymbolAtom;
                    if (ret__eij0)
                        ret__etApply = exp;
                    else
                    {
                        // Any exp that is neither CallXOperatorSymbol nor a SymbolAtom ends the
                        // call with OutOfTheLanguageException.
                        throw new OutOfTheLanguageException(exp);
                    }
                }
            }
            return ret__etApply;
        }

        /// <summary>
        /// Produces a closure with the same id bound to the given environment. globals is passed as
        /// null, which the constructor does not read.
        /// </summary>
        public override ClosureAtom getcopy(Environment env)
        {
            return new ChoiceClosure(this.closureid, env, null);
        }
    }
}
