using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmft_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxx
    {
        public static SymbolAtom z11525 = SymbolTable.getSymbol("z11525");
        public static SymbolAtom m1526 = SymbolTable.getSymbol("m1526");
        public static SymbolAtom z11527 = SymbolTable.getSymbol("z11527");
        public static SymbolAtom m1528 = SymbolTable.getSymbol("m1528");
        public static SymbolAtom z11529 = SymbolTable.getSymbol("z11529");
        public static SymbolAtom m1498 = SymbolTable.getSymbol("m1498");
    }
}
