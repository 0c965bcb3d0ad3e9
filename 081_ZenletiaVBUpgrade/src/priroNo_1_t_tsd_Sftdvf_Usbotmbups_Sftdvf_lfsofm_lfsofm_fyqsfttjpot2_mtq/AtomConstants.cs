/*
 * Holds shared S-expression atoms in public static fields, which are created when the class is
 * first used and can then be read from anywhere; the fields are not readonly, so assigning one
 * changes it for every reader.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
{
	///----------------------------------------------------------------------------------------------
	/// <summary>
	/// Module AtomConstants
	/// </summary>
	///----------------------------------------------------------------------------------------------
	[Serializable]
	public class AtomConstants
	{
		public static StringAtom CommonDialogUsage = new StringAtom("CommonDialogUsage");
		public static StringAtom SeqAtom = new StringAtom("seq");
		public static StringAtom MatchCaseBang = new StringAtom("match-case!");
		/// <summary>
		/// The text keeps its six leading spaces and the '~A' marker exactly as written.
		/// </summary>
		public static StringAtom UnsolvedVariableWarning = new StringAtom("      *** Warning: Type of variable '~A' couldn't be solved");
		public static StringAtom RdbFetchParam = new StringAtom("RDBLib+fetchParam");
		public static StringAtom RdbFetchCursor = new StringAtom("RDBLib+fetchCursor");
		public static StringAtom LetAtom = new StringAtom("let");
		public static IntegerAtom ZeroInteger = new IntegerAtom(0);
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// Both compound fields start as null, so code reading them must allow for null.
		/// </summary>
		public static Compound NullCompoundA = null;
		public static Compound NullCompoundB = null;
	} //end of class AtomConstants
} //end of namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq
