/*
 * Type constructor for the AmpNotShadowable pattern: it matches only an empty expression list and
 * attaches StatusClosure methods for GetStr, Lprint and ToRes to its environment. Constructing it
 * also binds it under VbModifier.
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
    public class EmptyPatternConstructor : TypeConstructor {

        /// <summary>
        /// Builds the constructor and binds it under functor in env, so the instance is reachable
        /// under both functor and VbModifier.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new EmptyPatternConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals) {
            // Methods are defined only while env is not yet initialized.
            if (!env.IsInitialized()) {
                env.defineMethod(MigrationSymbols.GetStr, new StatusClosure(0, env, globals));
                env.defineMethod(MigrationSymbols.Lprint, new StatusClosure(1, env, globals));
                env.defineMethod(MigrationSymbols.ToRes, new StatusClosure(2, env, globals));
            }

        }
        
        #region Matcher

        /// <summary>
        /// An empty list succeeds with an empty frame, and anything else fails with theEmptyStream.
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
        /// The type symbol is VbModifier, and the instance binds itself under that name in e.
        /// </summary>
        public EmptyPatternConstructor(Environment e, Globals g) : base(MigrationSymbols.AmpNotShadowable) {
            env = e; globals= g;
            type = MigrationSymbols.VbModifier;
            e.defineVariable(MigrationSymbols.VbModifier,this); 
        }
    }
}
