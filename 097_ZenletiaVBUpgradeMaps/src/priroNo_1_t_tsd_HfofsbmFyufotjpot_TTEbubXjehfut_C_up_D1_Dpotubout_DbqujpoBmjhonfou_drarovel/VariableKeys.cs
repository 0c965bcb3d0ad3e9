using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_up_D1_Dpotubout_DbqujpoBmjhonfou_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class VariableKeys
    {
        public static SymbolAtom z11051 = SymbolTable.getSymbol("z11051");
        public static SymbolAtom m1052 = SymbolTable.getSymbol("m1052");
        public static SymbolAtom z11055 = SymbolTable.getSymbol("z11055");
        public static SymbolAtom z11057 = SymbolTable.getSymbol("z11057");
        public static SymbolAtom m1024 = SymbolTable.getSymbol("m1024");
    }
}
