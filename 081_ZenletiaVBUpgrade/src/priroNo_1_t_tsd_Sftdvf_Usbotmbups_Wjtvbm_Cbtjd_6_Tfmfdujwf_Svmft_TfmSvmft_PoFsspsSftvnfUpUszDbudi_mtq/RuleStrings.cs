/*
 * Holds shared s-expression constants for the error-handling rules: string atoms with fixed text,
 * one integer atom, and four Compound slots. Every member is public static and built once, when
 * the type is first used, so all readers get the same instances. The Compound slots start empty
 * and hold a value only after other code assigns one.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsSftvnfUpUszDbudi_mtq
{
	/// <summary>
	/// Static fields are not part of serialized data, so a serialized instance carries no state.
	/// </summary>
	[Serializable]
	public class RuleStrings
	{
		public RuleStrings()
		{
   		}

		/// <summary>
		/// The four Compound fields start as null and are neither readonly nor set anywhere in this
		/// class, so a reader gets null until other code stores a value; check before
		/// dereferencing.
		/// </summary>
		public static Compound ErrorHandlingCompound = null;
		public static StringAtom SubString = new StringAtom("sub"); //"sub"
		public static StringAtom TryCatchConflictMessage = new StringAtom("Try-Catch conflicts with On Error Goto"); //"Try-Catch conflicts with On Error Goto"
		public static StringAtom UpgradedTryWithEwiTag = new StringAtom("~UPGRADED-TRY-WITH-EWI"); //"~UPGRADED-TRY-WITH-EWI"
		public static Compound TryCompound = null;
		public static Compound ExceptionCompound = null;
		public static StringAtom ResumeInBlockMessage = new StringAtom("Resume in On-Error-Resume-Next Block"); //"Resume in On-Error-Resume-Next Block"
		public static StringAtom SystemExceptionName = new StringAtom("System.Exception"); //"System.Exception"
		public static StringAtom ExcString = new StringAtom("exc"); //"exc"
		public static Compound ResumeCompound = null;
		/// <summary>
		/// ZeroString and ZeroInteger are different atom types, the text "0" and the integer 0; use
		/// the one whose type fits what is being built or compared.
		/// </summary>
		public static StringAtom ZeroString = new StringAtom("0"); //"0"
		public static IntegerAtom ZeroInteger = new IntegerAtom(0);//0
		public static StringAtom ResumeString = new StringAtom("resume"); //"resume"
		public static StringAtom OnErrorResumeNextText = new StringAtom("On Error Resume Next"); //"On Error Resume Next"
		public static StringAtom ErrNumberText = new StringAtom("Err.Number"); //"Err.Number"
		public static StringAtom NumberString = new StringAtom("Number"); //"Number"
		public static StringAtom ErrTypeName = new StringAtom("Microsoft.VisualBasic.Information.Err"); //"Microsoft.VisualBasic.Information.Err"
		/// <summary>
		/// The text contains an &lt;%=expression&gt; token, which this class stores verbatim
		/// without any substitution.
		/// </summary>
		public static StringAtom CommentOnTemplate = new StringAtom("''@Support::CommentOn-><%=expression>@"); //"''@Support::CommentOn-><%=expression>@"
		public static StringAtom OnErrorGotoZeroText = new StringAtom("On Error Goto 0"); //"On Error Goto 0"
		public static Compound ConversionCompound = null;
		public static StringAtom CommentRemainingText = new StringAtom("Comment Remaining Error Handling Statements"); //"Comment Remaining Error Handling Statements"
		public static StringAtom BlankString = new StringAtom(""); //""
		
	}
}
