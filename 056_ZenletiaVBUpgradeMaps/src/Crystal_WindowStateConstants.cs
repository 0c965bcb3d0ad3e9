/*
 * Acts as a callable that needs exactly one argument yet binds none, so the argument's value never
 * enters the call lists built here. It has the layout of Crystal_DestinationConstants with m62 in
 * place of z155: two results of the function bound to xxxx.m40 are passed together to the function
 * bound to xxxx.z139.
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
    public class Crystal_WindowStateConstants : ClosureAtom
    {
        public Crystal_WindowStateConstants(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        // APPLY METHOD
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment new_env = null;
            Flowable unified_args = unifyArguments(args, new_env, globals);
            // theEmptyStream here means the argument count was not one, and the call fails with an
            // exception.
            if (unified_args == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            new_env = env.adjoin((Frame)unified_args.getHead());
            // The first m40 call takes (z141, m62), cached in z163. The second takes (m50, r),
            // with r from applying z157 to (m62), cached in m64. Each cache is filled the first
            // time it is null and shared by later calls.
            return new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z139).
                apply(new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m40).
                    apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z163 ?? (pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z163 = new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z141, new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m62, Compound.nil))), null, globals).
                    crossCons(new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m40).
                    apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m50.crossCons(
                    new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z157).
                            apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m64 ?? (pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m64 = new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m62, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// An argument in a one-element list is accepted without being bound, and the frame stays
        /// PairFrame.nil.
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
