/*
 * Maps one upgraded property to a logging call. apply binds its single argument to the E symbol,
 * adjoins that frame to the captured environment, and passes the Segment value of a cached
 * compound through LogWasNotUpgradedFunc. BindExactRowCountArg enforces the one-argument rule and
 * signals failure with the empty stream, which apply turns into an exception. The body compound is
 * kept in CompoundCache.z1755.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps
{
    [Serializable]
    public class SSDataWidgets_B_SSDBCombo_UseExactRowCount : ClosureAtom
    {
        public SSDataWidgets_B_SSDBCombo_UseExactRowCount(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // Shadows the captured env field, which is why the adjoin below reads this.env
            // explicitly.
            Environment env = null;
            Flowable frame = BindExactRowCountArg(args, env, globals);
            if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                throw new System.Exception("Map out the language");
            else
                env = this.env.adjoin((Frame) frame.getHead());
            Flowable atomDrop_cons1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.LogWasNotUpgradedFunc);
            Flowable atomDrop_extractvalues1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Segment);
            // Created from m754 the first time it is needed and then reused from the z1755 slot.
            Compound temporal_BodyRef_281 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1755 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1755 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m754, Compound.nil));
            // A two-step call: LogWasNotUpgradedFunc gets the Segment result appended to nil, and
            // the value it returns is then applied to a one-element list holding E's value.
            return atomDrop_cons1.apply(atomDrop_extractvalues1.apply(temporal_BodyRef_281, null, globals).crossAppend(Compound.nil), null, globals)
                .apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.EAtom).crossCons(Compound.nil), null, globals);
        }


        public Flowable BindExactRowCountArg(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Passes only when exp is non-nil and its cdr is nil. For example, (x) binds E to x,
            // while an empty list or (x y) yields the empty stream and apply throws.
            if (!((exp == Compound.nil) || (!(exp.cdr == Compound.nil))))
            {
                frame = frame.addBinding(new Binding(
                        priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.EAtom,
                        exp.car));
                return frame;
            }
            else
            { return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream; }
        }
    }
}
