using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Mjcsbsz_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class LookupKeys
    {
        public static SymbolAtom z12595 = SymbolTable.getSymbol("z12595");
        public static SymbolAtom m2596 = SymbolTable.getSymbol("m2596");
        public static SymbolAtom m2568 = SymbolTable.getSymbol("m2568");
    }
}
