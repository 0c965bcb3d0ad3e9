using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_JGjmf_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxx
    {
        public static SymbolAtom m1410 = SymbolTable.getSymbol("m1410");
        public static SymbolAtom z11397 = SymbolTable.getSymbol("z11397");
        public static SymbolAtom z11409 = SymbolTable.getSymbol("z11409");
        public static SymbolAtom z11401 = SymbolTable.getSymbol("z11401");
        public static SymbolAtom m1402 = SymbolTable.getSymbol("m1402");
        public static SymbolAtom m1404 = SymbolTable.getSymbol("m1404");
        public static SymbolAtom m1374 = SymbolTable.getSymbol("m1374");
    }
}
