/*
 * Provides one shared empty string atom, which SegmentModule binds to *deff-identation*.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_TjnqmjgzJnqmfnfoubujpot_mtq
{
	using System;
	[Serializable]
	public class StringConstants
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
