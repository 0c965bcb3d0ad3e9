/*
 * Declares a fixed table of shared s-expression values built from the Kablok runtime atom types:
 * string, integer and character atoms, plus four compound fields that start out null. The class
 * has no logic of its own. Every field is public and static, so all callers share one set of
 * objects, and any assignment to a field changes what every reader sees.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_PoFsspsUpUszDbudi_mtq
{
	
	/// <summary>
	/// Serialization covers instance state only, and this class has none because every field is
	/// static.
	/// </summary>
	[Serializable()]
	public class ErrorToTryCatchAtoms
	{
		/// <summary>
		/// An instance holds no data, so constructing one changes nothing about the shared atoms.
		/// </summary>
		public ErrorToTryCatchAtoms()
		{
		}
		/// <summary>
		/// Static initializers run once, before the class's statics are first used, so each atom
		/// here is a single object shared by every caller.
		/// </summary>
		public static StringAtom RuleName = new StringAtom("On Error To Try Catch Rule");
		public static StringAtom ErrNumberName = new StringAtom("Err.Number");
		public static IntegerAtom ErrorCodeAtom = new IntegerAtom(2081L);
		/// <summary>
		/// Each character atom is built by casting an integer code to char, so it stores the UTF-16
		/// character for that code.
		/// </summary>
		public static CharacterAtom CharS = new CharacterAtom((char)83);
		public static CharacterAtom CharY = new CharacterAtom((char)121);
		public static CharacterAtom CharLowerS = new CharacterAtom((char)115);
		public static CharacterAtom CharM = new CharacterAtom((char)109);
		public static CharacterAtom CharUpperC = new CharacterAtom((char)67);
		public static CharacterAtom CharN = new CharacterAtom((char)110);
		public static CharacterAtom CharV = new CharacterAtom((char)118);
		public static CharacterAtom CharE = new CharacterAtom((char)101);
		public static CharacterAtom CharR = new CharacterAtom((char)114);
		public static CharacterAtom CharT = new CharacterAtom((char)116);
		public static CharacterAtom CharDot = new CharacterAtom((char)46);
		public static CharacterAtom CharUpperT = new CharacterAtom((char)84);
		public static CharacterAtom CharO = new CharacterAtom((char)111);
		public static StringAtom RetryFlagKey = new StringAtom("retryFlag");
		public static StringAtom InitFlagKey = new StringAtom("initFlag");
		public static StringAtom MatchCaseOption = new StringAtom("match-case!");
		public static StringAtom TryBlockKey = new StringAtom("TryBlock");
		public static StringAtom FlagKey = new StringAtom("Flag");
		public static StringAtom UnderscoreAtom = new StringAtom("_");
		public static StringAtom PostTryCatchName = new StringAtom("post try-catch");
		public static StringAtom CodeKey = new StringAtom("code");
		public static StringAtom ExitCallName = new StringAtom("System.Environment.Exit");
		public static StringAtom EndKey = new StringAtom("end");
		/// <summary>
		/// ZeroInteger and OneInteger store the long values 0 and 1, unlike ZeroString, which
		/// stores the text "0".
		/// </summary>
		public static IntegerAtom ZeroInteger = new IntegerAtom(0L);
		public static StringAtom NumberKey = new StringAtom("Number");
		public static IntegerAtom OneInteger = new IntegerAtom(1L);
		public static StringAtom CodeBlockName = new StringAtom("code block");
		public static StringAtom ExceptionTypeName = new StringAtom("System.Exception");
		public static StringAtom ZeroString = new StringAtom("0");
		public static StringAtom RaiseName = new StringAtom("Raise");
		public static StringAtom ClearName = new StringAtom("Clear");
		public static StringAtom ErrObjectName = new StringAtom("Microsoft.VisualBasic.Information.Err");
		public static StringAtom EmptyAtom = new StringAtom("");
		/// <summary>
		/// These four compounds stay null until other code assigns them, so reading one before then
		/// returns null.
		/// </summary>
		public static Compound RuleCompoundOne = null;
		public static Compound RuleCompoundTwo = null;
		public static Compound RuleCompoundThree = null;
		public static Compound RuleCompoundFour = null;
	}
}
