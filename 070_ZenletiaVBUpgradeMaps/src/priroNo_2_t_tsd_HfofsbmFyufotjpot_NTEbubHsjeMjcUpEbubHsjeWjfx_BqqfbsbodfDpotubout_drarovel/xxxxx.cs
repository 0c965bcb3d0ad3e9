/*
 * Holds public static s-expression values shared by all callers: the StringAtom fields are built
 * once, when the type is initialized, from fixed text, and the Compound fields start null and stay
 * null until assigned. The class has no methods or instance state, so callers read and write these
 * fields directly.
 */
namespace Zenletia.VBUpgrade.Maps.priroNo_2_t_tsd_HfofsbmFyufotjpot_NTEbubHsjeMjcUpEbubHsjeWjfx_BqqfbsbodfDpotubout_drarovel
{
    using System;
    using Kablok = Zenletia.Kablok;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

    /// <summary>
    /// Serialization covers instance fields only, and every field here is static, so a serialized
    /// instance carries none of these values.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        public static Compound m104 = null;
        public static Compound m96 = null;
        public static Compound z191 = null;
        public static Compound z185 = null;
        public static Compound m82 = null;
        public static Compound z143 = null;
        public static StringAtom z1103 = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
        public static StringAtom z195 = new StringAtom("System.Windows.Forms.BorderStyle.None");
        public static StringAtom m90 = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
        public static StringAtom z183 = new StringAtom("TYPEMAPS");
        public static StringAtom z181 = new StringAtom("System.Windows.Forms.BorderStyle");
        public static StringAtom m42 = new StringAtom("mapped");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
