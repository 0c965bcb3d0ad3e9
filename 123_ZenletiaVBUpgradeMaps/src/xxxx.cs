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
        /// <summary>
        /// Each field holds the atom SymbolTable.getSymbol returns for the field's own name, so a
        /// field and its string must be renamed together. If they differ, the field reads as one
        /// symbol but holds another. The fields are static, so they are set in text order the first
        /// time the class is used. They are public and writable, so a reassignment is seen by every
        /// reader from then on.
        /// </summary>
        public static SymbolAtom m96 = SymbolTable.getSymbol("m96");
        public static SymbolAtom m214 = SymbolTable.getSymbol("m214");
        public static SymbolAtom z1215 = SymbolTable.getSymbol("z1215");
        public static SymbolAtom m218 = SymbolTable.getSymbol("m218");
        public static SymbolAtom z1221 = SymbolTable.getSymbol("z1221");
        public static SymbolAtom m224 = SymbolTable.getSymbol("m224");
        public static SymbolAtom z1241 = SymbolTable.getSymbol("z1241");
        public static SymbolAtom m246 = SymbolTable.getSymbol("m246");
        public static SymbolAtom m110 = SymbolTable.getSymbol("m110");
        public static SymbolAtom z1179 = SymbolTable.getSymbol("z1179");
        public static SymbolAtom z1103 = SymbolTable.getSymbol("z1103");
        public static SymbolAtom m52 = SymbolTable.getSymbol("m52");
        public static SymbolAtom m100 = SymbolTable.getSymbol("m100");
        public static SymbolAtom z1107 = SymbolTable.getSymbol("z1107");
        public static SymbolAtom z1247 = SymbolTable.getSymbol("z1247");
        public static SymbolAtom m204 = SymbolTable.getSymbol("m204");
        public static SymbolAtom z1205 = SymbolTable.getSymbol("z1205");
        public static SymbolAtom m206 = SymbolTable.getSymbol("m206");
        public static SymbolAtom z1207 = SymbolTable.getSymbol("z1207");
        public static SymbolAtom z1225 = SymbolTable.getSymbol("z1225");
        public static SymbolAtom m226 = SymbolTable.getSymbol("m226");
        public static SymbolAtom z1227 = SymbolTable.getSymbol("z1227");
        public static SymbolAtom m228 = SymbolTable.getSymbol("m228");
        public static SymbolAtom z1229 = SymbolTable.getSymbol("z1229");
        public static SymbolAtom m230 = SymbolTable.getSymbol("m230");
        public static SymbolAtom z1231 = SymbolTable.getSymbol("z1231");
        public static SymbolAtom z1239 = SymbolTable.getSymbol("z1239");
        public static SymbolAtom m240 = SymbolTable.getSymbol("m240");
        public static SymbolAtom m232 = SymbolTable.getSymbol("m232");
        public static SymbolAtom z1117 = SymbolTable.getSymbol("z1117");
        public static SymbolAtom m114 = SymbolTable.getSymbol("m114");
        public static SymbolAtom z1137 = SymbolTable.getSymbol("z1137");
        public static SymbolAtom z1113 = SymbolTable.getSymbol("z1113");
        public static SymbolAtom z1111 = SymbolTable.getSymbol("z1111");
        public static SymbolAtom m112 = SymbolTable.getSymbol("m112");
    }
}
