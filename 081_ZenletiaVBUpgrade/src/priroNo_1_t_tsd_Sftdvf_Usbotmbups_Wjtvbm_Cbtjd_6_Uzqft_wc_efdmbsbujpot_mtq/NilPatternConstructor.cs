/*
 * Type constructor for the AmpShadows pattern: it matches only the empty expression list and
 * attaches CountingClosure methods for GetStr, Lprint and ToRes to its environment. Construction
 * binds the instance under VbModifier.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.exceptions;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot_mtq {
    [Serializable]
    public class NilPatternConstructor : TypeConstructor {

        /// <summary>
        /// Creates the constructor and binds it under functor, so env holds it under functor and
        /// VbModifier.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new NilPatternConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals) {
            // The CountingClosure ids 0 to 2 are registered only while env is uninitialized.
            if (!env.IsInitialized()) {
                env.defineMethod(MigrationSymbols.GetStr, new CountingClosure(0, env, globals));
                env.defineMethod(MigrationSymbols.Lprint, new CountingClosure(1, env, globals));
                env.defineMethod(MigrationSymbols.ToRes, new CountingClosure(2, env, globals));
            }

        }
        
        #region Matcher

        /// <summary>
        /// Succeeds with an empty frame for nil, and yields theEmptyStream for any other list.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil; 
            if (exp == Compound.nil) {
                return frame;
            } else {
                return KStream.theEmptyStream;
            }
        }

        #endregion

        /// <summary>
        /// Its type is VbModifier, and it registers itself under that symbol in e.
        /// </summary>
        public NilPatternConstructor(Environment e, Globals g) : base(MigrationSymbols.AmpShadows) {
            env = e; globals= g;
            type = MigrationSymbols.VbModifier;
            e.defineVariable(MigrationSymbols.VbModifier,this); 
        }
    }
}
