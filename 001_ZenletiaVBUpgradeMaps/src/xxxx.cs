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
        public static SymbolAtom m926 = SymbolTable.getSymbol("m926");
        public static SymbolAtom m932 = SymbolTable.getSymbol("m932");
        public static SymbolAtom z1935 = SymbolTable.getSymbol("z1935");
        public static SymbolAtom m452 = SymbolTable.getSymbol("m452");
        public static SymbolAtom m450 = SymbolTable.getSymbol("m450");
        public static SymbolAtom m908 = SymbolTable.getSymbol("m908");
        public static SymbolAtom m424 = SymbolTable.getSymbol("m424");
        public static SymbolAtom m934 = SymbolTable.getSymbol("m934");
        public static SymbolAtom z1933 = SymbolTable.getSymbol("z1933");
        public static SymbolAtom z1941 = SymbolTable.getSymbol("z1941");
        public static SymbolAtom m940 = SymbolTable.getSymbol("m940");
        public static SymbolAtom z1939 = SymbolTable.getSymbol("z1939");
        public static SymbolAtom z1931 = SymbolTable.getSymbol("z1931");
        public static SymbolAtom m428 = SymbolTable.getSymbol("m428");
        public static SymbolAtom z1431 = SymbolTable.getSymbol("z1431");
        public static SymbolAtom m432 = SymbolTable.getSymbol("m432");
        public static SymbolAtom z1435 = SymbolTable.getSymbol("z1435");
        public static SymbolAtom z1437 = SymbolTable.getSymbol("z1437");
        public static SymbolAtom z1401 = SymbolTable.getSymbol("z1401");
        public static SymbolAtom m936 = SymbolTable.getSymbol("m936");
    }
}
