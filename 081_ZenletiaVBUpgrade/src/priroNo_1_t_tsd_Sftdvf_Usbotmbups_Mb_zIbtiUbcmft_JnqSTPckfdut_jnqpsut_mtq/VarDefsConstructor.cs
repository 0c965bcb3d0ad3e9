/*
 * Registers the CVarDefsInfo type with the Kablok evaluator, following the same pattern
 * TypeLibConstructor2 uses for vbTypeLib. The static helper binds a new constructor under a
 * functor, and the constructor binds itself under TvbsldCvardefsinfo. match turns a one-element
 * list into a TheInstance binding. execbody adds the four VarDefsClosure methods to an environment
 * that reports it is not initialized.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.kni;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq {
    [System.Serializable]
    public class VarDefsConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Returns the result of env.defineVariable for functor bound to a new constructor, which
        /// registers itself under a second name as it is built.
        /// </summary>
        public static Flowable DefineVarDefsConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new VarDefsConstructor(env, globals));
        }

        public VarDefsConstructor(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.VbsldCvardefsinfo) {
            env = e;
            globals = g;

            type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TvbsldCvardefsinfo;

            // From here on, the object is reachable in e under TvbsldCvardefsinfo as well as under
            // any functor DefineVarDefsConstructor binds it to.
            e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TvbsldCvardefsinfo, this);
        }


        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // Nothing is defined when env reports it is initialized. Otherwise each closure
            // captures env, where TheInstance is read on every call.
            if (!env.IsInitialized()) {
                // These ids are the cases VarDefsClosure.apply switches on. Changing one side
                // without the other routes a method to the wrong branch.
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Findvar, new VarDefsClosure(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Getnumvars, new VarDefsClosure(1, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Gettypeinfo, new VarDefsClosure(2, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Getvar, new VarDefsClosure(3, env, globals));


            }
        }

        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            // Only a one-cell list supplies an instance; for any other the empty stream signals
            // that the pattern failed.
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance, exp.car));
                return newframe;
            }
            return KStream.theEmptyStream;
        }

    }

}
