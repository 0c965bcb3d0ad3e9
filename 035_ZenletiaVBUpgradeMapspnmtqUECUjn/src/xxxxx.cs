/*
 * Holds shared, static s-expression values for the parser runtime. The string atoms are built
 * once, in declaration order, when the class is first used. The compound slots start as null, and
 * nothing in this class assigns them.
 */
namespace Zenletia.VBUpgrade.Maps.pnmtq_UECUjnf6_drarovel
{
    using System;
    using Zenletia.Kablok.Runtime;
    using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
    using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
    /// <summary>
    /// All fields are static, so serializing an instance of this class stores none of these values.
    /// </summary>
    [Serializable()]
    public class xxxxx
    {
        /// <summary>
        /// These compound fields are public and not readonly, so they start as null and every
        /// caller shares one copy per application domain. A reader must make sure a value has been
        /// assigned before use, or handle null.
        /// </summary>
        public static Compound z1239 = null;
        public static Compound z1237 = null;
        public static Compound z1235 = null;
        public static Compound z1233 = null;
        public static Compound m220 = null;
        public static Compound m202 = null;
        public static Compound z1177 = null;
        public static Compound m162 = null;
        public static Compound m148 = null;
        public static Compound z1131 = null;
        public static Compound m116 = null;
        public static Compound z1107 = null;
        public static Compound m98 = null;
        public static Compound z179 = null;
        public static Compound m50 = null;
        public static Compound z147 = null;
        public static Compound z143 = null;
        /// <summary>
        /// Each string atom is created once by the static initializer. Because the fields are not
        /// readonly, reassigning one changes the value seen by every later reader.
        /// </summary>
        public static StringAtom m238 = new StringAtom("Time");
        public static StringAtom m236 = new StringAtom("System.Windows.Forms.DateTimePickerFormat");
        public static StringAtom m234 = new StringAtom("Format");
        public static StringAtom m232 = new StringAtom("ShowUpDown");
        public static StringAtom z1219 = new StringAtom("Width");
        public static StringAtom z1211 = new StringAtom("ValueIsNull");
        public static StringAtom z1203 = new StringAtom("SetValue");
        public static StringAtom z1201 = new StringAtom("Value");
        public static StringAtom z1193 = new StringAtom("GetValue");
        public static StringAtom m192 = new StringAtom("DateTimePickerHelper");
        public static StringAtom m176 = new StringAtom("Top");
        public static StringAtom z1161 = new StringAtom("Text");
        public static StringAtom z1147 = new StringAtom("TabIndex");
        public static StringAtom m130 = new StringAtom("Left");
        public static StringAtom z1115 = new StringAtom("Height");
        public static StringAtom m106 = new StringAtom("StdOle");
        public static StringAtom z197 = new StringAtom("Font");
        public static StringAtom m78 = new StringAtom("Enabled");
        public static StringAtom m48 = new StringAtom("TYPEMAPS");
        public static StringAtom m46 = new StringAtom("_VbControlExtender_Intrinsic");
        public static StringAtom m44 = new StringAtom("INHERITANCE");
        public static StringAtom m42 = new StringAtom("System.Windows.Forms.DateTimePicker");
        public static StringAtom z141 = new StringAtom("ACTIVEXTOINTRINSIC");
        public static StringAtom m6 = new StringAtom("");
    }
}
