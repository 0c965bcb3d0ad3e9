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
    public partial class xxxx
    {
        public static SymbolAtom z139 = SymbolTable.getSymbol("z139");
        public static SymbolAtom m46 = SymbolTable.getSymbol("m46");
        public static SymbolAtom z147 = SymbolTable.getSymbol("z147");
        public static SymbolAtom m48 = SymbolTable.getSymbol("m48");
        public static SymbolAtom m58 = SymbolTable.getSymbol("m58");
        public static SymbolAtom z159 = SymbolTable.getSymbol("z159");
        public static SymbolAtom z189 = SymbolTable.getSymbol("z189");
        public static SymbolAtom m54 = SymbolTable.getSymbol("m54");
        public static SymbolAtom z157 = SymbolTable.getSymbol("z157");
        public static SymbolAtom z145 = SymbolTable.getSymbol("z145");
        public static SymbolAtom m12 = SymbolTable.getSymbol("m12");
        public static SymbolAtom m42 = SymbolTable.getSymbol("m42");
        public static SymbolAtom m588 = SymbolTable.getSymbol("m588");
        public static SymbolAtom z1569 = SymbolTable.getSymbol("z1569");
        public static SymbolAtom m564 = SymbolTable.getSymbol("m564");
        public static SymbolAtom m566 = SymbolTable.getSymbol("m566");
        public static SymbolAtom z1601 = SymbolTable.getSymbol("z1601");
        public static SymbolAtom z1221 = SymbolTable.getSymbol("z1221");
        public static SymbolAtom z1175 = SymbolTable.getSymbol("z1175");
        public static SymbolAtom m118 = SymbolTable.getSymbol("m118");
    }
}
