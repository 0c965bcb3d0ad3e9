/*
 * Extends a match frame with a GosubRest2 binding that wraps the expression, and sends match to
 * MatchFunctorEntry, which is declared in another part of this partial class.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_wcff_tqfdjbm_svmft_mtq {

    public partial class FlatmapClosureAtom : ClosureAtom {

        public partial class BindingFrameMatcher2 : SchMatcherFunc {

            /// <summary>
            /// Returns the extended frame. The SegmentAtom pairs exp with an empty tail, and the
            /// iseg, env and globals arguments are not read.
            /// </summary>
            public Flowable AddFrameBinding(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
                return cframe.addBinding(new Binding(SymbolCatalog.GosubRest2, (Flowable)new SegmentAtom(exp, (Compound)Compound.nil)));
            }

            public override Flowable match(Sexp exp, Frame cframe, Environment env, Globals globals) {
                return MatchFunctorEntry(exp, cframe, env, globals);
            }
        }
    }
}
