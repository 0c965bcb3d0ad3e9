using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_SEPDPNNPO_sepQbsbnfufst_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxx
    {
        public static SymbolAtom m618 = SymbolTable.getSymbol("m618");
        public static SymbolAtom z1619 = SymbolTable.getSymbol("z1619");
        public static SymbolAtom m622 = SymbolTable.getSymbol("m622");
        public static SymbolAtom m624 = SymbolTable.getSymbol("m624");
        public static SymbolAtom z1591 = SymbolTable.getSymbol("z1591");
    }
}
