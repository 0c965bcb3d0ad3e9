/*
 * Holds a shared set of parser expression values: a block of public static Compound slots, all set
 * to null, followed by public static StringAtom values built from fixed strings. Every member is
 * static, so the class works as a holder of process-wide values rather than as an object. Static
 * initialisers run once, before the type is first used, and every reader then sees the same
 * instances. The fields are public and not readonly, so any code can replace one, and the new
 * value is then visible everywhere.
 */
using System;

namespace Zenletia.VBUpgrade.Maps.ControlMappings
{
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	
	/// <summary>
	/// Serialization saves instance state only, and this class declares no instance fields, so a
	/// serialized instance carries none of the static values below.
	/// </summary>
	[Serializable()]
	public class ControlPropertyMaps3
	{
		/// <summary>
		/// The constructor sets nothing, because all data lives in static fields that are read
		/// through the type name.
		/// </summary>
		public ControlPropertyMaps3()
		{
		}

		/// <summary>
		/// The Compound slots run in numeric order from TwentyNine to OneHundred, seventy-two
		/// fields in all. Each starts as null, so code that reads a slot must handle null until
		/// some code stores a Compound in it.
		/// </summary>
		public static Compound ConversionRuleTwentyNine = null;
		public static Compound ConversionRuleThirty = null;
		public static Compound ConversionRuleThirtyOne = null;
		public static Compound ConversionRuleThirtyTwo = null;
		public static Compound ConversionRuleThirtyThree = null;
		public static Compound ConversionRuleThirtyFour = null;
		public static Compound ConversionRuleThirtyFive = null;
		public static Compound ConversionRuleThirtySix = null;
		public static Compound ConversionRuleThirtySeven = null;
		public static Compound ConversionRuleThirtyEight = null;
		public static Compound ConversionRuleThirtyNine = null;
		public static Compound ConversionRuleForty = null;
		public static Compound ConversionRuleFortyOne = null;
		public static Compound ConversionRuleFortyTwo = null;
		public static Compound ConversionRuleFortyThree = null;
		public static Compound ConversionRuleFortyFour = null;
		public static Compound ConversionRuleFortyFive = null;
		public static Compound ConversionRuleFortySix = null;
		public static Compound ConversionRuleFortySeven = null;
		public static Compound ConversionRuleFortyEight = null;
		public static Compound ConversionRuleFortyNine = null;
		public static Compound ConversionRuleFifty = null;
		public static Compound ConversionRuleFiftyOne = null;
		public static Compound ConversionRuleFiftyTwo = null;
		public static Compound ConversionRuleFiftyThree = null;
		public static Compound ConversionRuleFiftyFour = null;
		public static Compound ConversionRuleFiftyFive = null;
		public static Compound ConversionRuleFiftySix = null;
		public static Compound ConversionRuleFiftySeven = null;
		public static Compound ConversionRuleFiftyEight = null;
		public static Compound ConversionRuleFiftyNine = null;
		public static Compound ConversionRuleSixty = null;
		public static Compound ConversionRuleSixtyOne = null;
		public static Compound ConversionRuleSixtyTwo = null;
		public static Compound ConversionRuleSixtyThree = null;
		public static Compound ConversionRuleSixtyFour = null;
		public static Compound ConversionRuleSixtyFive = null;
		public static Compound ConversionRuleSixtySix = null;
		public static Compound ConversionRuleSixtySeven = null;
		public static Compound ConversionRuleSixtyEight = null;
		public static Compound ConversionRuleSixtyNine = null;
		public static Compound ConversionRuleSeventy = null;
		public static Compound ConversionRuleSeventyOne = null;
		public static Compound ConversionRuleSeventyTwo = null;
		public static Compound ConversionRuleSeventyThree = null;
		public static Compound ConversionRuleSeventyFour = null;
		public static Compound ConversionRuleSeventyFive = null;
		public static Compound ConversionRuleSeventySix = null;
		public static Compound ConversionRuleSeventySeven = null;
		public static Compound ConversionRuleSeventyEight = null;
		public static Compound ConversionRuleSeventyNine = null;
		public static Compound ConversionRuleEighty = null;
		public static Compound ConversionRuleEightyOne = null;
		public static Compound ConversionRuleEightyTwo = null;
		public static Compound ConversionRuleEightyThree = null;
		public static Compound ConversionRuleEightyFour = null;
		public static Compound ConversionRuleEightyFive = null;
		public static Compound ConversionRuleEightySix = null;
		public static Compound ConversionRuleEightySeven = null;
		public static Compound ConversionRuleEightyEight = null;
		public static Compound ConversionRuleEightyNine = null;
		public static Compound ConversionRuleNinety = null;
		public static Compound ConversionRuleNinetyOne = null;
		public static Compound ConversionRuleNinetyTwo = null;
		public static Compound ConversionRuleNinetyThree = null;
		public static Compound ConversionRuleNinetyFour = null;
		public static Compound ConversionRuleNinetyFive = null;
		public static Compound ConversionRuleNinetySix = null;
		public static Compound ConversionRuleNinetySeven = null;
		public static Compound ConversionRuleNinetyEight = null;
		public static Compound ConversionRuleNinetyNine = null;
		/// <summary>
		/// This is the last Compound slot. The StringAtom fields that follow are created once
		/// during type initialisation, and each wraps its text for the life of the process.
		/// </summary>
		public static Compound ConversionRuleOneHundred = null;
		/// <summary>
		/// These key atoms hold property names such as ValidateMask, Mask, MaxLength and Text,
		/// fully qualified Windows Forms type names, and other names kept exactly as written. The
		/// string passed to each constructor is the atom's only content.
		/// </summary>
		public static StringAtom ValidateMaskKey = new StringAtom("ValidateMask"); 
		public static StringAtom CharacterTableKey = new StringAtom("CharacterTable"); 
		public static StringAtom CharactersKey = new StringAtom("Characters"); 
		public static StringAtom InsertKey = new StringAtom("Insert"); 
		public static StringAtom MaxLengthKey = new StringAtom("MaxLength"); 
		public static StringAtom FillCharKey = new StringAtom("FillChar"); 
		public static StringAtom HideSelectionKey = new StringAtom("HideSelection"); 
		public static StringAtom MaskKey = new StringAtom("Mask"); 
		/// <summary>
		/// The atom holds only the text of the type name, and nothing in this class loads or checks
		/// that type.
		/// </summary>
		public static StringAtom TextBoxTypeKey = new StringAtom("System.Windows.Forms.TextBox"); 
		public static StringAtom MinDateKey = new StringAtom("MinDate"); 
		public static StringAtom MaxDateKey = new StringAtom("MaxDate"); 
		public static StringAtom ToStringKey = new StringAtom("ToString"); 
		public static StringAtom DateTimeHelperKey = new StringAtom("DateTimeHelper"); 
		/// <summary>
		/// SelStart and SelLength are separate atoms from SelectionStart and SelectionLength
		/// further down. Their text differs, so a match against one pair will not match the other.
		/// </summary>
		public static StringAtom SelStartKey = new StringAtom("SelStart"); 
		public static StringAtom SelLengthKey = new StringAtom("SelLength"); 
		public static StringAtom DateTimePickerTypeKey = new StringAtom("System.Windows.Forms.DateTimePicker"); 
		public static StringAtom FmtCurrencyKey = new StringAtom("FmtCurrency"); 
		/// <summary>
		/// enumBS, enumJU and enumBE keep their lower-case prefix and their capitals exactly as
		/// written, and the field names mirror that text.
		/// </summary>
		public static StringAtom EnumBSKey = new StringAtom("enumBS"); 
		public static StringAtom TabIndexKey = new StringAtom("TabIndex"); 
		public static StringAtom FmtDecDigitsKey = new StringAtom("FmtDecDigits"); 
		/// <summary>
		/// The text contains a dot, so this single atom holds the whole dotted path
		/// "Handle.ToInt64" rather than two separate names.
		/// </summary>
		public static StringAtom HandleToInt64Key = new StringAtom("Handle.ToInt64"); 
		public static StringAtom VisibleKey = new StringAtom("Visible"); 
		public static StringAtom FocusSelectKey = new StringAtom("FocusSelect"); 
		public static StringAtom MinValueKey = new StringAtom("MinValue"); 
		public static StringAtom MaxValueKey = new StringAtom("MaxValue"); 
		public static StringAtom FmtControlKey = new StringAtom("FmtControl"); 
		public static StringAtom FmtThousandsKey = new StringAtom("FmtThousands"); 
		public static StringAtom TabStopKey = new StringAtom("TabStop"); 
		public static StringAtom EnabledKey = new StringAtom("Enabled"); 
		public static StringAtom SelectionStartKey = new StringAtom("SelectionStart"); 
		public static StringAtom SelectionLengthKey = new StringAtom("SelectionLength"); 
		public static StringAtom ValueKey = new StringAtom("Value"); 
		/// <summary>
		/// The DataType, VisibleButtons and FormatType keys begin with two underscores. That prefix
		/// keeps their text distinct from the plain property names in this list, such as Value or
		/// Text.
		/// </summary>
		public static StringAtom DataTypeKey = new StringAtom("__DataType"); 
		public static StringAtom FocusKey = new StringAtom("Focus"); 
		public static StringAtom FmtHoursKey = new StringAtom("FmtHours"); 
		public static StringAtom EnumJUKey = new StringAtom("enumJU"); 
		public static StringAtom TextAlignKey = new StringAtom("TextAlign"); 
		public static StringAtom ModifiedKey = new StringAtom("Modified"); 
		public static StringAtom ReadOnlyKey = new StringAtom("ReadOnly"); 
		public static StringAtom DataPropertyKey = new StringAtom("DataProperty"); 
		public static StringAtom EnumBEKey = new StringAtom("enumBE"); 
		public static StringAtom BorderStyleKey = new StringAtom("BorderStyle"); 
		public static StringAtom TextKey = new StringAtom("Text"); 
		public static StringAtom VisibleButtonsKey = new StringAtom("__VisibleButtons"); 
		public static StringAtom FormatTypeKey = new StringAtom("__FormatType"); 
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are spelled entirely in upper case, unlike
		/// the mixed-case property names above. Their text must be used exactly as written wherever
		/// it is matched.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS"); 
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic"); 
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE"); 
		/// <summary>
		/// Together with TextBox and DateTimePicker, this is one of three fully qualified Windows
		/// Forms type names among the keys.
		/// </summary>
		public static StringAtom MaskedTextBoxTypeKey = new StringAtom("System.Windows.Forms.MaskedTextBox"); 
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC"); 
		/// <summary>
		/// The final atom is built from a zero-length string literal and is shared by every reader,
		/// like the others.
		/// </summary>
		public static StringAtom EmptyKey = new StringAtom(""); 
	}
}
