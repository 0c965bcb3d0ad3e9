/*
 * Holds shared static s-expression values: three string atoms built once when the type
 * initializes, and one compound field that starts out null.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_YBssbzPckfdu_Mjcsbsz_drarovel {
    /// <summary>
    /// Serialization only covers instance state, so these static fields are not written out with an
    /// instance.
    /// </summary>
    [Serializable()]
    public class xxxxx {
        /// <summary>
        /// Starts null, so any reader must check it before use.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z143 = null;
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m42 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("mapped");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z141 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m6 = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
    }
}
