using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTTqmjuufs_JQbof_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class SymbolKeys
    {
        public static SymbolAtom m102 = SymbolTable.getSymbol("m102");
        public static SymbolAtom z1103 = SymbolTable.getSymbol("z1103");
        public static SymbolAtom m106 = SymbolTable.getSymbol("m106");
        public static SymbolAtom m108 = SymbolTable.getSymbol("m108");
        public static SymbolAtom z175 = SymbolTable.getSymbol("z175");
    }
}
