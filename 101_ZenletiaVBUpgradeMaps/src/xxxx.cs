using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;

namespace Zenletia.VBUpgrade.Maps
{
    /// <summary>
    /// Slots the rules of this namespace read and no table held: each symbol is fetched by its slot
    /// name, each string atom holds its slot name, and each Compound slot starts null and is filled on first use.
    /// </summary>
    [Serializable()]
    public partial class xxxx
    {
        public static SymbolAtom z11171 = SymbolTable.getSymbol("z11171");
        public static SymbolAtom z11177 = SymbolTable.getSymbol("z11177");
        public static SymbolAtom z11231 = SymbolTable.getSymbol("z11231");
        public static SymbolAtom m1232 = SymbolTable.getSymbol("m1232");
        public static SymbolAtom m980 = SymbolTable.getSymbol("m980");
        public static SymbolAtom z11233 = SymbolTable.getSymbol("z11233");
        public static SymbolAtom m1234 = SymbolTable.getSymbol("m1234");
        public static SymbolAtom z11235 = SymbolTable.getSymbol("z11235");
        public static SymbolAtom m990 = SymbolTable.getSymbol("m990");
        public static SymbolAtom m1236 = SymbolTable.getSymbol("m1236");
        public static SymbolAtom z11237 = SymbolTable.getSymbol("z11237");
        public static SymbolAtom m1006 = SymbolTable.getSymbol("m1006");
        public static SymbolAtom m1238 = SymbolTable.getSymbol("m1238");
        public static SymbolAtom m1008 = SymbolTable.getSymbol("m1008");
        public static SymbolAtom z11183 = SymbolTable.getSymbol("z11183");
        public static SymbolAtom m1184 = SymbolTable.getSymbol("m1184");
        public static SymbolAtom m1182 = SymbolTable.getSymbol("m1182");
        public static SymbolAtom m1176 = SymbolTable.getSymbol("m1176");
        public static SymbolAtom m1248 = SymbolTable.getSymbol("m1248");
        public static SymbolAtom z11251 = SymbolTable.getSymbol("z11251");
    }
}
