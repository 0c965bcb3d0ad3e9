/*
 * Copies an AmbClosureAtom into a given environment, so the copy is again an AmbClosureAtom.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq
{
    public partial class AmbClosureAtom : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
    {
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            // The copy keeps this atom's closureid but is bound to the passed env, with null as
            // the third argument.
            return new AmbClosureAtom(closureid, env, null);
        }
    }
}
