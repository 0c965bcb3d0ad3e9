/*
 * Holds string atoms for VB function names as they are spelled in source text, plus an empty
 * string. Each atom is created once as a public static field.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.utils;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_gvo_tusjoh_mtq
{
    [Serializable]
    public class ExpressionLiterals
    {
        public static StringAtom Mid = new StringAtom("Mid");

        /// <summary>
        /// The spelling is Cstr, with a lowercase s.
        /// </summary>
        public static StringAtom CStr = new StringAtom("Cstr");

        public static StringAtom StringDollar = new StringAtom("String$");

        public static StringAtom StrConv = new StringAtom("StrConv");

        public static StringAtom Space = new StringAtom("Space");

        public static StringAtom Right = new StringAtom("Right");

        public static StringAtom Len = new StringAtom("Len");

        public static StringAtom LeftDollar = new StringAtom("Left$");

        /// <summary>
        /// LoadDefinitions binds *deff-identation* to this atom.
        /// </summary>
        public static StringAtom EmptyString = new StringAtom("");
    }
}
