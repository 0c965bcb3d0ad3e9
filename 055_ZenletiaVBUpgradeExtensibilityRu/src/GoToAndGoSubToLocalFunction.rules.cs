/*
 * Holds string and integer atoms plus five compound slots as public static fields, so all code
 * reading them shares the same instances.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
    [System.Serializable()]
    public class RuleAtoms
    {
        /// <summary>
        /// These five fields start as null and are not readonly, so readers must handle null until
        /// something assigns them.
        /// </summary>
        public static Compound ReservedCompoundOne = null;
        public static Compound ReservedCompoundTwo = null;
        public static Compound ReservedCompoundThree = null;
        public static Compound ReservedCompoundFour = null;
        public static Compound ReservedCompoundFive = null;
        /// <summary>
        /// Each atom is built once at class initialization; the fields stay writable, so
        /// reassigning one affects every reader.
        /// </summary>
        public static StringAtom RefPrefix = new StringAtom("ref_");
        public static StringAtom DeadCodeMessage = new StringAtom("dead code detected by GoSub/GoTo feature");
        public static StringAtom CodeBlockLabel = new StringAtom("code block");
        public static IntegerAtom DeadCodeErrorCode = new IntegerAtom(7001);
        public static StringAtom SequentialProcMarker = new StringAtom("__SEQ_PROC__");
        public static StringAtom FunctionMarker = new StringAtom("_function");
        public static StringAtom LabelPrefix = new StringAtom("label_");
        public static StringAtom EmptyString = new StringAtom("");
    }
}
