/*
 * Maps one upgraded property to a logging call. apply checks that exactly one argument came in,
 * binds it to the E symbol in a fresh frame over the captured environment, and calls through
 * LogWasNotUpgradedFunc. BindBevelColorArg does the arity check and returns either a frame or the
 * empty stream, and apply turns the empty stream into an exception. The constant body compound
 * lives in CompoundCache.m750.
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
    public class SSDataWidgets_B_SSDBCombo_BevelColorFace : ClosureAtom
    {
        public SSDataWidgets_B_SSDBCombo_BevelColorFace(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // This local env shadows the captured field, so the adjoin below must read this.env.
            // The local only holds a usable scope after the bind succeeds.
            Environment env = null;
            Flowable frame = BindBevelColorArg(args, env, globals);
            if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                throw new System.Exception("Map out the language");
            else
                env = this.env.adjoin((Frame) frame.getHead());
            Flowable atomDrop_cons1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.LogWasNotUpgradedFunc);
            Flowable atomDrop_extractvalues1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Segment);
            // Built from z1749 on first use and then reused from the m750 slot.
            Compound temporal_BodyRef_281 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m750 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m750 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1749, Compound.nil));
            // LogWasNotUpgradedFunc is applied to the Segment result appended to nil. The value it
            // returns is applied again, to a one-element list holding E's bound value, which is
            // the caller's single argument.
            return atomDrop_cons1.apply(atomDrop_extractvalues1.apply(temporal_BodyRef_281, null, globals).crossAppend(Compound.nil), null, globals)
                .apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.EAtom).crossCons(Compound.nil), null, globals);
        }


        public Flowable BindBevelColorArg(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // True only for a one-element list: nil fails the first test, and a list whose cdr is
            // not nil fails the second. Example: (a) binds E to a, while () and (a b) both return
            // the empty stream.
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
