using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_JQbof_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class CachedConstants
    {
        public static Compound z1105 = null;
        public static StringAtom z141 = new StringAtom("z141");
        public static StringAtom m104 = new StringAtom("m104");
        public static StringAtom m44 = new StringAtom("m44");
        public static Compound z1107 = null;
        public static StringAtom m46 = new StringAtom("m46");
        public static StringAtom m48 = new StringAtom("m48");
        public static Compound z1109 = null;
    }
}
