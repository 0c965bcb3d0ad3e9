/*
 * Holds prebuilt integer, character and string atoms as static fields, each created once when the
 * class is initialized, so rule code can reuse the same atom instead of building a new one for
 * each use.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace TyperCorrector.PropertyRules {
    [System.Serializable]
    public class LiteralAtoms {
        /// <summary>
        /// The five codes run from 1004 down to 1000 and are stored as long values.
        /// </summary>
        public static IntegerAtom Code1004 = new IntegerAtom(1004L);
        public static IntegerAtom Code1003 = new IntegerAtom(1003L);
        public static IntegerAtom Code1002 = new IntegerAtom(1002L);
        public static IntegerAtom Code1001 = new IntegerAtom(1001L);
        public static IntegerAtom Code1000 = new IntegerAtom(1000L);
        public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
        public static StringAtom CaretString = new StringAtom("^");
        public static StringAtom DotString = new StringAtom(".");
        public static StringAtom DotAtString = new StringAtom(".@");
        public static StringAtom EmptyString = new StringAtom("");
        public static CharacterAtom TildeChar = new CharacterAtom('~');
        public static CharacterAtom DotChar = new CharacterAtom('.');
        /// <summary>
        /// Each of the three prefix strings starts with the tilde held in TildeChar.
        /// </summary>
        public static StringAtom EventsPrefixString = new StringAtom("~events");
        public static StringAtom GlobalPrefixString = new StringAtom("~global");
        public static StringAtom VirtualPrefixString = new StringAtom("~virtual");
    }
}
