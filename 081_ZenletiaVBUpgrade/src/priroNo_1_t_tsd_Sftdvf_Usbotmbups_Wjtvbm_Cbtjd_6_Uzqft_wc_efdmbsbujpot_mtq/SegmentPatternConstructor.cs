/*
 * Type constructor for the AmpSubscripts pattern, typed and bound as VbSubscripts. Its matcher
 * binds the whole expression list under Subscripts, the name AppendClosure.SubscriptsResult looks
 * up, and execbody attaches AppendClosure methods for GetStr and ToRes.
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
    public class SegmentPatternConstructor : TypeConstructor {

        /// <summary>
        /// The instance ends up bound under functor here and under VbSubscripts by its constructor.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new SegmentPatternConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals) {
            // Only two methods are registered, matching AppendClosure's ids 0 and 1.
            if (!env.IsInitialized()) {
                env.defineMethod(MigrationSymbols.GetStr, new AppendClosure(0, env, globals));
                env.defineMethod(MigrationSymbols.ToRes, new AppendClosure(1, env, globals));
            }

        }
        
        #region Matcher

        /// <summary>
        /// Returns no failure stream: any list, even nil, yields a frame holding Subscripts as a
        /// SegmentAtom. For (x y), the segment wraps (x y).
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil; 
            return MatchSegment(exp, exp, frame, env, globals);
        }

        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Subscripts, new SegmentAtom(exp, Compound.nil)));
        }

        #endregion

        public SegmentPatternConstructor(Environment e, Globals g) : base(MigrationSymbols.AmpSubscripts) {
            env = e; globals= g;
            type = MigrationSymbols.VbSubscripts;
            e.defineVariable(MigrationSymbols.VbSubscripts,this); 
        }
    }
}
