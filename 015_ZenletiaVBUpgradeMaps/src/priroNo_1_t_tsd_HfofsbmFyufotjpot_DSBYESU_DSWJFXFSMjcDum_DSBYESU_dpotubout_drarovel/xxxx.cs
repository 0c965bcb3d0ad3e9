using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DSBYESU_DSWJFXFSMjcDum_DSBYESU_dpotubout_drarovel
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxx
    {
        public static SymbolAtom m904 = SymbolTable.getSymbol("m904");
        public static SymbolAtom z1905 = SymbolTable.getSymbol("z1905");
        public static SymbolAtom m908 = SymbolTable.getSymbol("m908");
        public static SymbolAtom z1877 = SymbolTable.getSymbol("z1877");
    }
}
