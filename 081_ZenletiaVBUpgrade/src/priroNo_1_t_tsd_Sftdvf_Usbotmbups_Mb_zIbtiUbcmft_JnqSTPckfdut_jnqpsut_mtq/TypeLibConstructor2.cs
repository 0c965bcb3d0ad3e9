/*
 * Registers the vbTypeLib type with the Kablok evaluator. DefineTypeConstructor binds a new
 * constructor under the given functor, and the constructor also binds itself under
 * TvbsldVbtypelib. match accepts a one-element list and binds its element as TheInstance, the name
 * every TypeLibClosure2 helper reads. execbody attaches the method closures to the environment it
 * is given, but only while that environment reports it is not initialized.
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
    public class TypeLibConstructor2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor {
        /// <summary>
        /// Returns whatever env.defineVariable returns for binding functor to the new constructor.
        /// </summary>
        public static Flowable DefineTypeConstructor(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new TypeLibConstructor2(env, globals));
        }
        /// <summary>
        /// The env and globals fields are set here; the base constructor receives only the
        /// VbsldVbtypelib symbol.
        /// </summary>
        public TypeLibConstructor2(Zenletia.Kablok.Runtime.evaluator.environments.Environment e, Zenletia.Kablok.Runtime.evaluator.Globals g)
            : base(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.VbsldVbtypelib) {
            env = e;
            globals = g;

            type = Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TvbsldVbtypelib;

            // Simply constructing the object therefore adds a second name for it in e, besides the
            // functor that DefineTypeConstructor binds.
            e.defineVariable(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TvbsldVbtypelib, this);
        }


        public override void execbody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
            // An environment that reports it is initialized gets no method definitions from this
            // call.
            if (!env.IsInitialized()) {
                // Ids 0 to 3 must match the switch in TypeLibClosure2.apply. Each closure captures
                // env, where TheInstance is looked up on every call.
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Kgetname, new TypeLibClosure2(0, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.GetProxy, new TypeLibClosure2(1, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Kfindtypeinfo, new TypeLibClosure2(2, env, globals));
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Findglobal, new TypeLibClosure2(3, env, globals));
                // Getfilename uses TypeLibClosure with id 0, a different class, so this id does
                // not select TypeLibClosure2's Kgetname branch.
                env.defineMethod(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.Getfilename, new TypeLibClosure(0, env, globals));


            }
        }

        /// <summary>
        /// Succeeds only when the expression has exactly one cell, binding that element as the
        /// instance; an empty or longer list yields the empty stream, meaning no match.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame newframe = PairFrame.nil;
            if (!(exp == Compound.nil || exp.cdr != Compound.nil))
            {
                newframe = newframe.addBinding(new Binding(Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq.SymbolNames.TheInstance, exp.car));
                return newframe;
            }
            return KStream.theEmptyStream;
        }

    }

}
