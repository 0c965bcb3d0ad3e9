/*
 * Holds shared string and character literal atoms, each built once by static initialization before
 * first use and read through public static fields; instances carry no state.
 */
namespace TyperCorrector.SymbolTables
{
    using System;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    using Zenletia.Kablok.Runtime.parser;
    
    [SerializableAttribute()]
    public class LiteralAtoms
    {
        public LiteralAtoms()
        {
        }
        public static StringAtom DotString = new StringAtom(".");
        public static StringAtom MatchCaseString = new StringAtom("match-case!");
        public static CharacterAtom DotChar = new CharacterAtom('.');
        public static StringAtom TildeAFormatString = new StringAtom("~A");
    }
}
