/*
 * Acts as a callable that requires exactly one argument but binds nothing from it, so the
 * argument's value never enters the call lists built here. apply passes two results of the
 * function bound to xxxx.m40 as one list to the function bound to xxxx.z139. The constant lists
 * are built on first use and reused afterwards.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class Crystal_DestinationConstants : ClosureAtom
    {
        public Crystal_DestinationConstants(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        // APPLY METHOD
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment new_env = null;
            Flowable unified_args = unifyArguments(args, new_env, globals);
            // A wrong argument count returns theEmptyStream and ends here in an exception.
            if (unified_args == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            new_env = env.adjoin((Frame)unified_args.getHead());
            // The first m40 call gets the cached list (z141, z155) from m56. The second gets (m50,
            // r), where r is z157 applied to the cached list (z155) from m58. Both caches are
            // assigned only when null, so the same Compound objects serve every later call.
            return new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z139).
                apply(new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m40).
                    apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m56 ?? (pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m56 = new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z141, new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z155, Compound.nil))), null, globals).
                    crossCons(new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m40).
                    apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m50.crossCons(
                    new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z157).
                            apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m58 ?? (pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m58 = new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z155, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// For a one-element list this returns the empty PairFrame.nil; for nil or a longer list it
        /// returns theEmptyStream.
        /// </summary>
        public Flowable unifyArguments(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
