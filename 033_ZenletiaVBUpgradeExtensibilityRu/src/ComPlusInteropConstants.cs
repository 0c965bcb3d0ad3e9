/*
 * Holds the fixed values the rule code works with, built once as runtime atoms when the class is
 * first used: strings naming Enterprise Services and COM+ members, integer atoms, single-character
 * atoms, an empty string atom and twelve compound slots. Every member is public, static and not
 * readonly, so all callers share one instance of each, and a reassignment anywhere changes what
 * every later reader sees. mainclass reads EmptyString from here while it sets up its environment.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.ExtensibilityRules
{
	[Serializable]
	public class ComPlusInteropConstants
	{
		public static StringAtom EnterpriseServicesNamespace = new StringAtom("System.EnterpriseServices");
		/// <summary>
		/// The four TransactionOption texts from here down each sit beside one integer atom
		/// (RequiresNew with 4, Supported with 3, Required with 2, NotSupported with 1); nothing in
		/// this class ties a text to its number except that order.
		/// </summary>
		public static StringAtom TransactionRequiresNewText = new StringAtom("TransactionOption.RequiresNew");
		public static IntegerAtom RequiresNewOption = new IntegerAtom(4);
		public static StringAtom TransactionSupportedText = new StringAtom("TransactionOption.Supported");
		public static IntegerAtom SupportedOption = new IntegerAtom(3);
		public static StringAtom TransactionRequiredText = new StringAtom("TransactionOption.Required");
		public static IntegerAtom RequiredOption = new IntegerAtom(2);
		public static StringAtom TransactionNotSupportedText = new StringAtom("TransactionOption.NotSupported");
		public static IntegerAtom NotSupportedOption = new IntegerAtom(1);
		public static StringAtom TransactionKeyword = new StringAtom("Transaction");
		/// <summary>
		/// These are CharacterAtom values rather than one-letter StringAtom values, so they fit
		/// only where a character atom is expected.
		/// </summary>
		public static CharacterAtom CharD = new CharacterAtom('d');
		public static CharacterAtom CharM = new CharacterAtom('m');
		public static CharacterAtom CharA = new CharacterAtom('a');
		public static CharacterAtom CharUpperR = new CharacterAtom('R');
		/// <summary>
		/// Together with the option numbers above, the integer atoms held here run from -1 to 4.
		/// </summary>
		public static IntegerAtom MinusOneOption = new IntegerAtom(-1);
		public static IntegerAtom ZeroOption = new IntegerAtom(0);
		/// <summary>
		/// Kept exactly as written, with its underscores and letter case.
		/// </summary>
		public static StringAtom VbMtsTransactionModeName = new StringAtom("VB_MTSTransactionMode");
		public static StringAtom EnabledTrueText = new StringAtom("Enabled = true");
		public static StringAtom ConstructionEnabledName = new StringAtom("ConstructionEnabled");
		public static StringAtom ServicedComponentName = new StringAtom("ServicedComponent");
		public static StringAtom GuidAttributeName = new StringAtom("System.Runtime.InteropServices.Guid");
		/// <summary>
		/// The same method name is held in two forms, dotted and underscore-joined; DotSeparator
		/// and CharUnderscore below hold those two separators on their own.
		/// </summary>
		public static StringAtom IObjectConstructMethodText = new StringAtom("IObjectConstruct.Construct");
		public static StringAtom IObjectConstructUnderscoreName = new StringAtom("IObjectConstruct_Construct");
		public static StringAtom IObjectConstructStringName = new StringAtom("IObjectConstructString");
		public static StringAtom ComSvcsLibName = new StringAtom("COMSVCSLib");
		/// <summary>
		/// The COMSVCSLib-qualified names are stored whole, not joined from ComSvcsLibName and
		/// DotSeparator at run time.
		/// </summary>
		public static StringAtom ComSvcsIObjectConstructStringName = new StringAtom("COMSVCSLib.IObjectConstructString");
		public static StringAtom DotSeparator = new StringAtom(".");
		public static StringAtom ComSvcsIObjectConstructConstructName = new StringAtom("COMSVCSLib.IObjectConstruct.Construct");
		public static StringAtom ComSvcsObjectControlDeactivateName = new StringAtom("COMSVCSLib.ObjectControl.Deactivate");
		public static StringAtom ComSvcsObjectControlCanBePooledName = new StringAtom("COMSVCSLib.ObjectControl.CanBePooled");
		public static StringAtom ComSvcsObjectControlActivateName = new StringAtom("COMSVCSLib.ObjectControl.Activate");
		/// <summary>
		/// The ObjectControl_ names here and the bare names after them cover the same four members:
		/// Construct, Deactivate, CanBePooled and Activate.
		/// </summary>
		public static StringAtom ObjectControlConstructName = new StringAtom("ObjectControl_Construct");
		public static StringAtom ObjectControlDeactivateName = new StringAtom("ObjectControl_Deactivate");
		public static StringAtom ObjectControlCanBePooledName = new StringAtom("ObjectControl_CanBePooled");
		public static StringAtom ObjectControlActivateName = new StringAtom("ObjectControl_Activate");
		public static StringAtom ConstructName = new StringAtom("Construct");
		public static StringAtom DeactivateName = new StringAtom("Deactivate");
		public static StringAtom CanBePooledName = new StringAtom("CanBePooled");
		public static StringAtom ActivateName = new StringAtom("Activate");
		/// <summary>
		/// Fully qualified form of ServicedComponentName above.
		/// </summary>
		public static StringAtom ServicedComponentFullName = new StringAtom("System.EnterpriseServices.ServicedComponent");
		/// <summary>
		/// The trailing exclamation mark is part of the text, so this atom equals only a string
		/// written with it.
		/// </summary>
		public static StringAtom MatchCaseKeyword = new StringAtom("match-case!");
		public static CharacterAtom CharUpperO = new CharacterAtom('O');
		public static CharacterAtom CharB = new CharacterAtom('b');
		public static CharacterAtom CharJ = new CharacterAtom('j');
		public static CharacterAtom CharE = new CharacterAtom('e');
		public static CharacterAtom CharC = new CharacterAtom('c');
		public static CharacterAtom CharUpperC = new CharacterAtom('C');
		public static CharacterAtom CharN = new CharacterAtom('n');
		public static CharacterAtom CharT = new CharacterAtom('t');
		public static CharacterAtom CharR = new CharacterAtom('r');
		public static CharacterAtom CharO = new CharacterAtom('o');
		public static CharacterAtom CharL = new CharacterAtom('l');
		public static CharacterAtom CharUnderscore = new CharacterAtom('_');
		/// <summary>
		/// mainclass binds DeffIdentationSymbol to this shared instance, so that binding starts as
		/// this very atom.
		/// </summary>
		public static StringAtom EmptyString = new StringAtom("");
		/// <summary>
		/// Twelve compound slots that start as null; a reader must handle null until something
		/// assigns them, and because they are static, a value stored in one is seen by every later
		/// user.
		/// </summary>
		public static Compound CachedCompound01 = null;
		public static Compound CachedCompound02 = null;
		public static Compound CachedCompound03 = null;
		public static Compound CachedCompound04 = null;
		public static Compound CachedCompound05 = null;
		public static Compound CachedCompound06 = null;
		public static Compound CachedCompound07 = null;
		public static Compound CachedCompound08 = null;
		public static Compound CachedCompound09 = null;
		public static Compound CachedCompound10 = null;
		public static Compound CachedCompound11 = null;
		public static Compound CachedCompound12 = null;
	}
}
