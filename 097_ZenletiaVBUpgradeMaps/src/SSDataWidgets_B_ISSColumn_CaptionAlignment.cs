/*
 * Binds a call's two arguments, in order, to the XSymbol and YSymbol held by InterpreterSymbols,
 * adding each to the frame passed in and returning that frame; any other argument count yields the
 * empty stream.
 */
namespace Zenletia.VBUpgrade.Maps {
    using System;
    using Zenletia.Kablok.Runtime.evaluator;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

#pragma warning disable CS1591

    [Serializable()]
    public class SSDataWidgets_B_ISSColumn_CaptionAlignment : ClosureAtom {
        
        public Flowable BindArguments(Compound exp, Frame cframe, Environment env, Globals globals) {
            // Exactly two arguments are accepted; one or three fall to the else branch.
            if ((exp.Length() == 2)) {
                // The frame returned by addBinding is kept, so the Y binding is added on top of
                // the X binding.
                cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTDpmvno_drarovel.InterpreterSymbols.XSymbol, ((Flowable)(exp.car))));
                // Step past the first argument so car is the second one.
                exp = exp.cdr;
                cframe = cframe.addBinding(new Binding(Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_JTTDpmvno_drarovel.InterpreterSymbols.YSymbol, ((Flowable)(exp.car))));
                exp = exp.cdr;
                return cframe;
            }
            else {
                // A wrong argument count returns the empty stream instead of a frame.
                return KStream.theEmptyStream;
            }
        }
    }

#pragma warning restore CS1591

}
