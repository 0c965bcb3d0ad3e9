/*
 * Matches an expression only when AMHelper.isType reports it as
 * Vb6FixedLengthStringStructProperty, the symbol ExistsProperty registers under, and otherwise
 * yields the empty stream. The instance registers itself as Vb6FieldToProperty.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot_mtq {
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.evaluator.environments;
    using Zenletia.Kablok.Runtime.matcher;
    using Zenletia.Kablok.Runtime.evaluator.streams;
    using Zenletia.Kablok.Runtime.utils;
    using Zenletia.Kablok.Runtime.parser.sexpressions;

    [System.Serializable()]
    public class TypeCheckProperty : Property {

        public TypeCheckProperty(Environment e, Kablok.Runtime.evaluator.Globals g) {
            env = e;
            globals = g;
            type = Symbols.Vb6FieldToProperty;
            env.defineVariable(Symbols.Vb6FieldToProperty, this);
        }

        public override Flowable smatch(Sexp exp, Environment env, Kablok.Runtime.evaluator.Globals globals) {
            Flowable rs_1 = default(Flowable);
            Frame original_frame_1 = PairFrame.nil;
            // No bindings are added on success: the empty frame signals a match without capturing
            // anything.
            if (((AMHelper.isType(Symbols.Vb6FixedLengthStringStructProperty, exp, env, globals)) == false)) {
                return KStream.theEmptyStream;
            }
            rs_1 = original_frame_1;
            return rs_1;

        }
    }
}
