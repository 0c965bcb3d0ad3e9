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
        public static Compound z1217 = null;
        public static StringAtom m216 = new StringAtom("m216");
        public static Compound m220 = null;
        public static StringAtom z1219 = new StringAtom("z1219");
        public static StringAtom m124 = new StringAtom("m124");
        public static Compound z1255 = null;
        public static StringAtom m254 = new StringAtom("m254");
        public static StringAtom m256 = new StringAtom("m256");
        public static Compound m234 = null;
        public static StringAtom z1233 = new StringAtom("z1233");
        public static Compound m236 = null;
        public static StringAtom z1235 = new StringAtom("z1235");
        public static Compound m238 = null;
        public static StringAtom z1237 = new StringAtom("z1237");
        public static Compound z1119 = null;
        public static StringAtom m118 = new StringAtom("m118");
        public static StringAtom m222 = new StringAtom("m222");
        public static StringAtom z1223 = new StringAtom("z1223");
    }
}
