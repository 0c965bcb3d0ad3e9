/*
 * Holds shared public static atoms that callers reuse instead of building new ones: string atoms
 * for get-style names and a dot, an empty-text atom, and a compound slot.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_efdmbsbujpot_mtq
{
    [System.Serializable()]
    public partial class CachedValues
    {
		public static StringAtom Get = new StringAtom("get");
		public static StringAtom GetString = new StringAtom("getString");
		public static StringAtom GetLong = new StringAtom("getLong");
		public static StringAtom GetShort = new StringAtom("getShort");
		public static StringAtom GetDouble = new StringAtom("getDouble");
		public static StringAtom GetInt = new StringAtom("getInt");
		public static StringAtom GetChar = new StringAtom("getChar");
		public static StringAtom GetBoolean = new StringAtom("getBoolean");
		public static StringAtom Dot = new StringAtom(".");
        public static StringAtom EmptyString = new StringAtom("");
        /// <summary>
        /// Starts as null rather than Compound.nil, so code that reads it before anything assigns
        /// it gets null.
        /// </summary>
        public static Compound NilCompound = null;
    }
}
