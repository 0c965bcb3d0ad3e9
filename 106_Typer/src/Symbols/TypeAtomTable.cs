/*
 * Holds a shared set of prebuilt s-expression atoms for type text: string atoms for type names,
 * punctuation and labels, two integer atoms, and thirty-five compound slots that start out null.
 * Every member is a public static field, so all code reads the same instances through the class
 * name, and the class keeps no instance state. Most string atoms come in pairs, one holding a bare
 * name such as "Long" and one holding the same text followed by a single space. Five type names
 * also have nullable forms ending in a question mark. Nothing in the class fills the compound
 * slots, so code that uses them must assign them first and must treat null as not yet filled.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Typer.Symbols
{
	/// <summary>
	/// Serializable applies to instances, and an instance of this class has no instance fields.
	/// Serializing one therefore stores none of the atoms or cached compounds, because static
	/// values belong to the type and are not part of any serialized instance.
	/// </summary>
	[Serializable]
	public class TypeAtomTable
	{
		/// <summary>
		/// The constructor sets nothing because there are no instance fields. Every member is
		/// static and is reached through the class name without creating an instance.
		/// </summary>
		public TypeAtomTable()
		{
		}
		/// <summary>
		/// These fields are static but not readonly, so any code can replace one, and every later
		/// reader in the program then sees the new atom. The initializers below run once, when the
		/// type is initialized, in the order they are written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OpenParen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("(");
		/// <summary>
		/// Holds a closing parenthesis followed by a space. CloseParen further down holds the bare
		/// ")" and CloseParenSpace holds " )" with the space in front. These are three distinct
		/// atoms, and choosing the wrong one changes the spacing of the built text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParenThenSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(") ");
		/// <summary>
		/// The Space form of each pair is the Name form plus one trailing space, as "Variant " here
		/// against "Variant" on the next line. The two texts are not equal, so a comparison of atom
		/// text between the two forms does not match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VariantSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Variant ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VariantName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateObjectTypeSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateObjectType ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CreateObjectTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CreateObjectType");
		/// <summary>
		/// AdoDbFieldTypeSpace is declared apart from its bare partner AdoDbFieldTypeName further
		/// down. The label and property-name atoms between them carry no trailing space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoDbFieldTypeSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoDbFieldType ");
		/// <summary>
		/// FieldNameLabel holds the text "Name", not "FieldName". Code that needs the literal text
		/// should read it from the atom rather than infer it from the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ValueLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldNameLabel = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name");
		/// <summary>
		/// These six atoms hold single words with no trailing space, and this table defines no
		/// Space partners for them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ActualSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ActualSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AttributesName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Attributes");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefinedSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefinedSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StatusName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Status");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumericScaleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NumericScale");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrecisionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Precision");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AdoDbFieldTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AdoDbFieldType");
		/// <summary>
		/// The ForcedVariant atoms are separate objects from the Variant atoms above. Their text
		/// contains "Variant" as a suffix but is not equal to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForcedVariantName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForcedVariant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForcedVariantSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ForcedVariant ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Number ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NumberName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Number");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LongSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LongName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long");
		/// <summary>
		/// A nullable form puts a question mark straight after the name, giving "Long? " as the
		/// spaced form and "Long?" as the bare form. The same pattern holds for Date, Currency,
		/// Integer and Boolean, and only those five names have nullable atoms here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableLongSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableLongName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Long?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ULongSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ULong ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ULongName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ULong");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoubleSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Double ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DoubleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableDateSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableDateName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Date?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrencySpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Currency ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrencyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Currency");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableCurrencySpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Currency? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableCurrencyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Currency?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegerSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Integer ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IntegerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableIntegerSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Integer? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableIntegerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Integer?");
		/// <summary>
		/// UInt32 and UInteger are two separate atom pairs with different text, so neither matches
		/// the other in a text comparison.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UInt32Space = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UInt32 ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UInt32Name = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UInt32");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UIntegerSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UInteger ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UIntegerName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UInteger");
		/// <summary>
		/// Single, Decimal, Byte, String and Char have only the plain pair, with no nullable form
		/// in this table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SingleSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Single ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SingleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DecimalSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DecimalName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Decimal");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ByteSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Byte ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ByteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Byte");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StringName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("String");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Char ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BooleanSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BooleanName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableBooleanSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean? ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullableBooleanName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Boolean?");
		/// <summary>
		/// Holds one blank character, the same character that each Space-form atom carries at its
		/// end.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Space = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ");
		/// <summary>
		/// Built from a zero-length string literal. It is a different atom from EmptySpace further
		/// down, which holds the word "Empty" followed by a space.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Period = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		/// <summary>
		/// EmptySpace and NothingSpace exist only in their trailing-space form; no bare "Empty" or
		/// "Nothing" atom is defined here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptySpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Empty ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ObjectName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NothingSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Nothing ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VoidSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Void ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VoidName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Void");
		/// <summary>
		/// Holds a single apostrophe character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Apostrophe = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("'");
		/// <summary>
		/// The two bottom atoms do not share text. BottomSymbolSpace holds the symbol "_|_" with a
		/// trailing space, while BottomName holds the word "Bottom", so trimming one does not give
		/// the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomSymbolSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_|_ ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BottomName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Bottom");
		/// <summary>
		/// SameAsReturnSpace holds the three words "Same as return" plus a space, while SameName
		/// holds only "Same", so they are not a trailing-space pair like the type names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SameAsReturnSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Same as return ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SameName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Same");
		/// <summary>
		/// ZeroSpace is a string atom holding the word "Zero" and a space. It is separate from the
		/// integer atom Zero below, which holds the number 0.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ZeroSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Zero ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Null ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Null");
		/// <summary>
		/// ConflictedRangeName and UndetRangeName have no trailing-space partners in this table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConflictedRangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConflictedRange");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UndetRangeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UndetRange");
		/// <summary>
		/// Holds a single "-" character. Comma and Period below are likewise single punctuation
		/// characters.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Dash = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("-");
		/// <summary>
		/// Zero and One are the only integer atoms in the table, built from the long literals 0L
		/// and 1L.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom One = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Comma = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(",");
		/// <summary>
		/// ArrayOpen holds "Array(" with no space after the parenthesis, and ArrayOpenSpace holds
		/// "Array( " with one. CloseParen and CloseParenSpace mirror this on the closing side, with
		/// the space placed before the parenthesis in the spaced form.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayOpen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array(");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParen = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")");
		/// <summary>
		/// Holds the bare word "Array" with no parenthesis, unlike the two opening atoms around it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayOpenSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Array( ");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParenSpace = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" )");
		/// <summary>
		/// The compound slots are declared from 35 down to 01, each starts as null, and no code in
		/// this class assigns them. Any reader must check for null before use. Because the fields
		/// are public, static and not readonly, a compound stored by one caller is seen by all
		/// others. Nothing here locks or orders access, so callers that fill a slot from more than
		/// one thread must coordinate that themselves.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound35 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound34 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound33 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound32 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound31 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound30 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound29 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound28 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound27 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound26 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound25 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound24 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound23 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound22 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound21 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound20 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound19 = null;
		/// <summary>
		/// Each slot is an independent Compound field with the same null start. Filling one has no
		/// effect on any other slot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound18 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound17 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound16 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound15 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound14 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound13 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound09 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound08 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound07 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound06 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound05 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound04 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound03 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound02 = null;
		/// <summary>
		/// CachedCompound01 is the last declared slot. Like the rest, it stays null until code
		/// outside this class sets it. Because the field is static, a stored compound is kept for
		/// the type as a whole and is shared rather than held per instance.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CachedCompound01 = null;
	}
}
