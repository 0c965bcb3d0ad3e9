/*
 * Binds exactly one argument in a new frame over the captured environment, then builds three
 * sections with functions looked up there and returns a combining function's result over them. The
 * intrinsic section comes from a fixed list, while the inheritance and type-maps sections each
 * pair a key atom with a value from their own builder. Every fixed argument list is stored in a
 * static field on first use and reused afterwards.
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
    public class _PRIDALIN_VSFlexGrid_MousePointerSettings : ClosureAtom
    {
        public _PRIDALIN_VSFlexGrid_MousePointerSettings(Environment env) : base(env) { }

        public override Flowable apply(Compound args, Flowable exp, Globals globals)
        {
            Environment new_env = null;
            Flowable bindResult = bind1620(args, new_env, globals);
            // The empty stream means the argument count was not exactly one, for example zero or
            // two arguments, and the call fails here instead of binding.
            if (bindResult == KStream.theEmptyStream)
            {
                throw new System.Exception("Map out the language");
            }
            // The bind result is passed through getHead, cast to Frame and adjoined to the
            // environment given at construction; every lookup below goes through new_env.
            new_env = env.adjoin((Frame)(bindResult.getHead()));

            Flowable combine = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxx.m1622);

            // The same name is looked up for all three section builders, so rebinding it changes
            // how every section is built.
            Flowable intrinsicSectionBuilder = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxx.z11623);
            // Built once into a static field with ??, the list (z141 m1624) is then shared by
            // every call and every instance, so a builder that altered it would affect later
            // calls.
            Compound intrinsicArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.z11625 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.z11625 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.z141, new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.m1624, (Compound)Compound.nil)));
            Flowable intrinsicSection = intrinsicSectionBuilder.apply(intrinsicArgs, null, globals);

            Flowable inheritanceSectionBuilder = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxx.z11623);
            StringAtom inheritanceKey = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.m44;
            Flowable inheritanceValueBuilder = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxx.m1626);
            Compound inheritanceArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.z11627 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.z11627 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.m46, (Compound)Compound.nil));
            // The crossCons chain ending in Compound.nil forms the list (inheritanceKey value),
            // where value is the m1626 builder's result on the cached list (m46); that value
            // builder runs before the section builder.
            Flowable inheritanceSection = inheritanceSectionBuilder.apply(((Sexp)inheritanceKey).crossCons(inheritanceValueBuilder.apply(inheritanceArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals);

            Flowable typeMapsSectionBuilder = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxx.z11623);
            StringAtom typeMapsKey = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.m48;
            Flowable typeMapsValueBuilder = new_env.lookupVariable(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxx.m1628);
            // The same m1624 atom that ends the intrinsic list is the only element here.
            Compound typeMapsArgs = priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.z11629 ?? (priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.z11629 = new Compound((Sexp)priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxxx.m1624, (Compound)Compound.nil));

            // Arguments evaluate left to right, so the type-maps value and section are built here,
            // last, and combine receives the three-element list (intrinsic inheritance typeMaps).
            return combine.apply(intrinsicSection.crossCons(inheritanceSection.crossCons(typeMapsSectionBuilder.apply(((Sexp)typeMapsKey).crossCons(typeMapsValueBuilder.apply(typeMapsArgs, null, globals).crossCons((Flowable)Compound.nil)), null, globals).crossCons((Flowable)Compound.nil))), null, globals);
        }          
            public Flowable bind1620(Compound exp, Environment env, Globals globals)
            {
                Frame inits = PairFrame.nil;
                // True only for a one-element list, non-nil with a nil tail: (a) binds a to
                // z11595, while () or (a b) fall through to the empty stream.
                if (!((exp == Compound.nil) || (exp.cdr != Compound.nil)))
                {
                    inits = inits.addBinding(new Binding(priroNo_1_t_tsd_HfofsbmFyufotjpot_WTGmfyUpD1_NpvtfQpjoufsTfuujoht_drarovel.xxxx.z11595, (Flowable)exp.car));
                    return inits;
                }
                else return KStream.theEmptyStream;
            }
    } // End class _PRIDALIN_VSFlexGrid_MousePointerSettings
} //End namespace
