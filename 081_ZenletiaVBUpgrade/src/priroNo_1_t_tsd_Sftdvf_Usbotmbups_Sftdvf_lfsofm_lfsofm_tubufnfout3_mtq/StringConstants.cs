/*
 * Holds one shared StringAtom, built once when the type initializes and read without an instance
 * as StringConstants.TextAtom.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_tubufnfout3_mtq {
    [Serializable]
    public class StringConstants {
        public StringConstants(){
        }
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TextAtom = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
