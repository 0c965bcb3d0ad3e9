/*
 * Type constructor for the AmpDeclare pattern, typed and bound as VbDeclaration. Its matcher
 * splits an expression list into SubHeader, LibName and a trailing Alias segment, and execbody
 * attaches SchemeRuleClosure methods for GetStr, SkeletonEval and ToRes.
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
    public class PairPatternConstructor : TypeConstructor {

        /// <summary>
        /// Also binds the new instance under functor in env, in addition to VbDeclaration.
        /// </summary>
        public static Flowable Define(SymbolAtom functor, Environment env, Globals globals) {
            return env.defineVariable(functor, new PairPatternConstructor(env, globals));
        }

        public override void execbody(Environment env, Globals globals) {
            // Runs only when env reports it is not initialized.
            if (!env.IsInitialized()) {
                env.defineMethod(MigrationSymbols.GetStr, new SchemeRuleClosure(0, env, globals));
                env.defineMethod(MigrationSymbols.SkeletonEval, new SchemeRuleClosure(1, env, globals));
                env.defineMethod(MigrationSymbols.ToRes, new SchemeRuleClosure(2, env, globals));
            }

        }
        
        #region Matcher

        /// <summary>
        /// Needs at least two elements. For (a b c d), SubHeader is a, LibName is b and Alias is
        /// the segment of (c d). For (a b), Alias wraps nil, and for (a) or nil, theEmptyStream is
        /// returned.
        /// </summary>
        public override Flowable match(Compound exp, Environment env, Globals globals) {
            Frame frame = PairFrame.nil; 
            if (exp != Compound.nil) {
                frame = frame.addBinding(new Binding(MigrationSymbols.SubHeader, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            if (exp != Compound.nil) {
                frame = frame.addBinding(new Binding(MigrationSymbols.LibName, exp.car));
                exp = exp.cdr;
            } else {
                return KStream.theEmptyStream;
            }
            return MatchSegment(exp, exp, frame, env, globals);
        }

        /// <summary>
        /// Always succeeds: the rest of the list, whatever its length, becomes a SegmentAtom bound
        /// under Alias, and the extended frame is returned.
        /// </summary>
        public Flowable MatchSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
            return cframe = cframe.addBinding(new Binding(MigrationSymbols.Alias, new SegmentAtom(exp, Compound.nil)));
        }

        #endregion

        /// <summary>
        /// Sets VbDeclaration as the type and binds the instance under that symbol in e.
        /// </summary>
        public PairPatternConstructor(Environment e, Globals g) : base(MigrationSymbols.AmpDeclare) {
            env = e; globals= g;
            type = MigrationSymbols.VbDeclaration;
            e.defineVariable(MigrationSymbols.VbDeclaration,this); 
        }
    }
}
