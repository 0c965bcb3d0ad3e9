/*
 * Maps one upgraded property to a logging call. apply requires exactly one argument, binds it to
 * the E symbol in a new frame over the captured environment, and then hands the Segment value of a
 * cached compound to LogWasNotUpgradedFunc. BindStockArg performs the arity check and returns the
 * empty stream on failure, which apply turns into an exception. The body compound is stored in
 * CompoundCache.z1745.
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
    public class SSDataWidgets_B_SSDBCombo__StockProps : ClosureAtom
    {
        public SSDataWidgets_B_SSDBCombo__StockProps(Environment env) : base(env)
        {
        }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            // This local hides the env field, so the adjoin has to go through this.env to reach
            // the captured scope.
            Environment env = null;
            Flowable frame = BindStockArg(args, env, globals);
            if (frame == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
                throw new System.Exception("Map out the language");
            else
                env = this.env.adjoin((Frame) frame.getHead());
            Flowable atomDrop_cons1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.LogWasNotUpgradedFunc);
            Flowable atomDrop_extractvalues1 = env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.Segment);
            // Filled from m744 on first use and then reused from the z1745 slot.
            Compound temporal_BodyRef_281 = priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1745 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.z1745 = new Compound(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.CompoundCache.m744, Compound.nil));
            // The logging function is applied to the Segment result appended to nil. Its result is
            // applied in turn to a one-element list of E's value, the single argument passed in.
            return atomDrop_cons1.apply(atomDrop_extractvalues1.apply(temporal_BodyRef_281, null, globals).crossAppend(Compound.nil), null, globals)
                .apply(env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_TTECDpncp_drarovel.SymbolAtoms.EAtom).crossCons(Compound.nil), null, globals);
        }


        public Flowable BindStockArg(Compound exp, Environment env, Globals globals)
        {
            Frame frame = PairFrame.nil;
            // Accepts only a one-element list. Example: (v) binds E to v, while () and (v w)
            // return the empty stream and make apply throw.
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
