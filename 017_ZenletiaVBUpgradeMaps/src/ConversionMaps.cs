/*
 * Holds shared conversion data as public static fields. There is a block of Compound slots
 * numbered 1 to 104 that start out null, followed by StringAtom constants built once from fixed
 * text. Because every member is static, all code that touches the class shares the same objects,
 * and making an instance adds nothing. The atoms are created by field initializers in the order
 * written, before the first use of any static field. No method here reads, fills or combines the
 * fields, so the class is only a common store of values.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// The attribute lets instances be serialized, but an instance has no fields of its own. Static
	/// members such as the rule slots and key atoms are not part of the serialized data, so a round
	/// trip neither saves nor restores them.
	/// </summary>
	[Serializable()]
	public class ConversionMaps
	{
		
		/// <summary>
		/// The constructor is empty, so creating an instance leaves the shared static values
		/// untouched; they exist whether or not any instance is made.
		/// </summary>
		public ConversionMaps()
		{}
		
		/// <summary>
		/// Each rule slot is a writable static field set to null, and nothing in this class assigns
		/// it afterwards. Code that reads a slot must allow for null until a Compound has been
		/// stored in it. Storing a Compound is a plain field assignment, and every reader in the
		/// process sees the new object from then on.
		/// </summary>
		public static Compound ConversionRule1 = null;
		public static Compound ConversionRule2 = null;
		public static Compound ConversionRule3 = null;
		public static Compound ConversionRule4 = null;
		public static Compound ConversionRule5 = null;
		public static Compound ConversionRule6 = null;
		public static Compound ConversionRule7 = null;
		public static Compound ConversionRule8 = null;
		public static Compound ConversionRule9 = null;
		public static Compound ConversionRule10 = null;
		public static Compound ConversionRule11 = null;
		public static Compound ConversionRule12 = null;
		public static Compound ConversionRule13 = null;
		public static Compound ConversionRule14 = null;
		public static Compound ConversionRule15 = null;
		public static Compound ConversionRule16 = null;
		public static Compound ConversionRule17 = null;
		public static Compound ConversionRule18 = null;
		public static Compound ConversionRule19 = null;
		public static Compound ConversionRule20 = null;
		public static Compound ConversionRule21 = null;
		public static Compound ConversionRule22 = null;
		public static Compound ConversionRule23 = null;
		public static Compound ConversionRule24 = null;
		public static Compound ConversionRule25 = null;
		public static Compound ConversionRule26 = null;
		public static Compound ConversionRule27 = null;
		public static Compound ConversionRule28 = null;
		public static Compound ConversionRule29 = null;
		public static Compound ConversionRule30 = null;
		public static Compound ConversionRule31 = null;
		public static Compound ConversionRule32 = null;
		public static Compound ConversionRule33 = null;
		public static Compound ConversionRule34 = null;
		public static Compound ConversionRule35 = null;
		public static Compound ConversionRule36 = null;
		public static Compound ConversionRule37 = null;
		public static Compound ConversionRule38 = null;
		public static Compound ConversionRule39 = null;
		public static Compound ConversionRule40 = null;
		public static Compound ConversionRule41 = null;
		public static Compound ConversionRule42 = null;
		public static Compound ConversionRule43 = null;
		public static Compound ConversionRule44 = null;
		public static Compound ConversionRule45 = null;
		public static Compound ConversionRule46 = null;
		public static Compound ConversionRule47 = null;
		public static Compound ConversionRule48 = null;
		public static Compound ConversionRule49 = null;
		public static Compound ConversionRule50 = null;
		public static Compound ConversionRule51 = null;
		public static Compound ConversionRule52 = null;
		public static Compound ConversionRule53 = null;
		public static Compound ConversionRule54 = null;
		public static Compound ConversionRule55 = null;
		public static Compound ConversionRule56 = null;
		public static Compound ConversionRule57 = null;
		public static Compound ConversionRule58 = null;
		public static Compound ConversionRule59 = null;
		public static Compound ConversionRule60 = null;
		public static Compound ConversionRule61 = null;
		public static Compound ConversionRule62 = null;
		public static Compound ConversionRule63 = null;
		public static Compound ConversionRule64 = null;
		public static Compound ConversionRule65 = null;
		public static Compound ConversionRule66 = null;
		public static Compound ConversionRule67 = null;
		public static Compound ConversionRule68 = null;
		public static Compound ConversionRule69 = null;
		public static Compound ConversionRule70 = null;
		public static Compound ConversionRule71 = null;
		public static Compound ConversionRule72 = null;
		public static Compound ConversionRule73 = null;
		public static Compound ConversionRule74 = null;
		public static Compound ConversionRule75 = null;
		public static Compound ConversionRule76 = null;
		public static Compound ConversionRule77 = null;
		public static Compound ConversionRule78 = null;
		public static Compound ConversionRule79 = null;
		public static Compound ConversionRule80 = null;
		public static Compound ConversionRule81 = null;
		public static Compound ConversionRule82 = null;
		public static Compound ConversionRule83 = null;
		public static Compound ConversionRule84 = null;
		public static Compound ConversionRule85 = null;
		public static Compound ConversionRule86 = null;
		public static Compound ConversionRule87 = null;
		public static Compound ConversionRule88 = null;
		public static Compound ConversionRule89 = null;
		public static Compound ConversionRule90 = null;
		public static Compound ConversionRule91 = null;
		public static Compound ConversionRule92 = null;
		public static Compound ConversionRule93 = null;
		public static Compound ConversionRule94 = null;
		public static Compound ConversionRule95 = null;
		public static Compound ConversionRule96 = null;
		public static Compound ConversionRule97 = null;
		public static Compound ConversionRule98 = null;
		public static Compound ConversionRule99 = null;
		public static Compound ConversionRule100 = null;
		public static Compound ConversionRule101 = null;
		public static Compound ConversionRule102 = null;
		public static Compound ConversionRule103 = null;
		/// <summary>
		/// ConversionRule104 is the last slot. The slots are separate named members rather than
		/// entries in a collection, so they cannot be indexed or looped over, and a new rule needs
		/// a new field. The number in each name is not referred to by any other field.
		/// </summary>
		public static Compound ConversionRule104 = null;
		/// <summary>
		/// Each key atom is allocated once, when the type's static fields are first initialized.
		/// The fields are not readonly, so assigning one swaps the atom seen by every later reader
		/// instead of changing a local copy.
		/// </summary>
		public static StringAtom FmtCurrencyKey = new StringAtom("FmtCurrency");
		public static StringAtom FmtDecDigitsKey = new StringAtom("FmtDecDigits");
		public static StringAtom MappedKey = new StringAtom("mapped");
		/// <summary>
		/// These four atoms carry the fully qualified Windows Forms names of HorizontalAlignment
		/// and its Right, Center and Left members as text. The names are stored as strings, not as
		/// enum values, so nothing here checks that they resolve to a real type or member.
		/// </summary>
		public static StringAtom HorizontalAlignmentRightKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Right");
		public static StringAtom HorizontalAlignmentCenterKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Center");
		public static StringAtom HorizontalAlignmentLeftKey = new StringAtom("System.Windows.Forms.HorizontalAlignment.Left");
		public static StringAtom HorizontalAlignmentTypeKey = new StringAtom("System.Windows.Forms.HorizontalAlignment");
		/// <summary>
		/// Same pattern for Windows Forms BorderStyle: the None, Fixed3D and FixedSingle member
		/// names, then the type name itself, all kept as plain text.
		/// </summary>
		public static StringAtom BorderStyleNoneKey = new StringAtom("System.Windows.Forms.BorderStyle.None");
		public static StringAtom BorderStyleFixed3DKey = new StringAtom("System.Windows.Forms.BorderStyle.Fixed3D");
		public static StringAtom BorderStyleFixedSingleKey = new StringAtom("System.Windows.Forms.BorderStyle.FixedSingle");
		public static StringAtom BorderStyleTypeKey = new StringAtom("System.Windows.Forms.BorderStyle");
		public static StringAtom FmtHoursKey = new StringAtom("FmtHours");
		public static StringAtom ErrorInfoBeepOnErrorKey = new StringAtom("ErrorInfo.BeepOnError");
		public static StringAtom ValidateMaskKey = new StringAtom("ValidateMask");
		public static StringAtom CharacterTableKey = new StringAtom("CharacterTable");
		public static StringAtom CharactersKey = new StringAtom("Characters");
		public static StringAtom InsertKey = new StringAtom("Insert");
		public static StringAtom MaxLengthKey = new StringAtom("MaxLength");
		public static StringAtom FillCharKey = new StringAtom("FillChar");
		public static StringAtom HideSelectionKey = new StringAtom("HideSelection");
		public static StringAtom EditMaskKey = new StringAtom("EditMask");
		/// <summary>
		/// Holds a dotted type name as text. Like the other type-name atoms further down, it is
		/// only a string inside a StringAtom, and the class neither loads nor checks that type.
		/// </summary>
		public static StringAtom C1TextBoxTypeKey = new StringAtom("C1.Win.C1Input.C1TextBox");
		public static StringAtom TooltipKey = new StringAtom("Tooltip");
		public static StringAtom TabStopKey = new StringAtom("TabStop");
		public static StringAtom GetTypeKey = new StringAtom("GetType");
		public static StringAtom DataTypeKey = new StringAtom("DataType");
		public static StringAtom C1NumericEditTypeKey = new StringAtom("C1.Win.C1Input.C1NumericEdit");
		public static StringAtom FocusKey = new StringAtom("Focus");
		/// <summary>
		/// Two dotted enum-member names are stored as text next to the InitialSelection atom. The
		/// class keeps no link between them, so any grouping comes only from their place in the
		/// source.
		/// </summary>
		public static StringAtom CaretAtStartKey = new StringAtom("C1.Win.C1Input.InitialSelectionEnum.CaretAtStart");
		public static StringAtom SelectAllKey = new StringAtom("C1.Win.C1Input.InitialSelectionEnum.SelectAll");
		public static StringAtom InitialSelectionKey = new StringAtom("InitialSelection");
		public static StringAtom MinValueKey = new StringAtom("MinValue");
		public static StringAtom MaxValueKey = new StringAtom("MaxValue");
		public static StringAtom FmtControlKey = new StringAtom("FmtControl");
		public static StringAtom FmtThousandsKey = new StringAtom("FmtThousands");
		public static StringAtom EnumBsKey = new StringAtom("enumBS");
		public static StringAtom EnumJuKey = new StringAtom("enumJU");
		public static StringAtom TextAlignKey = new StringAtom("TextAlign");
		public static StringAtom ModifiedKey = new StringAtom("Modified");
		public static StringAtom DataPropertyKey = new StringAtom("DataProperty");
		public static StringAtom EnumBeKey = new StringAtom("enumBE");
		public static StringAtom BorderStyleKey = new StringAtom("BorderStyle");
		public static StringAtom TabIndexKey = new StringAtom("TabIndex");
		public static StringAtom ReadOnlyKey = new StringAtom("ReadOnly");
		public static StringAtom VisibleKey = new StringAtom("Visible");
		/// <summary>
		/// HandleToInt64Key holds a dotted member path, Handle.ToInt64, as one atom rather than two
		/// separate names, so the dot is part of the stored string.
		/// </summary>
		public static StringAtom HandleToInt64Key = new StringAtom("Handle.ToInt64");
		public static StringAtom SelectionStartKey = new StringAtom("SelectionStart");
		public static StringAtom SelectionLengthKey = new StringAtom("SelectionLength");
		public static StringAtom EnabledKey = new StringAtom("Enabled");
		public static StringAtom ValueKey = new StringAtom("Value");
		public static StringAtom TextKey = new StringAtom("Text");
		public static StringAtom VisibleButtonsKey = new StringAtom("VisibleButtons");
		public static StringAtom FormatTypeKey = new StringAtom("FormatType");
		/// <summary>
		/// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are upper-case text, unlike the mixed-case
		/// property names around them. Each atom keeps its string exactly as written, with its
		/// casing unchanged.
		/// </summary>
		public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
		public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
		public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
		public static StringAtom C1DateEditTypeKey = new StringAtom("C1.Win.C1Input.C1DateEdit");
		public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
		public static StringAtom EmptyKey = new StringAtom("");
	}
}
