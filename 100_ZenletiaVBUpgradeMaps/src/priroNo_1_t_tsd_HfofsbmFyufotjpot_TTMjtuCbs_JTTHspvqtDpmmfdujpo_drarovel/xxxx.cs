using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using ListbarSymbols = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_Dpotubout_QjduvsfCbdlhspvoeTuzmf_drarovel.ListbarSymbols;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTMjtuCbs_JTTHspvqtDpmmfdujpo_drarovel
{
    /// <summary>
    /// Symbols the groups-collection rules read and no table held. The groups rule builds the same
    /// extend call over three epair entries as the picture background style rule, so its result,
    /// entry, extender and groups functions are that rule's extend, epair, &amp;type and :constructor
    /// symbols; the others are fetched by their slot names.
    /// </summary>
    [Serializable()]
    public partial class xxxx
    {
        public static SymbolAtom m412 = ListbarSymbols.ExtendSymbol;
        public static SymbolAtom z1413 = ListbarSymbols.EpairSymbol;
        public static SymbolAtom m416 = ListbarSymbols.TypeKeyword;
        public static SymbolAtom m418 = ListbarSymbols.ConstructorKeyword;
        public static SymbolAtom z1385 = SymbolTable.getSymbol("z1385");
        public static SymbolAtom m424 = SymbolTable.getSymbol("m424");
        public static SymbolAtom m408 = SymbolTable.getSymbol("m408");
        public static SymbolAtom z1423 = SymbolTable.getSymbol("z1423");
    }
}
