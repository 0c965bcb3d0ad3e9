using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxxx
    {
        public static Compound z1103 = null;
        public static StringAtom m102 = new StringAtom("m102");
        public static Compound m114 = null;
        public static StringAtom z1113 = new StringAtom("z1113");
        public static Compound z193 = null;
        public static StringAtom m92 = new StringAtom("m92");
        public static Compound z143 = null;
        public static StringAtom z141 = new StringAtom("z141");
        public static StringAtom m42 = new StringAtom("m42");
        public static StringAtom m44 = new StringAtom("m44");
        public static Compound z147 = null;
        public static StringAtom m46 = new StringAtom("m46");
        public static StringAtom m48 = new StringAtom("m48");
        public static Compound m50 = null;
        public static Compound z157 = null;
        public static StringAtom m56 = new StringAtom("m56");
        public static Compound m62 = null;
        public static StringAtom z161 = new StringAtom("z161");
        public static StringAtom m66 = new StringAtom("m66");
        public static Compound z167 = null;
        public static StringAtom z171 = new StringAtom("z171");
        public static Compound m72 = null;
        public static StringAtom m76 = new StringAtom("m76");
        public static Compound z177 = null;
        public static StringAtom z181 = new StringAtom("z181");
        public static Compound m82 = null;
        public static Compound z1119 = null;
        public static StringAtom m118 = new StringAtom("m118");
        public static Compound z187 = null;
        public static StringAtom m86 = new StringAtom("m86");
        public static Compound m124 = null;
        public static StringAtom z1123 = new StringAtom("z1123");
        public static Compound m108 = null;
        public static StringAtom z1107 = new StringAtom("z1107");
        public static Compound m98 = null;
        public static StringAtom z197 = new StringAtom("z197");
    }
}
