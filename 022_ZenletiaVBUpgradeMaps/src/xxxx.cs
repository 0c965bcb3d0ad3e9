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
        public static SymbolAtom z13697 = SymbolTable.getSymbol("z13697");
        public static SymbolAtom m4252 = SymbolTable.getSymbol("m4252");
        public static SymbolAtom m3966 = SymbolTable.getSymbol("m3966");
        public static SymbolAtom m4162 = SymbolTable.getSymbol("m4162");
        public static SymbolAtom z13961 = SymbolTable.getSymbol("z13961");
        public static SymbolAtom z14241 = SymbolTable.getSymbol("z14241");
        public static SymbolAtom m4246 = SymbolTable.getSymbol("m4246");
        public static SymbolAtom z14251 = SymbolTable.getSymbol("z14251");
        public static SymbolAtom m3704 = SymbolTable.getSymbol("m3704");
        public static SymbolAtom m3656 = SymbolTable.getSymbol("m3656");
        public static SymbolAtom z13701 = SymbolTable.getSymbol("z13701");
        public static SymbolAtom z13967 = SymbolTable.getSymbol("z13967");
        public static SymbolAtom m3710 = SymbolTable.getSymbol("m3710");
        public static SymbolAtom z13711 = SymbolTable.getSymbol("z13711");
        public static SymbolAtom m3712 = SymbolTable.getSymbol("m3712");
    }
}
