/*
 * Acts as a one-argument callable. unifyArguments checks that exactly one argument was passed and
 * binds it under xxxx.m12. apply then evaluates a fixed nested call tree in the captured
 * environment extended by that binding. Three results of the function bound to xxxx.m40 are passed
 * as one list to the function bound to xxxx.z139.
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
    public class Crystal_CrystalReport : ClosureAtom
    {
        public Crystal_CrystalReport(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) : base(env) { }
        // APPLY METHOD
        public override Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Environment new_env = null;
            Flowable unified_args = unifyArguments(args, new_env, globals);
            // A wrong argument count comes back as theEmptyStream and stops here with a plain
            // Exception before any lookup runs.
            if (unified_args == KStream.theEmptyStream)
                throw new Exception("Map out the language");
            // Adjoining the frame onto the constructor's environment lets the lookups below see
            // the argument alongside the closure's own bindings.
            new_env = env.adjoin((Frame)unified_args.getHead());
            // Inner calls run first, left to right: the m40 calls get (z141, r1), (m46, r2) and
            // (m50, r3). r1 and r3 apply the_sexecuting results for m42 and z151 to the same list
            // (m44), kept in z145 and built only on first use. r2 applies z147 to the cached list
            // (m48).
            return new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z139).
                apply(new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m40).
                    apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z141.crossCons(MUtils.the_sexecuting(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m42,
                            new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z143)).
                            apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z145 ?? (pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z145 = new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m44, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).
                    crossCons(new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m40).
                    apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m46.crossCons(
                    new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z147).
                            apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z149 ?? (pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z149 = new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m48, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).
                    crossCons(new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m40).
                    apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m50.crossCons(
                    MUtils.the_sexecuting(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z151,
                            new_env.lookupVariable(pnmtq_DsztubmSfqpsu_drarovel.xxxx.z143)).
                            apply(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z145 ?? (pnmtq_DsztubmSfqpsu_drarovel.xxxxx.z145 = new Compound(pnmtq_DsztubmSfqpsu_drarovel.xxxxx.m44, Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil))), null, globals);
        }
        /// <summary>
        /// Only a one-element list succeeds: for (a) the result is a frame binding xxxx.m12 to a,
        /// while () or (a b) give KStream.theEmptyStream.
        /// </summary>
        public Flowable unifyArguments(Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Frame frame = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                // A non-Flowable element makes this cast throw InvalidCastException.
                frame = frame.addBinding(new Binding(pnmtq_DsztubmSfqpsu_drarovel.xxxx.m12, (Flowable)exp.car));
                return frame;
            }
            else
                return KStream.theEmptyStream;
        }
    }
}
