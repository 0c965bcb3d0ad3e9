/*
 * Holds shared constants for building and matching s-expressions. SexpressionSymbols keeps 16
 * symbol atoms fetched through SymbolTable.getSymbol. ControlPropertyMappings keeps 82 Compound
 * slots and 59 StringAtom values: Windows Forms type and enum member names, control property and
 * method names, and a few marker and table names. All of these are public static fields with no
 * readonly modifier. They form process-wide state that any caller can read or overwrite, and
 * neither class does anything with them itself.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
namespace Zenletia.VBUpgrade.Maps.ControlPropertyMaps
{

	/// <summary>
	/// The attribute affects instances only, and this class declares no instance fields. Its static
	/// atoms are not part of any serialized object graph and come back from the initializers below
	/// when the type is loaded.
	/// </summary>
	[Serializable]
	public class SexpressionSymbols
	{
		/// <summary>
		/// The constructor does nothing, so instances carry no state. The useful members are the
		/// static fields, which are read through the class name.
		/// </summary>
		public SexpressionSymbols()
		{
		}

		/// <summary>
		/// Static initializers run in the order they are written, before the type's first use. Each
		/// getSymbol call therefore happens once per application domain, not once per instance. The
		/// two names starting with a colon are fetched the same way as the plain ones, and nothing
		/// in this class treats them differently.
		/// </summary>
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
		public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
		/// <summary>
		/// The text passed to getSymbol is the exact lookup key. Changing its spelling or case here
		/// changes which symbol the field holds, while the field name stays the same.
		/// </summary>
		public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
		public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
		public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
		public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
		public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
		public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// The field name and its text are used exactly as written. Renaming either one separately
		/// would make code that relies on this text stop matching.
		/// </summary>
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}

	/// <summary>
	/// Has the same shape as SexpressionSymbols: an empty constructor, Serializable with no
	/// instance state, and only public static fields.
	/// </summary>
	[Serializable]
	public class ControlPropertyMappings
	{
		public ControlPropertyMappings()
		{
		}

		/// <summary>
		/// MappedCompound01 through MappedCompound82 are 82 slots that all start null, and nothing
		/// in this class assigns them. Code that reads one must expect null unless a Compound has
		/// already been stored in it. Any value stored there is shared by every user of the class.
		/// </summary>
		public static Compound MappedCompound01 = null;
		public static Compound MappedCompound02 = null;
		public static Compound MappedCompound03 = null;
		public static Compound MappedCompound04 = null;
		public static Compound MappedCompound05 = null;
		public static Compound MappedCompound06 = null;
		public static Compound MappedCompound07 = null;
		public static Compound MappedCompound08 = null;
		public static Compound MappedCompound09 = null;
		public static Compound MappedCompound10 = null;
		public static Compound MappedCompound11 = null;
		public static Compound MappedCompound12 = null;
		public static Compound MappedCompound13 = null;
		public static Compound MappedCompound14 = null;
		public static Compound MappedCompound15 = null;
		public static Compound MappedCompound16 = null;
		public static Compound MappedCompound17 = null;
		public static Compound MappedCompound18 = null;
		public static Compound MappedCompound19 = null;
		public static Compound MappedCompound20 = null;
		public static Compound MappedCompound21 = null;
		public static Compound MappedCompound22 = null;
		public static Compound MappedCompound23 = null;
		public static Compound MappedCompound24 = null;
		public static Compound MappedCompound25 = null;
		public static Compound MappedCompound26 = null;
		public static Compound MappedCompound27 = null;
		public static Compound MappedCompound28 = null;
		public static Compound MappedCompound29 = null;
		public static Compound MappedCompound30 = null;
		public static Compound MappedCompound31 = null;
		public static Compound MappedCompound32 = null;
		public static Compound MappedCompound33 = null;
		public static Compound MappedCompound34 = null;
		public static Compound MappedCompound35 = null;
		public static Compound MappedCompound36 = null;
		public static Compound MappedCompound37 = null;
		public static Compound MappedCompound38 = null;
		public static Compound MappedCompound39 = null;
		public static Compound MappedCompound40 = null;
		public static Compound MappedCompound41 = null;
		/// <summary>
		/// This is the last numbered slot. Adding another means declaring a new field, because the
		/// slots are separate fields and not an indexed collection.
		/// </summary>
		public static Compound MappedCompound42 = null;
		public static Compound MappedCompound43 = null;
		public static Compound MappedCompound44 = null;
		public static Compound MappedCompound45 = null;
		public static Compound MappedCompound46 = null;
		public static Compound MappedCompound47 = null;
		public static Compound MappedCompound48 = null;
		public static Compound MappedCompound49 = null;
		public static Compound MappedCompound50 = null;
		public static Compound MappedCompound51 = null;
		public static Compound MappedCompound52 = null;
		public static Compound MappedCompound53 = null;
		public static Compound MappedCompound54 = null;
		public static Compound MappedCompound55 = null;
		public static Compound MappedCompound56 = null;
		public static Compound MappedCompound57 = null;
		public static Compound MappedCompound58 = null;
		public static Compound MappedCompound59 = null;
		public static Compound MappedCompound60 = null;
		public static Compound MappedCompound61 = null;
		public static Compound MappedCompound62 = null;
		public static Compound MappedCompound63 = null;
		public static Compound MappedCompound64 = null;
		public static Compound MappedCompound65 = null;
		public static Compound MappedCompound66 = null;
		public static Compound MappedCompound67 = null;
		public static Compound MappedCompound68 = null;
		public static Compound MappedCompound69 = null;
		public static Compound MappedCompound70 = null;
		public static Compound MappedCompound71 = null;
		public static Compound MappedCompound72 = null;
		public static Compound MappedCompound73 = null;
		public static Compound MappedCompound74 = null;
		public static Compound MappedCompound75 = null;
		public static Compound MappedCompound76 = null;
		public static Compound MappedCompound77 = null;
		public static Compound MappedCompound78 = null;
		public static Compound MappedCompound79 = null;
		public static Compound MappedCompound80 = null;
		public static Compound MappedCompound81 = null;
		public static Compound MappedCompound82 = null;

		/// <summary>
		/// These atoms hold fully qualified System.Windows.Forms names as plain strings. The three
		/// alignment members and the enum type name are kept apart, so a member key and its type
		/// name can be used independently.
		/// </summary>
		public static StringAtom HorizontalAlignmentRightKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom HorizontalAlignmentCenterKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom HorizontalAlignmentLeftKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static StringAtom HorizontalAlignmentTypeName = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		/// <summary>
		/// These follow the same pattern for BorderStyle: the None, Fixed3D and FixedSingle member
		/// keys come first, and the bare type name follows.
		/// </summary>
		public static StringAtom BorderStyleNoneKey = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixed3DKey = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom BorderStyleFixedSingleKey = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleTypeName = new StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// From here on most atoms hold short member names such as ValidateMask or MaxLength. Each
		/// one is a new StringAtom instance, so two fields with equal text would still be separate
		/// objects.
		/// </summary>
		public static StringAtom ValidateMaskName = new StringAtom("ValidateMask");
		public static StringAtom CharacterTableName = new StringAtom("CharacterTable");
		public static StringAtom CharactersName = new StringAtom("Characters");
		public static StringAtom InsertName = new StringAtom("Insert");
		public static StringAtom MaxLengthName = new StringAtom("MaxLength");
		public static StringAtom FillCharName = new StringAtom("FillChar");
		public static StringAtom HideSelectionName = new StringAtom("HideSelection");
		public static StringAtom MaskName = new StringAtom("Mask");
		/// <summary>
		/// This is a fully qualified control type name. The same pattern is used for DateTimePicker
		/// and MaskedTextBox further down.
		/// </summary>
		public static StringAtom TextBoxTypeName = new StringAtom("System.Windows.Forms.TextBox");
		public static StringAtom MinDateName = new StringAtom("MinDate");
		public static StringAtom MaxDateName = new StringAtom("MaxDate");
		public static StringAtom ToStringName = new StringAtom("ToString");
		public static StringAtom DateTimeHelperName = new StringAtom("DateTimeHelper");
		/// <summary>
		/// SelStart and SelLength sit here, and SelectionStart and SelectionLength appear
		/// separately below. Both spellings are stored as distinct atoms.
		/// </summary>
		public static StringAtom SelStartName = new StringAtom("SelStart");
		public static StringAtom SelLengthName = new StringAtom("SelLength");
		public static StringAtom DateTimePickerTypeName = new StringAtom("System.Windows.Forms.DateTimePicker");
		public static StringAtom FmtCurrencyName = new StringAtom("FmtCurrency");
		public static StringAtom BorderStyleEnumName = new StringAtom("enumBS");
		public static StringAtom TabIndexName = new StringAtom("TabIndex");
		public static StringAtom FmtDecDigitsName = new StringAtom("FmtDecDigits");
		/// <summary>
		/// The text holds a dotted member path in a single atom, not two names, so code that splits
		/// on dots would see two parts.
		/// </summary>
		public static StringAtom HandleToInt64Name = new StringAtom("Handle.ToInt64");
		public static StringAtom VisibleName = new StringAtom("Visible");
		public static StringAtom FocusSelectName = new StringAtom("FocusSelect");
		public static StringAtom MinValueName = new StringAtom("MinValue");
		public static StringAtom MaxValueName = new StringAtom("MaxValue");
		public static StringAtom FmtControlName = new StringAtom("FmtControl");
		public static StringAtom FmtThousandsName = new StringAtom("FmtThousands");
		public static StringAtom TabStopName = new StringAtom("TabStop");
		public static StringAtom EnabledName = new StringAtom("Enabled");
		public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
		public static StringAtom SelectionLengthName = new StringAtom("SelectionLength");
		public static StringAtom ValueName = new StringAtom("Value");
		/// <summary>
		/// The names with a double-underscore prefix, __DataType, __VisibleButtons and
		/// __FormatType, are separate atoms from the plain property names, despite similar wording.
		/// </summary>
		public static StringAtom DataTypeMarkerName = new StringAtom("__DataType");
		public static StringAtom FocusName = new StringAtom("Focus");
		public static StringAtom FmtHoursName = new StringAtom("FmtHours");
		public static StringAtom JustifyEnumName = new StringAtom("enumJU");
		public static StringAtom TextAlignName = new StringAtom("TextAlign");
		public static StringAtom ModifiedName = new StringAtom("Modified");
		public static StringAtom ReadOnlyName = new StringAtom("ReadOnly");
		public static StringAtom DataPropertyName = new StringAtom("DataProperty");
		public static StringAtom BorderEnumName = new StringAtom("enumBE");
		public static StringAtom BorderStyleName = new StringAtom("BorderStyle");
		public static StringAtom TextName = new StringAtom("Text");
		public static StringAtom VisibleButtonsMarkerName = new StringAtom("__VisibleButtons");
		public static StringAtom FormatTypeMarkerName = new StringAtom("__FormatType");
		/// <summary>
		/// These table-like names are in upper case. Because the string is the value, case matters
		/// wherever the atom's text is compared.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The leading underscore and mixed case are part of the stored text. Keep them exactly as
		/// written.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		public static StringAtom MaskedTextBoxTypeName = new StringAtom("System.Windows.Forms.MaskedTextBox");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom UnusedAtom = new StringAtom("");
	}
}
