/*
 * Holds a set of StringAtom keys and one hundred Compound fields, all public and static, so
 * callers reach them through the type and never through an instance. Many of the atoms spell
 * Windows Forms type names, enum members or property names as plain strings. The atoms are built
 * once by the static field initializers during type initialization, and every caller then shares
 * those same objects. The Compound fields all start null and nothing in this class assigns them,
 * so a reader sees null until other code stores a value. Because none of the fields is readonly, a
 * write from any caller changes what every other caller sees.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Serialization covers instance fields only, and the class declares none, so a serialized
	/// instance carries none of the static atoms or rules, and deserializing one restores no state.
	/// </summary>
	[System.Serializable]
	public class ControlPropertyMaps3
	{
		/// <summary>
		/// An instance holds no data because every member is static; creating one neither builds
		/// nor resets any atom or rule, and the static initializers run whether or not an instance
		/// is ever made.
		/// </summary>
		public ControlPropertyMaps3()
		{
		}
		public static StringAtom EmptyKey = new StringAtom("");
		/// <summary>
		/// This key, INHERITANCE and TYPEMAPS are spelled in capitals, unlike the mixed-case
		/// property names below, so their text must be matched exactly as written here.
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// The full Windows Forms type name is kept as one plain string atom, as are DateTimePicker
		/// and TextBox further down; editing the string changes the text that every user of the
		/// field receives.
		/// </summary>
		public static StringAtom MaskedTextBoxTypeKey = new StringAtom("System.Windows.Forms.MaskedTextBox");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		/// <summary>
		/// This key, __VisibleButtons and __DataType carry a double underscore prefix, which keeps
		/// their text apart from plain names such as Text or Value in the same set.
		/// </summary>
		public static StringAtom FormatTypeKey = new StringAtom("__FormatType");
		public static StringAtom VisibleButtonsKey = new StringAtom("__VisibleButtons");
		public static StringAtom TextKey = new StringAtom("Text");
		public static StringAtom BorderStyleKey = new StringAtom("BorderStyle");
		public static StringAtom EnumBEKey = new StringAtom("enumBE");
		public static StringAtom DataPropertyKey = new StringAtom("DataProperty");
		public static StringAtom ReadOnlyKey = new StringAtom("ReadOnly");
		public static StringAtom ModifiedKey = new StringAtom("Modified");
		public static StringAtom TextAlignKey = new StringAtom("TextAlign");
		public static StringAtom EnumJUKey = new StringAtom("enumJU");
		public static StringAtom FmtHoursKey = new StringAtom("FmtHours");
		public static StringAtom FocusKey = new StringAtom("Focus");
		public static StringAtom DataTypeKey = new StringAtom("__DataType");
		public static StringAtom ValueKey = new StringAtom("Value");
		public static StringAtom SelectionLengthKey = new StringAtom("SelectionLength");
		public static StringAtom SelectionStartKey = new StringAtom("SelectionStart");
		public static StringAtom EnabledKey = new StringAtom("Enabled");
		public static StringAtom TabStopKey = new StringAtom("TabStop");
		public static StringAtom FmtThousandsKey = new StringAtom("FmtThousands");
		public static StringAtom FmtControlKey = new StringAtom("FmtControl");
		public static StringAtom MaxValueKey = new StringAtom("MaxValue");
		public static StringAtom MinValueKey = new StringAtom("MinValue");
		public static StringAtom FocusSelectKey = new StringAtom("FocusSelect");
		public static StringAtom VisibleKey = new StringAtom("Visible");
		/// <summary>
		/// The dotted member path is a single atom, not two joined at use, so code wanting Handle
		/// and ToInt64 separately cannot get them from this field.
		/// </summary>
		public static StringAtom HandleToInt64Key = new StringAtom("Handle.ToInt64");
		public static StringAtom FmtDecDigitsKey = new StringAtom("FmtDecDigits");
		public static StringAtom TabIndexKey = new StringAtom("TabIndex");
		public static StringAtom EnumBSKey = new StringAtom("enumBS");
		public static StringAtom FmtCurrencyKey = new StringAtom("FmtCurrency");
		public static StringAtom DateTimePickerTypeKey = new StringAtom("System.Windows.Forms.DateTimePicker");
		/// <summary>
		/// SelLength and SelStart are separate atoms from SelectionLength and SelectionStart above,
		/// with different text, so code that needs both spellings must refer to each field.
		/// </summary>
		public static StringAtom SelLengthKey = new StringAtom("SelLength");
		public static StringAtom SelStartKey = new StringAtom("SelStart");
		public static StringAtom DateTimeHelperKey = new StringAtom("DateTimeHelper");
		public static StringAtom ToStringKey = new StringAtom("ToString");
		public static StringAtom MaxDateKey = new StringAtom("MaxDate");
		public static StringAtom MinDateKey = new StringAtom("MinDate");
		public static StringAtom TextBoxTypeKey = new StringAtom("System.Windows.Forms.TextBox");
		public static StringAtom MaskKey = new StringAtom("Mask");
		public static StringAtom HideSelectionKey = new StringAtom("HideSelection");
		public static StringAtom FillCharKey = new StringAtom("FillChar");
		public static StringAtom MaxLengthKey = new StringAtom("MaxLength");
		public static StringAtom InsertKey = new StringAtom("Insert");
		public static StringAtom CharactersKey = new StringAtom("Characters");
		public static StringAtom CharacterTableKey = new StringAtom("CharacterTable");
		public static StringAtom ValidateMaskKey = new StringAtom("ValidateMask");
		/// <summary>
		/// The type atom here and the three member atoms after it repeat the same namespace prefix
		/// by hand; for example the FixedSingle atom is this text followed by .FixedSingle, so a
		/// change to the prefix must be made in all four strings to keep them consistent.
		/// </summary>
		public static StringAtom BorderStyleTypeKey = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom BorderStyleFixedSingleKey = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleFixed3DKey = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom BorderStyleNoneKey = new StringAtom("System.Windows.Forms.BorderStyle.None");
		/// <summary>
		/// The same pattern as BorderStyle: the Left, Center and Right atoms each spell out this
		/// full type path plus the member name, and none is built from this field at run time.
		/// </summary>
		public static StringAtom HorizontalAlignmentTypeKey = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		public static StringAtom HorizontalAlignmentLeftKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static StringAtom HorizontalAlignmentCenterKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom HorizontalAlignmentRightKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom NumDecDigitsKey = new StringAtom("NumDecDigits");
		public static StringAtom NumIntDigitsKey = new StringAtom("NumIntDigits");
		public static StringAtom BeepOnErrorKey = new StringAtom("BeepOnError");
		public static StringAtom TagKey = new StringAtom("Tag");
		/// <summary>
		/// This is the last of the atom fields; like the others it is public, static and not
		/// readonly, so assigning a new atom here replaces it for every reader.
		/// </summary>
		public static StringAtom CSTextLibKey = new StringAtom("CSTextLib");

		/// <summary>
		/// One hundred Compound slots, numbered One to OneHundred in words, each explicitly set to
		/// null, which is also the default for a reference field. Callers must treat null as the
		/// unset state, and since the slots are mutable statics, a value stored by one caller is
		/// seen by all.
		/// </summary>
		public static Compound ConversionRuleOne=null;
		public static Compound ConversionRuleTwo=null;
		public static Compound ConversionRuleThree=null;
		public static Compound ConversionRuleFour=null;
		public static Compound ConversionRuleFive=null;
		public static Compound ConversionRuleSix=null;
		public static Compound ConversionRuleSeven=null;
		public static Compound ConversionRuleEight=null;
		public static Compound ConversionRuleNine=null;
		public static Compound ConversionRuleTen=null;
		public static Compound ConversionRuleEleven=null;
		public static Compound ConversionRuleTwelve=null;
		public static Compound ConversionRuleThirteen=null;
		public static Compound ConversionRuleFourteen=null;
		public static Compound ConversionRuleFifteen=null;
		public static Compound ConversionRuleSixteen=null;
		public static Compound ConversionRuleSeventeen=null;
		public static Compound ConversionRuleEighteen=null;
		public static Compound ConversionRuleNineteen=null;
		public static Compound ConversionRuleTwenty=null;
		public static Compound ConversionRuleTwentyOne=null;
		public static Compound ConversionRuleTwentyTwo=null;
		public static Compound ConversionRuleTwentyThree=null;
		public static Compound ConversionRuleTwentyFour=null;
		public static Compound ConversionRuleTwentyFive=null;
		public static Compound ConversionRuleTwentySix=null;
		public static Compound ConversionRuleTwentySeven=null;
		public static Compound ConversionRuleTwentyEight=null;
		public static Compound ConversionRuleTwentyNine=null;
		public static Compound ConversionRuleThirty=null;
		public static Compound ConversionRuleThirtyOne=null;
		public static Compound ConversionRuleThirtyTwo=null;
		public static Compound ConversionRuleThirtyThree=null;
		public static Compound ConversionRuleThirtyFour=null;
		public static Compound ConversionRuleThirtyFive=null;
		public static Compound ConversionRuleThirtySix=null;
		public static Compound ConversionRuleThirtySeven=null;
		public static Compound ConversionRuleThirtyEight=null;
		public static Compound ConversionRuleThirtyNine=null;
		public static Compound ConversionRuleForty=null;
		public static Compound ConversionRuleFortyOne=null;
		public static Compound ConversionRuleFortyTwo=null;
		public static Compound ConversionRuleFortyThree=null;
		public static Compound ConversionRuleFortyFour=null;
		public static Compound ConversionRuleFortyFive=null;
		public static Compound ConversionRuleFortySix=null;
		public static Compound ConversionRuleFortySeven=null;
		public static Compound ConversionRuleFortyEight=null;
		public static Compound ConversionRuleFortyNine=null;
		public static Compound ConversionRuleFifty=null;
		public static Compound ConversionRuleFiftyOne=null;
		public static Compound ConversionRuleFiftyTwo=null;
		public static Compound ConversionRuleFiftyThree=null;
		public static Compound ConversionRuleFiftyFour=null;
		public static Compound ConversionRuleFiftyFive=null;
		public static Compound ConversionRuleFiftySix=null;
		public static Compound ConversionRuleFiftySeven=null;
		public static Compound ConversionRuleFiftyEight=null;
		public static Compound ConversionRuleFiftyNine=null;
		public static Compound ConversionRuleSixty=null;
		public static Compound ConversionRuleSixtyOne=null;
		public static Compound ConversionRuleSixtyTwo=null;
		public static Compound ConversionRuleSixtyThree=null;
		public static Compound ConversionRuleSixtyFour=null;
		public static Compound ConversionRuleSixtyFive=null;
		public static Compound ConversionRuleSixtySix=null;
		public static Compound ConversionRuleSixtySeven=null;
		public static Compound ConversionRuleSixtyEight=null;
		public static Compound ConversionRuleSixtyNine=null;
		public static Compound ConversionRuleSeventy=null;
		public static Compound ConversionRuleSeventyOne=null;
		public static Compound ConversionRuleSeventyTwo=null;
		public static Compound ConversionRuleSeventyThree=null;
		public static Compound ConversionRuleSeventyFour=null;
		public static Compound ConversionRuleSeventyFive=null;
		public static Compound ConversionRuleSeventySix=null;
		public static Compound ConversionRuleSeventySeven=null;
		public static Compound ConversionRuleSeventyEight=null;
		public static Compound ConversionRuleSeventyNine=null;
		public static Compound ConversionRuleEighty=null;
		public static Compound ConversionRuleEightyOne=null;
		public static Compound ConversionRuleEightyTwo=null;
		public static Compound ConversionRuleEightyThree=null;
		public static Compound ConversionRuleEightyFour=null;
		public static Compound ConversionRuleEightyFive=null;
		public static Compound ConversionRuleEightySix=null;
		public static Compound ConversionRuleEightySeven=null;
		public static Compound ConversionRuleEightyEight=null;
		public static Compound ConversionRuleEightyNine=null;
		public static Compound ConversionRuleNinety=null;
		public static Compound ConversionRuleNinetyOne=null;
		public static Compound ConversionRuleNinetyTwo=null;
		public static Compound ConversionRuleNinetyThree=null;
		public static Compound ConversionRuleNinetyFour=null;
		public static Compound ConversionRuleNinetyFive=null;
		public static Compound ConversionRuleNinetySix=null;
		public static Compound ConversionRuleNinetySeven=null;
		public static Compound ConversionRuleNinetyEight=null;
		public static Compound ConversionRuleNinetyNine=null;
		/// <summary>
		/// This is the highest numbered slot; there is no array or index behind these fields, so
		/// another slot means declaring another named field.
		/// </summary>
		public static Compound ConversionRuleOneHundred=null;
		
	}
}
