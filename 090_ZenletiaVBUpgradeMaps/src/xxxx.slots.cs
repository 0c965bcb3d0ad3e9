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
    public partial class xxxx
    {
        public static SymbolAtom z1593 = SymbolTable.getSymbol("z1593");
        public static SymbolAtom m594 = SymbolTable.getSymbol("m594");
        public static SymbolAtom z1589 = SymbolTable.getSymbol("z1589");
    }
}
