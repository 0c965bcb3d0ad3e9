using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Tdsjqujoh_Gpmefs_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxx
    {
        public static SymbolAtom z11005 = SymbolTable.getSymbol("z11005");
        public static SymbolAtom m1006 = SymbolTable.getSymbol("m1006");
        public static SymbolAtom m1008 = SymbolTable.getSymbol("m1008");
        public static SymbolAtom m978 = SymbolTable.getSymbol("m978");
        public static SymbolAtom z11015 = SymbolTable.getSymbol("z11015");
        public static SymbolAtom z11001 = SymbolTable.getSymbol("z11001");
        public static SymbolAtom m1016 = SymbolTable.getSymbol("m1016");
        public static SymbolAtom m1014 = SymbolTable.getSymbol("m1014");
        public static SymbolAtom z11021 = SymbolTable.getSymbol("z11021");
        public static SymbolAtom z11039 = SymbolTable.getSymbol("z11039");
        public static SymbolAtom z11041 = SymbolTable.getSymbol("z11041");
        public static SymbolAtom z11059 = SymbolTable.getSymbol("z11059");
        public static SymbolAtom m1066 = SymbolTable.getSymbol("m1066");
        public static SymbolAtom z11065 = SymbolTable.getSymbol("z11065");
        public static SymbolAtom m1062 = SymbolTable.getSymbol("m1062");
    }
}
