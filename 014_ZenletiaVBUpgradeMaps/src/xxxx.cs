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
        public static SymbolAtom m40 = SymbolTable.getSymbol("m40");
        public static SymbolAtom z145 = SymbolTable.getSymbol("z145");
        public static SymbolAtom z149 = SymbolTable.getSymbol("z149");
        public static SymbolAtom m12 = SymbolTable.getSymbol("m12");
    }
}
