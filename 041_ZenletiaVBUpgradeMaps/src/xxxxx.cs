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
        public static Compound m272 = null;
        public static StringAtom z1271 = new StringAtom("z1271");
        public static Compound m608 = null;
        public static StringAtom z1607 = new StringAtom("z1607");
        public static Compound z1625 = null;
        public static StringAtom m624 = new StringAtom("m624");
        public static Compound m314 = null;
        public static StringAtom z1313 = new StringAtom("z1313");
        public static Compound m328 = null;
        public static StringAtom z1327 = new StringAtom("z1327");
        public static Compound m496 = null;
        public static StringAtom z1495 = new StringAtom("z1495");
        public static Compound m482 = null;
        public static StringAtom z1481 = new StringAtom("z1481");
        public static Compound m258 = null;
        public static StringAtom z1257 = new StringAtom("z1257");
        public static Compound m98 = null;
        public static StringAtom z197 = new StringAtom("z197");
        public static Compound z183 = null;
        public static StringAtom m82 = new StringAtom("m82");
    }
}
