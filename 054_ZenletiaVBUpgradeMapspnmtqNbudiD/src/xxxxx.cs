/*
 * Holds shared s-expression atoms for a conversion map. Five Compound slots start as null and stay
 * null until other code assigns them. String atoms name the .NET regex Match and MatchCollection
 * types, their Value, Count and Index members, and two uppercase labels.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.Maps.pnmtq_NbudiDpmmfdujpo_drarovel
{
    /// <summary>
    /// Every field is static, so serializing an instance carries none of these values.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// These fields are public, static and not readonly, so any assignment is seen by every
        /// user of this class.
        /// </summary>
        public static Compound z1119 = null;
        public static Compound z1107 = null;
        public static Compound z1105 = null;
        public static Compound m46 = null;
        public static Compound z143 = null;
        public static StringAtom m104 =
            new StringAtom("System.Text.RegularExpressions.MatchCollection");
        public static StringAtom z165 = new StringAtom("Value");
        public static StringAtom z157 = new StringAtom("Count");
        public static StringAtom m52 = new StringAtom("Index");
        public static StringAtom m44 = new StringAtom("TYPEMAPS");
        public static StringAtom m42 = new StringAtom("System.Text.RegularExpressions.Match");
        public static StringAtom z141 =
            new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
