/*
 * Type constructor for the AmpNotOverridable pattern: it succeeds only on an empty expression list
 * and gives its environment TripleClosure methods for GetStr, Lprint and ToRes. The constructor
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
    public class EmptyPatternMatcher : TypeConstructor {

        /// <summary>
        /// Creates the matcher and binds it under functor in env, in addition to the VbModifier
        /// binding its constructor makes.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new EmptyPatternMatcher(env, globals));
        }

        public override void execbody(Environment env, Globals globals) {
            // The three methods are added only when env is not yet initialized.
            if (!env.IsInitialized()) {
                env.defineMethod(MigrationSymbols.GetStr, new TripleClosure(0, env, globals));
                env.defineMethod(MigrationSymbols.Lprint, new TripleClosure(1, env, globals));
                env.defineMethod(MigrationSymbols.ToRes, new TripleClosure(2, env, globals));
            }

        }
        
        #region Matcher

        /// <summary>
        /// Returns an empty frame for nil and theEmptyStream for any non-empty list.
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
        /// Sets VbModifier as the type and binds this instance under VbModifier in e.
        /// </summary>
        public EmptyPatternMatcher(Environment e, Globals g) : base(MigrationSymbols.AmpNotOverridable) {
            env = e; globals= g;
            type = MigrationSymbols.VbModifier;
            e.defineVariable(MigrationSymbols.VbModifier,this); 
        }
    }
}
