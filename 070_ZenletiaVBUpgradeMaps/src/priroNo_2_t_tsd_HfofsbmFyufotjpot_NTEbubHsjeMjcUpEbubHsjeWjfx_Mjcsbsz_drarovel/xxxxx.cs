/*
 * Keeps a smaller set of the same shared static fields: one Compound left null until assigned,
 * plus three StringAtom values created at type initialization and reused by every caller.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_NTEbubHsjeMjcUpEbubHsjeWjfx_Mjcsbsz_drarovel
{
    using System;
    using Kablok = Zenletia.Kablok;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    [Serializable()]
    public class xxxxx
    {
        public static Compound z143 = null;
        public static StringAtom m42 = new StringAtom("mapped");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
