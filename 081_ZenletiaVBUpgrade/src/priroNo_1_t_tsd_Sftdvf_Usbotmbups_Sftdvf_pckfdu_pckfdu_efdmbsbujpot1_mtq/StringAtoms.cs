/*
 * Keeps two StringAtom values as public static fields, one built from the text getObject and one
 * from an empty string. Each is created once, when the type is first used.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_pckfdu_pckfdu_efdmbsbujpot1_mtq
{
    /// <summary>
    /// String atoms used by the declaration rules.
    /// </summary>
    [Serializable]
    public class StringAtoms
    {
        public StringAtoms()
        {
        }

        public static StringAtom GetObjectAtom = new StringAtom("getObject");
        public static StringAtom EmptyAtom = new StringAtom("");
    }
}
