using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_PsbdmfJoQspd_PsbQbsbnfufst_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxx
    {
        public static SymbolAtom m316 = SymbolTable.getSymbol("m316");
        public static SymbolAtom z1317 = SymbolTable.getSymbol("z1317");
        public static SymbolAtom m320 = SymbolTable.getSymbol("m320");
        public static SymbolAtom m322 = SymbolTable.getSymbol("m322");
        public static SymbolAtom z1289 = SymbolTable.getSymbol("z1289");
    }
}
