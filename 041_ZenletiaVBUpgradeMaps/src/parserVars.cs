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
    public partial class parserVars
    {
        public static SymbolAtom z139 = Zenletia.VBUpgrade.Maps.xxxx.z139;
        public static SymbolAtom m46 = Zenletia.VBUpgrade.Maps.xxxx.m46;
        public static SymbolAtom z147 = Zenletia.VBUpgrade.Maps.xxxx.z147;
        public static SymbolAtom m48 = Zenletia.VBUpgrade.Maps.xxxx.m48;
        public static SymbolAtom m58 = Zenletia.VBUpgrade.Maps.xxxx.m58;
        public static SymbolAtom z159 = Zenletia.VBUpgrade.Maps.xxxx.z159;
        public static SymbolAtom z1221 = Zenletia.VBUpgrade.Maps.xxxx.z1221;
        public static SymbolAtom m54 = Zenletia.VBUpgrade.Maps.xxxx.m54;
        public static SymbolAtom z157 = Zenletia.VBUpgrade.Maps.xxxx.z157;
        public static SymbolAtom z145 = Zenletia.VBUpgrade.Maps.xxxx.z145;
        public static SymbolAtom m12 = Zenletia.VBUpgrade.Maps.xxxx.m12;
        public static SymbolAtom m42 = Zenletia.VBUpgrade.Maps.xxxx.m42;
        public static SymbolAtom z189 = Zenletia.VBUpgrade.Maps.xxxx.z189;
    }
}
