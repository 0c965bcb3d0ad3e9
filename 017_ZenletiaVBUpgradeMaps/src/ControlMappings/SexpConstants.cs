/*
 * Holds shared static s-expression constants for the control mapping code. There are eighty-two
 * Compound slots that start out null. There are also StringAtom values naming Windows Forms enum
 * members and types, C1.Win.C1Input control types and enum values, control property and method
 * names, and upper-case mapping words. Each StringAtom is created once when the type is
 * initialized, so all readers share one instance. No field is readonly, so an assignment anywhere
 * changes the value seen by all code that reads it afterwards.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.Maps.ControlMappings
{
	/// <summary>
	/// Serializable has no effect on these fields: all of them are static, and serializing an
	/// instance does not write static state.
	/// </summary>
	[System.Serializable]
	public class SexpConstants
	{ 
		/// <summary>
		/// The public parameterless constructor creates an instance with no state of its own; all
		/// values are reached through the type.
		/// </summary>
		public SexpConstants() {}
		/// <summary>
		/// Each CachedArgList slot is typed to hold a Compound argument list and stays null until
		/// some code assigns it; a reader must test for null before using it.
		/// </summary>
		public static Compound CachedArgList01 = null;
		public static Compound CachedArgList02 = null;
		public static Compound CachedArgList03 = null;
		public static Compound CachedArgList04 = null;
		public static Compound CachedArgList05 = null;
		public static Compound CachedArgList06 = null;
		public static Compound CachedArgList07 = null;
		public static Compound CachedArgList08 = null;
		public static Compound CachedArgList09 = null;
		public static Compound CachedArgList10 = null;
		public static Compound CachedArgList11 = null;
		public static Compound CachedArgList12 = null;
		public static Compound CachedArgList13 = null;
		public static Compound CachedArgList14 = null;
		public static Compound CachedArgList15 = null;
		public static Compound CachedArgList16 = null;
		public static Compound CachedArgList17 = null;
		public static Compound CachedArgList18 = null;
		public static Compound CachedArgList19 = null;
		public static Compound CachedArgList20 = null;
		public static Compound CachedArgList21 = null;
		public static Compound CachedArgList22 = null;
		public static Compound CachedArgList23 = null;
		public static Compound CachedArgList24 = null;
		public static Compound CachedArgList25 = null;
		public static Compound CachedArgList26 = null;
		public static Compound CachedArgList27 = null;
		public static Compound CachedArgList28 = null;
		public static Compound CachedArgList29 = null;
		public static Compound CachedArgList30 = null;
		public static Compound CachedArgList31 = null;
		public static Compound CachedArgList32 = null;
		public static Compound CachedArgList33 = null;
		public static Compound CachedArgList34 = null;
		public static Compound CachedArgList35 = null;
		public static Compound CachedArgList36 = null;
		public static Compound CachedArgList37 = null;
		public static Compound CachedArgList38 = null;
		public static Compound CachedArgList39 = null;
		public static Compound CachedArgList40 = null;
		/// <summary>
		/// The slots are independent of one another: filling one does not fill any other, and a
		/// later assignment replaces the earlier list for every reader.
		/// </summary>
		public static Compound CachedArgList41 = null;
		public static Compound CachedArgList42 = null;
		public static Compound CachedArgList43 = null;
		public static Compound CachedArgList44 = null;
		public static Compound CachedArgList45 = null;
		public static Compound CachedArgList46 = null;
		public static Compound CachedArgList47 = null;
		public static Compound CachedArgList48 = null;
		public static Compound CachedArgList49 = null;
		public static Compound CachedArgList50 = null;
		public static Compound CachedArgList51 = null;
		public static Compound CachedArgList52 = null;
		public static Compound CachedArgList53 = null;
		public static Compound CachedArgList54 = null;
		public static Compound CachedArgList55 = null;
		public static Compound CachedArgList56 = null;
		public static Compound CachedArgList57 = null;
		public static Compound CachedArgList58 = null;
		public static Compound CachedArgList59 = null;
		public static Compound CachedArgList60 = null;
		public static Compound CachedArgList61 = null;
		public static Compound CachedArgList62 = null;
		public static Compound CachedArgList63 = null;
		public static Compound CachedArgList64 = null;
		public static Compound CachedArgList65 = null;
		public static Compound CachedArgList66 = null;
		public static Compound CachedArgList67 = null;
		public static Compound CachedArgList68 = null;
		public static Compound CachedArgList69 = null;
		public static Compound CachedArgList70 = null;
		public static Compound CachedArgList71 = null;
		public static Compound CachedArgList72 = null;
		public static Compound CachedArgList73 = null;
		public static Compound CachedArgList74 = null;
		public static Compound CachedArgList75 = null;
		public static Compound CachedArgList76 = null;
		public static Compound CachedArgList77 = null;
		public static Compound CachedArgList78 = null;
		public static Compound CachedArgList79 = null;
		public static Compound CachedArgList80 = null;
		public static Compound CachedArgList81 = null;
		/// <summary>
		/// This is the last of the eighty-two slots, CachedArgList01 through CachedArgList82.
		/// </summary>
		public static Compound CachedArgList82 = null;
		/// <summary>
		/// The three HorizontalAlignment atoms hold fully qualified member names as text, so they
		/// can be emitted into generated source as written; they cover Left, Center and Right.
		/// </summary>
		public static StringAtom RightAlignmentValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom CenterAlignmentValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom LeftAlignmentValue = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		/// <summary>
		/// The bare enum type name, kept apart from its member names so it can be written where a
		/// type is expected.
		/// </summary>
		public static StringAtom HorizontalAlignmentType = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		/// <summary>
		/// The BorderStyle atoms cover None, Fixed3D and FixedSingle, the three members of
		/// System.Windows.Forms.BorderStyle, each fully qualified.
		/// </summary>
		public static StringAtom NoBorderStyleValue = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom Fixed3DBorderStyleValue = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom FixedSingleBorderStyleValue = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleType = new StringAtom("System.Windows.Forms.BorderStyle");
		/// <summary>
		/// From here on, most atoms hold plain member names with no namespace, meant to be joined
		/// to an object expression.
		/// </summary>
		public static StringAtom FormatHoursName = new StringAtom("FmtHours");
		/// <summary>
		/// A dotted path that names a member inside another member, not a single member name.
		/// </summary>
		public static StringAtom BeepOnErrorName = new StringAtom("ErrorInfo.BeepOnError");
		public static StringAtom ValidateMaskName = new StringAtom("ValidateMask");
		public static StringAtom CharacterTableName = new StringAtom("CharacterTable");
		public static StringAtom CharactersName = new StringAtom("Characters");
		public static StringAtom InsertName = new StringAtom("Insert");
		public static StringAtom MaxLengthName = new StringAtom("MaxLength");
		public static StringAtom FillCharName = new StringAtom("FillChar");
		public static StringAtom HideSelectionName = new StringAtom("HideSelection");
		public static StringAtom EditMaskName = new StringAtom("EditMask");
		/// <summary>
		/// Fully qualified control type names from C1.Win.C1Input; the text box, numeric edit and
		/// date edit types each have their own atom.
		/// </summary>
		public static StringAtom C1TextBoxTypeName = new StringAtom("C1.Win.C1Input.C1TextBox");
		public static StringAtom TooltipName = new StringAtom("Tooltip");
		public static StringAtom TabStopName = new StringAtom("TabStop");
		/// <summary>
		/// Names a method, not a property, as do Focus and Handle.ToInt64.
		/// </summary>
		public static StringAtom GetTypeName = new StringAtom("GetType");
		public static StringAtom DataTypeName = new StringAtom("DataType");
		public static StringAtom C1NumericEditTypeName = new StringAtom("C1.Win.C1Input.C1NumericEdit");
		public static StringAtom FocusName = new StringAtom("Focus");
		/// <summary>
		/// Two fully qualified members of InitialSelectionEnum; InitialSelectionName is the
		/// property name they go with.
		/// </summary>
		public static StringAtom CaretAtStartValue = new StringAtom("C1.Win.C1Input.InitialSelectionEnum.CaretAtStart");
		public static StringAtom SelectAllValue = new StringAtom("C1.Win.C1Input.InitialSelectionEnum.SelectAll");
		public static StringAtom InitialSelectionName = new StringAtom("InitialSelection");
		public static StringAtom MinValueName = new StringAtom("MinValue");
		public static StringAtom MaxValueName = new StringAtom("MaxValue");
		public static StringAtom FormatControlName = new StringAtom("FmtControl");
		public static StringAtom FormatThousandsName = new StringAtom("FmtThousands");
		/// <summary>
		/// enumBS, enumJU and enumBE are kept exactly as written; their text is used as is.
		/// </summary>
		public static StringAtom BorderStyleEnumName = new StringAtom("enumBS");
		public static StringAtom JustifyEnumName = new StringAtom("enumJU");
		/// <summary>
		/// TextAlign is the property name that the HorizontalAlignment atoms above fit.
		/// </summary>
		public static StringAtom TextAlignName = new StringAtom("TextAlign");
		public static StringAtom ModifiedName = new StringAtom("Modified");
		public static StringAtom DataPropertyName = new StringAtom("DataProperty");
		public static StringAtom BorderEnumName = new StringAtom("enumBE");
		/// <summary>
		/// BorderStyle appears twice on purpose: BorderStyleType is the fully qualified enum type,
		/// while this atom is the bare property name.
		/// </summary>
		public static StringAtom BorderStylePropertyName = new StringAtom("BorderStyle");
		public static StringAtom TabIndexName = new StringAtom("TabIndex");
		public static StringAtom ReadOnlyName = new StringAtom("ReadOnly");
		public static StringAtom VisibleName = new StringAtom("Visible");
		/// <summary>
		/// Handle is an IntPtr in Windows Forms, and ToInt64 turns it into a 64-bit integer.
		/// </summary>
		public static StringAtom HandleToInt64Name = new StringAtom("Handle.ToInt64");
		/// <summary>
		/// SelectionStart and SelectionLength together describe the selected range of text.
		/// </summary>
		public static StringAtom SelectionStartName = new StringAtom("SelectionStart");
		public static StringAtom SelectionLengthName = new StringAtom("SelectionLength");
		public static StringAtom EnabledName = new StringAtom("Enabled");
		/// <summary>
		/// Value and Text are separate atoms because they are separate member names.
		/// </summary>
		public static StringAtom ValueName = new StringAtom("Value");
		public static StringAtom TextName = new StringAtom("Text");
		public static StringAtom VisibleButtonsName = new StringAtom("VisibleButtons");
		public static StringAtom FormatTypeName = new StringAtom("FormatType");
		/// <summary>
		/// The upper-case atoms TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC differ in case from
		/// the member-name atoms, so they never match one by text.
		/// </summary>
		public static StringAtom TypeMapsName = new StringAtom("TYPEMAPS");
		/// <summary>
		/// The leading underscore and the casing are part of the text and must be kept as they
		/// stand.
		/// </summary>
		public static StringAtom VbControlExtenderIntrinsicName = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceName = new StringAtom("INHERITANCE");
		/// <summary>
		/// The date edit type is listed with the other C1Input types, but this atom sits after the
		/// upper-case words.
		/// </summary>
		public static StringAtom C1DateEditTypeName = new StringAtom("C1.Win.C1Input.C1DateEdit");
		public static StringAtom ActiveXToIntrinsicName = new StringAtom("ACTIVEXTOINTRINSIC");
		/// <summary>
		/// A shared StringAtom with no characters, created once like the rest, so callers needing
		/// blank text can reuse it instead of allocating one.
		/// </summary>
		public static StringAtom BlankTextAtom = new StringAtom("");
	}
}
