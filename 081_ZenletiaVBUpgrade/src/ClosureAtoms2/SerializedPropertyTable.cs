/*
 * Holds a fixed set of shared parser atoms (integers, a float and many strings) plus thirteen
 * Compound slots, all as public static fields, so other code can reuse one instance instead of
 * building a new atom each time. There is no behavior here. The type initializer builds every atom
 * once, in textual order, before the first access to any static member, and the values then live
 * for the rest of the application domain. No field is readonly, so any caller can reassign one,
 * and every later read sees the replacement. The Compound fields start as null and stay that way
 * until other code assigns them.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using System.Collections.Generic;
using Zenletia.Kablok.Runtime.parser;
namespace Zenletia.VBUpgrade.ClosureAtoms2
{
	/// <summary>
	/// The attribute lets instances pass through formatters that require it. Static fields are not
	/// part of an instance's serialized state, though, and the class has no instance fields, so a
	/// serialized object carries no data and none of the atoms below travel with it.
	/// </summary>
	[System.Serializable()]
	public class SerializedPropertyTable
	{
		#region Constructors

		/// <summary>
		/// Creating an instance neither builds nor resets any atom, because the static initializers
		/// run at most once per application domain no matter how many instances exist. Callers can
		/// read every field through the type name without an instance.
		/// </summary>
		public SerializedPropertyTable()
		{
		}


		#endregion

		#region Attributes for DataGridViewColumnCollection
		/// <summary>
		/// Integer atom built from the literal 1010 and placed beside the name atom on the next
		/// line. They are two separate instances, and nothing in the code links them except their
		/// names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom HelpContextIdNumber = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 1010);
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelpContextIdName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "HelpContextID");
		/// <summary>
		/// Unlike the plain property names around it, this text starts with '@', so it cannot equal
		/// any of them. Code that matches on text can therefore tell it apart from a property name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HasResourcesMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "@HasResources");
		/// <summary>
		/// Each atom in this run wraps one property-name string. Because these are shared static
		/// instances, if the atom type allows its contents to change in place, that change is seen
		/// by every user of the field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TagName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Tag");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabStopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TabStop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignmentName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Alignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaptionName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ForeColorName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ForeColor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom VisibleName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Visible");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ToolTipTextName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ToolTipText");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TabIndexName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "TabIndex");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Left");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Height");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataFieldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DataField");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DataSourceName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "DataSource");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CausesValidationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CausesValidation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArrayElementsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ArrayElements");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlignName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Align");
		#endregion

		#region Shared Attributes

		#region IntegerAtom
		/// <summary>
		/// Region headings group fields by atom type, and the same type appears in several separate
		/// regions. Scanning a single region therefore does not find every IntegerAtom or
		/// StringAtom the class declares.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneNumber = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 1);
		#endregion

		#region StringAtom
		/// <summary>
		/// Holds the text CByte as a plain string atom. Nothing here ties it to any function beyond
		/// that text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CByteName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "CByte");
		/// <summary>
		/// These atoms hold fully qualified System.Drawing member names as text only. The file
		/// references no System.Drawing type, so the strings are never checked against the real
		/// enum at build time, and a misspelling would surface only where the text is consumed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GraphicsUnitPointName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.GraphicsUnit.Point");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleRegularName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.FontStyle.Regular");
		#endregion

		#region FloatAtom
		/// <summary>
		/// The double literal 8.25 is passed to FloatAtom as written. It equals 33/4, which is
		/// exactly representable in binary floating point, so the literal itself carries no
		/// rounding.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom FontSizeValue = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.FloatAtom( 8.25);
		#endregion

		#region StringAtom
		/// <summary>
		/// From here, several font styles appear as pairs: a fully qualified FontStyle member text
		/// and a shorter name, each as its own atom. For strike-out the two spellings differ: the
		/// short name is Strikethrough, while the member text ends in Strikeout.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CharsetName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Charset");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleStrikeoutName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.FontStyle.Strikeout");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StrikethroughName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Strikethrough");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleItalicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.FontStyle.Italic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItalicName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Italic");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleUnderlineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.FontStyle.Underline");
		#endregion

		#region IntegerAtom
		/// <summary>
		/// Integer atom holding -1, kept as a separate instance from OneNumber, which holds +1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom NegativeOneNumber = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( -1);
		#endregion

		#region StringAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderlineName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Underline");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FontStyleBoldName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.FontStyle.Bold");
		#endregion

		#region IntegerAtom
		/// <summary>
		/// Integer atom built from the literal 700, declared next to the Weight name atom and the
		/// bold style text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom BoldWeightNumber = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 700);
		#endregion

		#region StringAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Weight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TrueTypeMarker = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "@TrueType");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameProperty = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Name");
		/// <summary>
		/// The value is only this dotted text, not a font or a font name read from the running
		/// framework. Whatever consumes it gets the string exactly as written here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultFontNameKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Windows.Forms.RichControl.DefaultFont.Name");
		#endregion

		#region IntegerAtom
		/// <summary>
		/// IntegerAtom for 8, distinct from the FloatAtom holding 8.25. The two differ in atom type
		/// as well as value, so a consumer expecting one type will not receive the other from these
		/// fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom EightNumber = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 8);
		#endregion

		#region StringAtom
		/// <summary>
		/// Three font family names stored as text. Each is its own atom, so code can pick among
		/// them without building new strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MsSansSerifFontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "MS Sans Serif");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MicrosoftSansSerifFontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Microsoft Sans Serif");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ArialFontName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Arial");
		#endregion

		#region IntegerAtom
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom ZeroNumber = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom( 0);
		#endregion

		#region StringAtom
		/// <summary>
		/// List, ItemData and Items are three separate name atoms. Choosing which one to read or
		/// emit is left to the caller.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ListName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "List");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemDataName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ItemData");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ItemsName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Items");
		/// <summary>
		/// These lower-case top, left, width and height atoms are separate from Top, Left, Width
		/// and Height declared earlier. Their text differs in case, so an ordinal string comparison
		/// treats each pair as two different names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerTopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "top");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "left");
		/// <summary>
		/// ImageHeight, ImageWidth and ImageSize are independent atoms. Nothing here computes one
		/// from the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ImageHeight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ImageWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ImageSizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ImageSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "width");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LowerHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "height");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Size");
		/// <summary>
		/// The four Client names are separate atoms from the plain Left, Top, Width and Height
		/// names. Each holds only its own text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientWidthName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ClientWidth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientTopName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ClientTop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientLeftName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ClientLeft");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientHeightName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ClientHeight");
		/// <summary>
		/// Like the FontStyle entries, this is type-name text for System.Drawing.Point, not a
		/// reference to the type. It sits next to the Location property name, as SizeTypeName sits
		/// after it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PointTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.Point");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LocationName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "Location");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SizeTypeName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "System.Drawing.Size");
		/// <summary>
		/// The text is kept exactly as written, with ClientSize on both sides of FF. It is a
		/// different string from every other Client name in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClientSizeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "ClientSizeFFClientSize");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyName = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom( "");
		#endregion

		#region Compound
		/// <summary>
		/// Thirteen Compound fields, all set to null by the static initializers. Any reader must
		/// expect null until other code stores a compound here. Because the fields are static and
		/// writable, a single assignment is seen by every reader in the application domain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound1 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound2 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound3 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound4 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound5 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound6 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound7 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound8 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound9 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound10 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound11 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound12 = null;
		public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ReservedCompound13 = null;
		#endregion
		#endregion
	}
}
