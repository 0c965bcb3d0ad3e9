/*
 * Holds one shared set of s-expression atoms: type names, single characters, small integers, file
 * names, tags and message texts. It also declares several Compound slots that start out null.
 * Every member is public static and not readonly, so all code in the process sees the same
 * instance, and any caller can replace one. The replacement is then visible to every other reader.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
    #region Constants
    /// <summary>
    /// The Serializable attribute covers instances only, and this class has no instance fields. So
    /// serializing an instance writes none of these values, since static fields are not part of it.
    /// </summary>
    [Serializable]
	public class TyperConstants
	{
		/// <summary>
		/// These are the class names used for form-like and WebClass types. WebClassQualifiedName
		/// holds WebClassName's text after a "WebClassLibrary." qualifier.
		/// </summary>
		public static StringAtom WebClassName= new StringAtom("WebClass");
		public static StringAtom EventInterfaceName= new StringAtom("EventInterface");
		public static StringAtom WebClassQualifiedName= new StringAtom("WebClassLibrary.WebClass");
		public static StringAtom UserControlName= new StringAtom("UserControl");
		public static StringAtom MdiFormName= new StringAtom("MDIForm");
		public static StringAtom FormName= new StringAtom("Form");
		/// <summary>
		/// These are single-character atoms built once, so callers can reuse one object instead of
		/// making a new atom for each comparison.
		/// </summary>
		public static CharacterAtom LowerLChar= new CharacterAtom('l');
		public static CharacterAtom LowerRChar= new CharacterAtom('r');
		public static CharacterAtom LowerOChar= new CharacterAtom('o');
		public static CharacterAtom UpperCChar= new CharacterAtom('C');
		/// <summary>
		/// ZeroInteger, OneInteger, TwoInteger and ThreeInteger are shared integer atoms with
		/// exactly the values their names give.
		/// </summary>
		public static IntegerAtom ZeroInteger= new IntegerAtom(0);
		public static StringAtom RemTyperName= new StringAtom("RemTyper");
		/// <summary>
		/// These are the type names as plain text, kept case-sensitive as written; "Integer" and
		/// "Short" are separate atoms.
		/// </summary>
		public static StringAtom DecimalTypeName= new StringAtom("Decimal");
		public static StringAtom VariantTypeName= new StringAtom("Variant");
		public static StringAtom ObjectTypeName= new StringAtom("Object");
		public static StringAtom StringTypeName= new StringAtom("String");
		public static StringAtom DateTypeName= new StringAtom("Date");
		public static StringAtom DoubleTypeName= new StringAtom("Double");
		public static StringAtom SingleTypeName= new StringAtom("Single");
		public static StringAtom CurrencyTypeName= new StringAtom("Currency");
		public static StringAtom LongTypeName= new StringAtom("Long");
		public static StringAtom IntegerTypeName= new StringAtom("Integer");
		public static StringAtom ShortTypeName= new StringAtom("Short");
		public static StringAtom BooleanTypeName= new StringAtom("Boolean");
		public static StringAtom ByteTypeName= new StringAtom("Byte");
		public static CharacterAtom CloseParenChar= new CharacterAtom(')');
		public static CharacterAtom OpenParenChar= new CharacterAtom('(');
		public static CharacterAtom BackslashChar= new CharacterAtom('\\');
		/// <summary>
		/// These error prefixes begin with "&gt;&gt;&gt;Typer Error", which makes both messages
		/// start the same way.
		/// </summary>
		public static StringAtom ProcessFileErrorMessage= new StringAtom(">>>Typer Error processFile ");
		public static StringAtom DotString= new StringAtom(".");
		public static StringAtom EnumKeyword= new StringAtom("enum");
		public static CharacterAtom DotChar= new CharacterAtom('.');
		public static StringAtom IdTag= new StringAtom("ID");
		public static StringAtom ImportSymbolTableErrorMessage= new StringAtom(">>>Typer Error: Importing External Symbol Table");
		/// <summary>
		/// These are the file names and the suffix used when producing typing output.
		/// </summary>
		public static StringAtom TyperResultFileName= new StringAtom("typerResult.txt");
		public static StringAtom TypingInfoFileSuffix= new StringAtom(".TypingInfo.xml");
		public static StringAtom ProjectNameKey= new StringAtom("ProjectName");
		public static StringAtom ExtensibilityRulesTag= new StringAtom(":Zenletia.VBUpgrade.ExtensibilityRules");
		public static StringAtom TypesTableFileName= new StringAtom("types-table.info");
		public static CharacterAtom LowerSChar= new CharacterAtom('s');
		public static CharacterAtom LowerTChar= new CharacterAtom('t');
		public static CharacterAtom LowerNChar= new CharacterAtom('n');
		public static CharacterAtom LowerVChar= new CharacterAtom('v');
		public static CharacterAtom LowerEChar= new CharacterAtom('e');
		public static CharacterAtom TildeChar= new CharacterAtom('~');
		/// <summary>
		/// Its text is "vb." followed by the same text as MdiFormName.
		/// </summary>
		public static StringAtom VbMdiFormName= new StringAtom("vb.MDIForm");
		public static StringAtom DataEnvironmentClassName= new StringAtom("DERuntimeObjects.DataEnvironment");
		public static IntegerAtom ThreeInteger= new IntegerAtom(3);
		public static IntegerAtom TwoInteger= new IntegerAtom(2);
		public static IntegerAtom OneInteger= new IntegerAtom(1);
		public static StringAtom ControlArrayName= new StringAtom("@ControlArray");
		/// <summary>
		/// "VB" is a leading substring of both "VBA" and "VBRUN". So any prefix test against
		/// VbPrefix alone also matches those two. Telling them apart requires testing the longer
		/// prefixes first.
		/// </summary>
		public static StringAtom VbRunPrefix= new StringAtom("VBRUN");
		public static StringAtom VbPrefix= new StringAtom("VB");
		public static StringAtom VbaPrefix= new StringAtom("VBA");
		public static StringAtom StdolePrefix= new StringAtom("stdole");
		public static StringAtom MatchCaseKeyword= new StringAtom("match-case!");
		/// <summary>
		/// All three virtual paths share the "~virtual." lead, which begins with the TildeChar
		/// character.
		/// </summary>
		public static StringAtom VirtualControlsPath= new StringAtom("~virtual.Controls");
		public static StringAtom VirtualFormsPath= new StringAtom("~virtual.Forms");
		public static StringAtom VirtualControlArrayPath= new StringAtom("~virtual.@ControlArray");
		public static StringAtom EmptyString= new StringAtom("");
		/// <summary>
		/// These Compound slots start as null, and nothing in this class assigns them. Any code
		/// that reads them must handle null until a value has been stored.
		/// </summary>
		public static Compound WebClassCompound= null;
		public static Compound FormCompound= null;
		public static Compound DecimalCompound= null;
		public static Compound IntegerCompound= null;
		public static Compound VariantCompound= null;
		public static Compound ObjectCompound= null;
		public static Compound StringCompound= null;
		public static Compound DateCompound= null;
    }
    #endregion
}
