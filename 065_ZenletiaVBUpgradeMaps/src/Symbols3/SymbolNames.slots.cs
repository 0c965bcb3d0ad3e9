using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.Symbols3
{
    /// <summary>
    /// Slots the rules of VBUpgrade.AccessIncludes.cs read from this table and no part of it
    /// declared: each symbol is fetched by its slot name when the class is first used.
    /// </summary>
    public partial class SymbolNames
    {
        public static SymbolAtom m1392 = SymbolTable.getSymbol("m1392");
        public static SymbolAtom m1396 = SymbolTable.getSymbol("m1396");
        public static SymbolAtom m1398 = SymbolTable.getSymbol("m1398");
        public static SymbolAtom m1402 = SymbolTable.getSymbol("m1402");
        public static SymbolAtom m1406 = SymbolTable.getSymbol("m1406");
        public static SymbolAtom m1412 = SymbolTable.getSymbol("m1412");
        public static SymbolAtom m1414 = SymbolTable.getSymbol("m1414");
        public static SymbolAtom m1424 = SymbolTable.getSymbol("m1424");
        public static SymbolAtom z11369 = SymbolTable.getSymbol("z11369");
        public static SymbolAtom z11397 = SymbolTable.getSymbol("z11397");
        public static SymbolAtom z11399 = SymbolTable.getSymbol("z11399");
        public static SymbolAtom z11409 = SymbolTable.getSymbol("z11409");
        public static SymbolAtom z11413 = SymbolTable.getSymbol("z11413");
        public static SymbolAtom z11415 = SymbolTable.getSymbol("z11415");
        public static SymbolAtom z11423 = SymbolTable.getSymbol("z11423");
    }
}
