namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_obujwf_nbqqjoht_mtq {
    public partial class PatternProperty : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.Property {
    }
}
