using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gjmf_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxx
    {
        public static SymbolAtom m84 = SymbolTable.getSymbol("m84");
        public static SymbolAtom m12 = SymbolTable.getSymbol("m12");
        public static SymbolAtom z1251 = SymbolTable.getSymbol("z1251");
        public static SymbolAtom z135 = SymbolTable.getSymbol("z135");
        public static SymbolAtom z153 = SymbolTable.getSymbol("z153");
        public static SymbolAtom m54 = SymbolTable.getSymbol("m54");
        public static SymbolAtom m56 = SymbolTable.getSymbol("m56");
        public static SymbolAtom z139 = SymbolTable.getSymbol("z139");
        public static SymbolAtom m40 = SymbolTable.getSymbol("m40");
        public static SymbolAtom z145 = SymbolTable.getSymbol("z145");
        public static SymbolAtom m156 = SymbolTable.getSymbol("m156");
        public static SymbolAtom m140 = SymbolTable.getSymbol("m140");
        public static SymbolAtom m62 = SymbolTable.getSymbol("m62");
        public static SymbolAtom m82 = SymbolTable.getSymbol("m82");
        public static SymbolAtom z183 = SymbolTable.getSymbol("z183");
        public static SymbolAtom z169 = SymbolTable.getSymbol("z169");
        public static SymbolAtom m66 = SymbolTable.getSymbol("m66");
    }
}
