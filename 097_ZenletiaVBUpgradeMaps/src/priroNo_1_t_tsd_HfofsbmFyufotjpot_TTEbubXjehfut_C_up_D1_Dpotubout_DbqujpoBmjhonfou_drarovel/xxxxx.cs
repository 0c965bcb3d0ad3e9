using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxxx
    {
        public static Compound m1054 = null;
        public static StringAtom z141 = new StringAtom("z141");
        public static StringAtom z11053 = new StringAtom("z11053");
        public static StringAtom m44 = new StringAtom("m44");
        public static Compound m1056 = null;
        public static StringAtom m46 = new StringAtom("m46");
        public static StringAtom m48 = new StringAtom("m48");
        public static Compound m1058 = null;
    }
}
