/*
 * Holds the string atom "Add-Delegate-Decl" that the installer puts first in its rule registration
 * call.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_efmfhbuf_efdm_mtq
{
[Serializable]
public class AddDelegateDeclStrings
{
    public AddDelegateDeclStrings()
    {
    }

    /// <summary>
    /// This is static, so every registration reads this same atom, and the installer casts it to
    /// Sexp to put it at the head of the argument chain.
    /// </summary>
    public static StringAtom AddDelegateDeclText = new StringAtom("Add-Delegate-Decl");
}
}
