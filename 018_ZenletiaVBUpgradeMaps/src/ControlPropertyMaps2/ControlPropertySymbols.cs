using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.ControlPropertyMaps2
{
	/// <summary> 
	/// ControlPropertySymbols atoms & compounds
	/// </summary>
	[Serializable]
	public class ControlPropertySymbols
	{
		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom EmptyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom ActiveXToIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ACTIVEXTOINTRINSIC");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleOneHundred = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom MaskedTextBoxTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.MaskedTextBox");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleNinetyNine = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom InheritanceKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("INHERITANCE");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleNinetyEight = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_VbControlExtender_Intrinsic");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleNinetySeven = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom TypeMapsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TYPEMAPS");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleNinetySix = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom FormatTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("__FormatType");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleNinetyFive = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom VisibleButtonsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("__VisibleButtons");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleNinetyFour = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom BorderStyleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BorderStyle");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleNinetyThree = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom TextKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Text");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleNinetyTwo = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom EnumBEKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("enumBE");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleNinetyOne = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom ReadOnlyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReadOnly");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleNinety = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom DataPropertyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DataProperty");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleEightyNine = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom ModifiedKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Modified");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleEightyEight = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom DataTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("__DataType");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleEightySeven = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom TextAlignKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TextAlign");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleEightySix = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom EnumJUKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("enumJU");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleEightyFive = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom ValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Value");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleEightyFour = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom SelectionLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionLength");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleEightyThree = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom SelectionStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelectionStart");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleEightyTwo = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom EnabledKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Enabled");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleEightyOne = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom TabStopKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabStop");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleEighty = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom FmtThousandsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FmtThousands");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSeventyNine = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom FmtControlKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FmtControl");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSeventyEight = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom MaxValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxValue");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSeventySeven = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom MinValueKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinValue");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSeventySix = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom FocusSelectKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FocusSelect");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSeventyFive = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom FmtHoursKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FmtHours");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSeventyFour = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom FocusKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Focus");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSeventyThree = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom VisibleKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Visible");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSeventyTwo = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom HandleToInt64Key = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handle.ToInt64");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSeventyOne = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom FmtDecDigitsKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FmtDecDigits");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSeventy = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom TabIndexKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TabIndex");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSixtyNine = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom EnumBSKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("enumBS");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSixtyEight = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom FmtCurrencyKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FmtCurrency");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSixtySeven = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSixtySix = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSixtyFive = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSixtyFour = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSixtyThree = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSixtyTwo = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSixtyOne = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleSixty = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom DateTimePickerTypeKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.Windows.Forms.DateTimePicker");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFiftyNine = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFiftyEight = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFiftySeven = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFiftySix = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom SelStartKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelStart");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFiftyFive = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom SelLengthKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SelLength");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFiftyFour = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFiftyThree = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFiftyTwo = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFiftyOne = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFifty = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFortyNine = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFortyEight = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFortySeven = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFortySix = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom DateTimeHelperKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DateTimeHelper");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFortyFive = null;

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFortyFour = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom ToStringKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ToString");

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom MaxDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MaxDate");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFortyThree = null;

		/// <summary>
		/// atom
		/// </summary>
		public static StringAtom MinDateKey = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MinDate");

		/// <summary>
		/// compound
		/// </summary>
		public static Compound ConversionRuleFortyTwo = null;
	}
}
