/*
 * Keeps one shared instance of each literal atom (strings, characters and integers) plus a group
 * of Compound slots, all as public static fields of a partial class, so any code can refer to the
 * same objects rather than building a new atom for each use. The string atoms include operator
 * texts padded with spaces, dotted .NET member names, regular expression fragments and an upgrade
 * warning message. The character and integer atoms each hold a single value. Every Compound field
 * starts as null and nothing here assigns one. Static initializers run once, before the class is
 * first used.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Rules
{
	[Serializable]
	public partial class AtomConstants
	{
		/// <summary>
		/// The constructor does nothing because all state is static. An instance carries no data,
		/// so the Serializable attribute covers no field values: static fields are not written out
		/// with an instance.
		/// </summary>
		public AtomConstants()
		{
		}

		/// <summary>
		/// The initializers run in textual order when the type is initialized. None of them reads
		/// another field, so their order does not change any value. The fields are public and not
		/// readonly, so assigning one replaces the atom that every caller sees afterward.
		/// </summary>
		public static StringAtom PointName = new StringAtom("Point");
		public static StringAtom PointSeparator = new StringAtom(")-(");
		public static IntegerAtom Six = new IntegerAtom(6L);
		public static CharacterAtom OneChar = new CharacterAtom('1');
		public static CharacterAtom SChar = new CharacterAtom('s');
		public static CharacterAtom ZeroChar = new CharacterAtom('0');
		public static IntegerAtom Four = new IntegerAtom(4L);
		public static StringAtom GetTypeName = new StringAtom("GetType");
		public static StringAtom LikeName = new StringAtom("Like");
		public static StringAtom StringsHelperName = new StringAtom("StringsHelper");
		public static StringAtom StartsWithName = new StringAtom("StartsWith");
		public static StringAtom EndsWithName = new StringAtom("EndsWith");
		public static StringAtom IndexOfName = new StringAtom("IndexOf");
		public static StringAtom DollarString = new StringAtom("$");
		public static StringAtom CaretString = new StringAtom("^");
		public static StringAtom RegexIsMatchName = new StringAtom("System.Text.RegularExpressions.Regex.IsMatch");
		/// <summary>
		/// The char literal needs the escape '\'' to hold a single apostrophe.
		/// </summary>
		public static CharacterAtom QuoteChar = new CharacterAtom('\'');
		public static CharacterAtom OpenBracketChar = new CharacterAtom('[');
		public static CharacterAtom CloseBracketChar = new CharacterAtom(']');
		public static StringAtom CloseBracketString = new StringAtom("]");
		public static StringAtom OpenBracketString = new StringAtom("[");
		public static CharacterAtom HashChar = new CharacterAtom('#');
		/// <summary>
		/// In C# source "\\d" is the two characters backslash and d, which is the regular
		/// expression digit class, not an escape sequence.
		/// </summary>
		public static StringAtom DigitPattern = new StringAtom("\\d");
		public static CharacterAtom QuestionChar = new CharacterAtom('?');
		public static CharacterAtom AsteriskChar = new CharacterAtom('*');
		/// <summary>
		/// ".*" matches any run of characters. Together with CaretString and DollarString, the
		/// start and end anchors, and with DigitPattern, it supplies regular expression syntax as
		/// atoms.
		/// </summary>
		public static StringAtom AnyPattern = new StringAtom(".*");
		/// <summary>
		/// This atom and the operator atoms below carry a leading and a trailing space, for example
		/// " To " and " + ". The bare "+", "-", "*" and "/" atoms do not, so the padded and bare
		/// forms do not compare equal as text and cannot stand in for each other.
		/// </summary>
		public static StringAtom ToKeyword = new StringAtom(" To ");
		public static StringAtom CommaString = new StringAtom(",");
		public static StringAtom HasValueName = new StringAtom("HasValue");
		public static StringAtom FocusedName = new StringAtom("Focused");
		public static StringAtom ActiveControlSuffix = new StringAtom(".ActiveControl");
		public static StringAtom VBControlName = new StringAtom("VB.Control");
		public static StringAtom GetFunctionPointerName = new StringAtom("System.Runtime.InteropServices.Marshal.GetFunctionPointerForDelegate");
		public static StringAtom AddDelegateDeclName = new StringAtom("Add-Delegate-Decl");
		public static StringAtom ClassKeyword = new StringAtom("class");
		public static StringAtom DelegateSuffix = new StringAtom("_Delegate");
		public static StringAtom FunNameKey = new StringAtom("FunName");
		public static StringAtom UnderscoreString = new StringAtom("_");
		public static StringAtom DotString = new StringAtom(".");
		public static StringAtom MathPowName = new StringAtom("System.Math.Pow");
		public static StringAtom PowerOperator = new StringAtom(" ^ ");
		/// <summary>
		/// The escaped source " \\ " yields three characters: a space, one backslash and a space.
		/// </summary>
		public static StringAtom IntegerDivisionOperator = new StringAtom(" \\ ");
		public static StringAtom SlashString = new StringAtom("/");
		public static StringAtom DivisionOperator = new StringAtom(" / ");
		public static StringAtom AsteriskString = new StringAtom("*");
		public static StringAtom MultiplicationOperator = new StringAtom(" * ");
		public static StringAtom SubtractionOperator = new StringAtom(" - ");
		/// <summary>
		/// The whole warning sentence, including both operator symbols in parentheses, is one
		/// StringAtom value, so any change to its wording changes the exact text wherever this atom
		/// is used.
		/// </summary>
		public static StringAtom AdditionWarning = new StringAtom("UPGRADE-WARNING: It was not possible to determine if this addition expression should use an addition operator (+) or a concatenation operator (&)");
		public static StringAtom PlusString = new StringAtom("+");
		public static StringAtom AdditionOperator = new StringAtom(" + ");
		public static IntegerAtom Thirteen = new IntegerAtom(13L);
		public static StringAtom ChrName = new StringAtom("Chr");
		public static CharacterAtom MinusChar = new CharacterAtom('-');
		public static StringAtom AddDaysName = new StringAtom("AddDays");
		public static StringAtom MinusString = new StringAtom("-");
		public static IntegerAtom Two = new IntegerAtom(2L);
		public static StringAtom AdodbFieldName = new StringAtom("ADODB.Field");
		public static StringAtom AttributesName = new StringAtom("Attributes");
		public static CharacterAtom DotChar = new CharacterAtom('.');
		public static StringAtom StdPictureName = new StringAtom("stdole.StdPicture");
		public static StringAtom BitmapName = new StringAtom("System.Drawing.Bitmap");
		public static StringAtom StdFontName = new StringAtom("stdole.StdFont");
		public static StringAtom DefaultFontStyleName = new StringAtom("System.Windows.Forms.Control.DefaultFont.Style");
		public static StringAtom DefaultFontName = new StringAtom("System.Windows.Forms.Control.DefaultFont");
		public static StringAtom FontName = new StringAtom("System.Drawing.Font");
		public static StringAtom Net7Name = new StringAtom("NET_7");
		public static StringAtom CreateInstanceName = new StringAtom("CreateInstance");
		public static StringAtom CollectionName = new StringAtom("Collection");
		public static StringAtom NewOpenParen = new StringAtom("New (");
		public static StringAtom IsNullOrEmptyName = new StringAtom("String.IsNullOrEmpty");
		public static StringAtom RequestServerVariablesName = new StringAtom("ASPTypeLibrary.Request.ServerVariables");
		public static StringAtom RequestQueryStringName = new StringAtom("ASPTypeLibrary.Request.QueryString");
		public static StringAtom RequestFormName = new StringAtom("ASPTypeLibrary.Request.Form");
		public static StringAtom ErrorName = new StringAtom("error");
		public static StringAtom CVErrName = new StringAtom("CVErr");
		public static StringAtom VBAName = new StringAtom("VBA");
		public static StringAtom MatchCaseName = new StringAtom("match-case!");
		public static StringAtom CTypeName = new StringAtom("CType");
		public static StringAtom CommaSpace = new StringAtom(", ");
		/// <summary>
		/// The integer atoms are built from long literals such as 1L and 0L, so each holds a 64-bit
		/// value.
		/// </summary>
		public static IntegerAtom One = new IntegerAtom(1L);
		public static IntegerAtom Zero = new IntegerAtom(0L);
		public static StringAtom CloseParen = new StringAtom(")");
		public static StringAtom OpenParen = new StringAtom("(");
		public static StringAtom MathMinName = new StringAtom("System.Math.Min");
		public static StringAtom MathMaxName = new StringAtom("System.Math.Max");
		public static StringAtom ObjectKeyword = new StringAtom("object");
		/// <summary>
		/// MinusOne is built from -1L, a negative long.
		/// </summary>
		public static IntegerAtom MinusOne = new IntegerAtom(-1L);
		public static StringAtom EmptyString = new StringAtom("");

		/// <summary>
		/// Each Compound field from here to the end of the class is initialized to null. Reading
		/// one before some code assigns it yields null, so a caller must make sure it has been set
		/// before using its members.
		/// </summary>
		public static Compound PointCompound = null;
		public static Compound GetTypeCompound = null;
		public static Compound StartsWithCompound = null;
		public static Compound EndsWithCompound = null;
		public static Compound IndexOfCompound = null;
		public static Compound RegexIsMatchCompound = null;
		public static Compound PatternCompound = null;
		public static Compound HasValueCompound = null;
		public static Compound FocusedCompound = null;
		public static Compound GetFunctionPointerCompound = null;
		public static Compound MathPowCompound = null;
		public static Compound AdditionWarningCompound = null;
		public static Compound AddDaysCompound = null;
		public static Compound StdPictureCompound = null;
		public static Compound BitmapCompound = null;
		public static Compound DefaultFontStyleCompound = null;
		public static Compound DefaultFontCompound = null;
		public static Compound FontCompound = null;
		public static Compound Net7Compound = null;
		public static Compound CreateInstanceCompound = null;
		public static Compound NewCompound = null;
		public static Compound IsNullOrEmptyCompound = null;
		public static Compound ErrorCompound = null;
		public static Compound CVErrCompound = null;
		public static Compound VBACompound = null;
		public static Compound CTypeCompound = null;
		public static Compound MathMinCompound = null;
		public static Compound MathMaxCompound = null;
		public static Compound ObjectCompound = null;
	}
}
