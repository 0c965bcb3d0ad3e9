/*
 * Builds one string or integer atom per field with new when the type is first used, and keeps each
 * in a public static field. Every reader therefore gets that same object rather than building its
 * own. Like ProjectSymbols, the class has only static fields and no methods.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftNfshf_mtq
{
	[Serializable]
	public class SharedFileConstants : System.Object
	{
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MatchCaseString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("match-case!");
		/// <summary>
		/// The L suffix makes 1L and -1L long literals; Zero below is built the same way.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom MinusOne = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(-1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TmpExtension = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".tmp");
		/// <summary>
		/// After C# escape processing, the text is '_Shared_' with one backslash at each end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\\_Shared_\\");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		/// <summary>
		/// The double underscores on both sides are part of the text '__count__'.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CountKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("__count__");
		/// <summary>
		/// This is a string atom; its text has no asterisks and uses the plural, so it matches
		/// neither 'shared-file-info' nor '*shared-files-info*' in ProjectSymbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SharedFilesInfoKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("shared-files-info");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
	}
}
