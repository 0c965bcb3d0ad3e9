/*
 * Keeps a fixed set of shared atoms as public static fields: type names, conversion function
 * names, text fragments, single characters and small integers. Other code can reuse one instance
 * per value instead of building a new atom each time. Static initializers create every field in
 * the order written, the first time the type is used, and no method here reads or changes them.
 * The fields are public and not readonly, so any code can replace one, and every later reader of
 * that field then sees the replacement. The class has no instance members.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
/// <summary>
/// Marks the class as serializable, but the standard formatters store only instance fields, so none
/// of these static atoms is written out with a serialized instance.
/// </summary>
[Serializable]
public class UpgradeAtoms
{

public static StringAtom EmptyStringAtom = new StringAtom("");
/// <summary>
/// The explicit long cast picks the constructor that takes a long, so one, zero and minus one are
/// all built from 64-bit values.
/// </summary>
public static IntegerAtom OneAtom = new IntegerAtom((long)1);
public static IntegerAtom ZeroAtom = new IntegerAtom((long)0);
public static StringAtom UnresolvedTypeText = new StringAtom("Unresolved Type");
public static StringAtom VariantTypeName = new StringAtom("Variant");
public static StringAtom AmbiguousScalarText = new StringAtom("Ambiguos Scalar");
/// <summary>
/// Scalar type entries come in groups: a capitalized name, a lowercase name and, where one exists,
/// a conversion function name, as with "Byte", "byte" and "CByte". Nullable forms add a trailing
/// question mark, as in "Boolean?" and "bool?".
/// </summary>
public static StringAtom ByteLowerTypeName = new StringAtom("byte");
public static StringAtom ByteTypeName = new StringAtom("Byte");
public static StringAtom CByteFunctionName = new StringAtom("CByte");
public static StringAtom BoolNullableLowerTypeName = new StringAtom("bool?");
public static StringAtom CBoolFunctionName = new StringAtom("CBool");
public static StringAtom BooleanNullableTypeName = new StringAtom("Boolean?");
public static StringAtom BooleanTypeName = new StringAtom("Boolean");
public static StringAtom BoolLowerTypeName = new StringAtom("bool");
public static StringAtom ShortTypeName = new StringAtom("Short");
public static StringAtom CShortFunctionName = new StringAtom("CShort");
public static StringAtom ShortLowerTypeName = new StringAtom("short");
public static StringAtom IntegerTypeName = new StringAtom("Integer");
public static StringAtom IntLowerTypeName = new StringAtom("int");
public static StringAtom CIntFunctionName = new StringAtom("CInt");
/// <summary>
/// Both spellings of the unsigned 32-bit name get their own atom, one all upper case and one mixed
/// case, so each spelling has a separate instance.
/// </summary>
public static StringAtom UInt32UpperTypeName = new StringAtom("UINT32");
public static StringAtom UInt32TypeName = new StringAtom("UInt32");
/// <summary>
/// Stores a fully qualified method name with its namespace path, unlike the bare conversion
/// function names around it.
/// </summary>
public static StringAtom ConvertToInt32MethodName = new StringAtom("System.Convert.ToInt32");
public static StringAtom UIntegerTypeName = new StringAtom("UInteger");
public static StringAtom UIntLowerTypeName = new StringAtom("uint");
public static StringAtom IntegerNullableTypeName = new StringAtom("Integer?");
public static StringAtom IntNullableLowerTypeName = new StringAtom("int?");
public static StringAtom CLngFunctionName = new StringAtom("CLng");
public static StringAtom LongNullableTypeName = new StringAtom("Long?");
public static StringAtom LongTypeName = new StringAtom("Long");
public static StringAtom ULongLowerTypeName = new StringAtom("ulong");
public static StringAtom ULongTypeName = new StringAtom("ULong");
public static StringAtom CurrencyNullableTypeName = new StringAtom("Currency?");
public static StringAtom DecimalNullableLowerTypeName = new StringAtom("decimal?");
public static StringAtom CCurFunctionName = new StringAtom("CCur");
public static StringAtom CurrencyTypeName = new StringAtom("Currency");
public static StringAtom DecimalLowerTypeName = new StringAtom("decimal");
public static StringAtom SingleTypeName = new StringAtom("Single");
public static StringAtom FloatLowerTypeName = new StringAtom("float");
public static StringAtom CSngFunctionName = new StringAtom("CSng");
public static StringAtom DoubleTypeName = new StringAtom("Double");
public static StringAtom DoubleLowerTypeName = new StringAtom("double");
public static StringAtom CDblFunctionName = new StringAtom("CDbl");
/// <summary>
/// Holds text joined by a hyphen rather than a type name, kept as its own atom.
/// </summary>
public static StringAtom DoubleValueText = new StringAtom("Double-Value");
public static StringAtom DateTypeName = new StringAtom("Date");
public static StringAtom DateTimeTypeName = new StringAtom("DateTime");
public static StringAtom CDateFunctionName = new StringAtom("CDate");
public static StringAtom DateNullableTypeName = new StringAtom("Date?");
public static StringAtom DateTimeNullableTypeName = new StringAtom("DateTime?");
public static StringAtom StringLowerTypeName = new StringAtom("string");
public static StringAtom StringTypeName = new StringAtom("String");
public static StringAtom CStrFunctionName = new StringAtom("CStr");
/// <summary>
/// These are two more string-related names besides "String" and "string", one ending in an asterisk
/// and one made of two words.
/// </summary>
public static StringAtom StringPointerTypeName = new StringAtom("String*");
public static StringAtom FixedStringTypeName = new StringAtom("Fixed String");
public static StringAtom ObjectTypeName = new StringAtom("Object");
public static StringAtom ObjectLowerTypeName = new StringAtom("object");
public static StringAtom CVarFunctionName = new StringAtom("CVar");
public static StringAtom AnyTypeName = new StringAtom("Any");
public static StringAtom DecimalTypeName = new StringAtom("Decimal");
public static StringAtom CDecFunctionName = new StringAtom("CDec");
public static StringAtom CharTypeName = new StringAtom("Char");
public static StringAtom CharLowerTypeName = new StringAtom("char");
public static StringAtom VoidTypeName = new StringAtom("Void");
public static StringAtom ParamArrayTypeName = new StringAtom("ParamArray");
public static Compound ReservedCompound13 = null;
public static Compound ReservedCompound12 = null;
/// <summary>
/// These are partial texts, not whole names, and each holds exactly the characters shown. The
/// opening fragments end in an open parenthesis, the closing parenthesis is a separate atom, and ")
/// As " keeps its spaces on both sides.
/// </summary>
public static StringAtom SystemArrayOpenText = new StringAtom("System.Array(");
public static StringAtom CloseParenText = new StringAtom(")");
public static StringAtom SystemArrayTypeName = new StringAtom("System.Array");
public static StringAtom ArrayOpenText = new StringAtom("Array(");
public static StringAtom ArrayTypeName = new StringAtom("Array");
public static StringAtom OpenParenText = new StringAtom("(");
public static StringAtom ParamAsSeparatorText = new StringAtom(") As ");
public static StringAtom CommaText = new StringAtom(",");
/// <summary>
/// Completes the small integer set with minus one, also built through the long constructor.
/// </summary>
public static IntegerAtom NegativeOneAtom = new IntegerAtom((long)-1);
public static Compound ReservedCompound11 = null;
public static Compound ReservedCompound10 = null;
public static Compound ReservedCompound8 = null;
/// <summary>
/// Each of these atoms holds a single character. Lower-case and upper-case letters such as 'b' and
/// 'B', or 'r' and 'R', are separate fields, and the trailing 2 in a field name tells the
/// lower-case one apart.
/// </summary>
public static CharacterAtom CharAtomG = new CharacterAtom('g');
public static CharacterAtom CharAtomA = new CharacterAtom('a');
public static CharacterAtom CharAtomB2 = new CharacterAtom('b');
public static CharacterAtom CharAtomY = new CharacterAtom('y');
public static CharacterAtom CharAtomT = new CharacterAtom('t');
public static CharacterAtom CharAtomR2 = new CharacterAtom('r');
public static CharacterAtom CharAtomE = new CharacterAtom('e');
public static CharacterAtom CharAtomP = new CharacterAtom('p');
public static CharacterAtom CharAtomO = new CharacterAtom('o');
public static CharacterAtom CharAtomDot = new CharacterAtom('.');
public static CharacterAtom CharAtomN = new CharacterAtom('N');
public static CharacterAtom CharAtomU = new CharacterAtom('U');
public static CharacterAtom CharAtomR = new CharacterAtom('R');
public static CharacterAtom CharAtomB = new CharacterAtom('B');
public static CharacterAtom CharAtomV = new CharacterAtom('V');
public static Compound ReservedCompound9 = null;
public static StringAtom ControlArrayName = new StringAtom("@ControlArray");
public static StringAtom DotSeparatorText = new StringAtom(".");
/// <summary>
/// Each of these qualified type names includes its namespace part before the last dot.
/// </summary>
public static StringAtom OleColorTypeName = new StringAtom("stdole.OLE_COLOR");
public static StringAtom VbCompatDBindingTypeName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.DBinding");
public static StringAtom DBindingTypeName = new StringAtom("MSBind.DBinding");
public static Compound ReservedCompound7 = null;
public static StringAtom VbCompatBindingCollectionTypeName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.MBindingCollection");
public static StringAtom BindingCollectionTypeName = new StringAtom("MSBind.BindingCollection");
public static StringAtom VbScreenTypeName = new StringAtom("VB.Screen");
public static StringAtom VbAppTypeName = new StringAtom("VB.App");
public static Compound ReservedCompound6 = null;
public static StringAtom ToolStripItemTypeName = new StringAtom("System.Windows.Forms.ToolStripItem");
/// <summary>
/// Holds only the two-letter prefix that also starts several qualified names here, such as
/// "VB.Screen" and "VB.App".
/// </summary>
public static StringAtom VbPrefix = new StringAtom("VB");
public static StringAtom MenuTypeName = new StringAtom("Menu");
public static StringAtom VirtualControlArrayName = new StringAtom("~virtual.@ControlArray");
public static StringAtom VbaCollectionTypeName = new StringAtom("VBA.Collection");
/// <summary>
/// Holds lower-case keyword text, kept apart from the capitalized type names.
/// </summary>
public static StringAtom ErrorKeyword = new StringAtom("error");
public static Compound ReservedCompound5 = null;
/// <summary>
/// Helper entries come in pairs: a type name, and a field name that is the type name with a
/// lower-case first letter and a trailing 1, as with "CommandButtonHelper" and
/// "commandButtonHelper1".
/// </summary>
public static StringAtom CommandButtonHelperTypeName = new StringAtom("CommandButtonHelper");
public static StringAtom CommandButtonHelperFieldName = new StringAtom("commandButtonHelper1");
public static StringAtom VbCommandButtonTypeName = new StringAtom("VB.CommandButton");
public static StringAtom CheckBoxHelperTypeName = new StringAtom("CheckBoxHelper");
public static StringAtom CheckBoxHelperFieldName = new StringAtom("checkBoxHelper1");
public static StringAtom WlCheckTypeName = new StringAtom("ValmeRia.WLCheck");
public static Compound ReservedCompound4 = null;
public static Compound ReservedCompound3 = null;
/// <summary>
/// Follows the same pairing as the command button and check box helpers: a helper type name, its
/// lower-cased field name ending in 1, and then the qualified control type names.
/// </summary>
public static StringAtom OptionButtonHelperTypeName = new StringAtom("OptionButtonHelper");
public static StringAtom OptionButtonHelperFieldName = new StringAtom("optionButtonHelper1");
public static StringAtom VbOptionButtonTypeName = new StringAtom("VB.OptionButton");
public static StringAtom WlOptionTypeName = new StringAtom("ValmeRia.WLOption");
/// <summary>
/// Holds option text ending in an exclamation mark rather than a type name.
/// </summary>
public static StringAtom MatchCaseOptionText = new StringAtom("match-case!");
public static StringAtom PictureTypeName = new StringAtom("Picture");
/// <summary>
/// Stores the library name alone, with no dot or type name after it, while the picture type names
/// sit in their own atoms next to it.
/// </summary>
public static StringAtom StdoleLibraryName = new StringAtom("stdole");
public static StringAtom StdPictureTypeName = new StringAtom("StdPicture");
public static Compound ReservedCompound2 = null;
public static Compound ReservedCompound1 = null;
}
}
