/*
 * Binds exactly one argument in a new frame over the captured environment, looks up one function
 * in that frame and returns the result of calling it on the fixed one-element list (m1634), which
 * is cached in a static field.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.Maps
{ 
    [System.Serializable]
    public class _PRIDALIN_VSFlexGrid_MousePointerSettings_flexDefault : ClosureAtom
    {
        public _PRIDALIN_VSFlexGrid_MousePointerSettings_flexDefault(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment new_env = null;
            Flowable bindResult = bind1631(args, new_env, globals);
            if (bindResult == KStream.theEmptyStream)
            {
                // Reached when bind1631 returns the empty stream, that is for zero or for two or
                // more arguments; exactly one is required.
                throw new System.Exception("Map out the language");
            }
            new_env = env.adjoin((Frame)(bindResult.getHead()));

            // The argument list is built once into the static field z11635 through ?? and then
            // shared by every call and every instance of this class.
            return new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxx.z11633)
               .apply((priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.z11635 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.z11635 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.m1634, (Compound)Compound.nil))), null, globals);
        }          
            public Flowable bind1631(Compound exp, Environment env, Globals globals)
            {
                Frame inits = PairFrame.nil;
                // Same one-element test as bind1620 in _PRIDALIN_VSFlexGrid_MousePointerSettings:
                // a non-nil list whose tail is nil.
                if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
                {
                    inits = inits.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxx.z11595, (Flowable)exp.car));
                    return inits;
                }
                else return KStream.theEmptyStream;
            }
    } // End class _PRIDALIN_VSFlexGrid_MousePointerSettings_flexDefault
} //End namespace
