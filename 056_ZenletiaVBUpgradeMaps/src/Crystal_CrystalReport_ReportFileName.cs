/*
 * Acts as a one-argument callable with the same shape as Crystal_CrystalReport_Connect but a
 * different constant. The single argument is bound under xxxx.m68, and the function bound to
 * xxxx.z169 is called with that value followed by xxxxx.m70.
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
    public class Crystal_CrystalReport_ReportFileName : ClosureAtom
    {
        public Crystal_CrystalReport_ReportFileName(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        // APPLY METHOD
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment new_env = null;
            Flowable unified_args = unifyArguments(args, new_env, globals);
            // theEmptyStream marks an argument count other than one, which is raised here as an
            // exception instead of evaluating anything.
            if (unified_args == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            new_env = env.adjoin((Frame)unified_args.getHead());
            // For an argument a, the list built here is (a, m70), ending in Compound.nil; the exp
            // parameter is passed on as null.
            return new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z169).
                apply(new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68).crossCons
                (pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m70.crossCons(Compound.nil)), null, globals);
        }
        /// <summary>
        /// Returns a frame with one binding of xxxx.m68 for a one-element list, and theEmptyStream
        /// for nil or a longer list.
        /// </summary>
        public Flowable unifyArguments(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                frame = frame.addBinding(new Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m68, (Flowable)exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
