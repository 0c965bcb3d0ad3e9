/*
 * Holds two sets of shared, public static atoms and no behaviour. Symbols looks up each of its
 * symbols by name through SymbolTable.getSymbol when the class is first initialized.
 * ConversionMaps keeps numbered Compound slots plus StringAtom constants built from fixed text. No
 * method here reads or combines them, so a caller reaches each atom through its field name. Static
 * field initializers run in declaration order during type initialization, so each lookup and each
 * StringAtom construction happens once per application domain. The Compound slots start as null
 * and nothing in this file assigns them, so reading one before other code sets it yields null.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;


namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_DTUfyuMjc_tjunFeju_drarovel
{
  /// <summary>
  /// Each field holds the SymbolAtom that SymbolTable.getSymbol returns for the exact quoted text,
  /// so that text is the lookup key. Changing one character, such as a leading &amp; or : or the
  /// surrounding asterisks, requests a different name. Serializable covers instance state only, and
  /// this class has no instance fields, so serializing an instance carries none of these atoms.
  /// </summary>
  [Serializable]
  public class Symbols
  {
    /// <summary>
    /// Names with a leading &amp; (&amp;string, &amp;boolean, &amp;double and later &amp;=,
    /// &amp;dot, &amp;type) are looked up with the ampersand included. Only the quoted text reaches
    /// getSymbol; the field name is just the C# identifier.
    /// </summary>
    public static SymbolAtom StringTypeSymbol = SymbolTable.getSymbol("&string");
    public static SymbolAtom BooleanTypeSymbol = SymbolTable.getSymbol("&boolean");
    public static SymbolAtom LogWasNotUpgradedFuncSymbol = SymbolTable.getSymbol("log-was-not-upgraded-func");
    public static SymbolAtom DoubleTypeSymbol = SymbolTable.getSymbol("&double");
    public static SymbolAtom StandardFieldOptionsSymbol = SymbolTable.getSymbol("standard-field-options");
    /// <summary>
    /// Single-letter names such as e, x, y and z are looked up exactly as written, like every other
    /// entry here.
    /// </summary>
    public static SymbolAtom ESymbol = SymbolTable.getSymbol("e");
    /// <summary>
    /// Names starting with a colon (:id, :dot, :=, :constructor) keep the colon in the lookup text.
    /// As a result, :dot here and &amp;dot further down are two separate lookups even though both
    /// contain dot.
    /// </summary>
    public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
    public static SymbolAtom ResArrowSymbol = SymbolTable.getSymbol("->res");
    public static SymbolAtom DotKeywordSymbol = SymbolTable.getSymbol(":dot");
    /// <summary>
    /// := and &amp;= share the trailing equals sign but differ in prefix, so AssignKeywordSymbol
    /// and AssignTypeSymbol come from two different lookups.
    /// </summary>
    public static SymbolAtom AssignKeywordSymbol = SymbolTable.getSymbol(":=");
    public static SymbolAtom AssignTypeSymbol = SymbolTable.getSymbol("&=");
    /// <summary>
    /// The trailing question mark in string? is part of the looked-up name, as the arrow is in
    /// -&gt;res above.
    /// </summary>
    public static SymbolAtom IsStringSymbol = SymbolTable.getSymbol("string?");
    public static SymbolAtom ZSymbol = SymbolTable.getSymbol("z");
    public static SymbolAtom DotTypeSymbol = SymbolTable.getSymbol("&dot");
    public static SymbolAtom YSymbol = SymbolTable.getSymbol("y");
    public static SymbolAtom ExpressionSymbol = SymbolTable.getSymbol("expression");
    public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");
    public static SymbolAtom TypeTypeSymbol = SymbolTable.getSymbol("&type");
    public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
    public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
    public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    public static SymbolAtom CallxOperatorSymbol = SymbolTable.getSymbol("callxoperator");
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
    /// The lookup text is *deff-identation* with both asterisks and this exact spelling. Any change
    /// to the string requests another name from the table.
    /// </summary>
    public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
  }
}

namespace Zenletia.VBUpgrade.Maps
{
  /// <summary>
  /// Like Symbols, this class has only static fields, so the Serializable attribute gives an
  /// instance nothing to write. Each value lives once on the type and is shared by every caller.
  /// </summary>
  [Serializable]
  public class ConversionMaps
  {
    /// <summary>
    /// Seventy-four Compound slots, numbered 31 through 104, are all initialized to null and none
    /// is filled in this file. Because they are public, static and not readonly, any code can set
    /// or replace them, and every later reader then sees the new value.
    /// </summary>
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
    public static Compound ConversionRule104 = null;
    /// <summary>
    /// Each StringAtom is constructed with new during type initialization, so each field holds its
    /// own instance built from the given text, passed as written including dots and casing.
    /// </summary>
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
    /// Keys like this one hold a fully qualified type name as plain text. Nothing here resolves it
    /// to an actual type; it stays a string.
    /// </summary>
    public static StringAtom C1TextBoxTypeKey = new StringAtom("C1.Win.C1Input.C1TextBox");
    public static StringAtom TooltipKey = new StringAtom("Tooltip");
    public static StringAtom TabStopKey = new StringAtom("TabStop");
    public static StringAtom GetTypeKey = new StringAtom("GetType");
    public static StringAtom DataTypeKey = new StringAtom("DataType");
    public static StringAtom C1NumericEditTypeKey = new StringAtom("C1.Win.C1Input.C1NumericEdit");
    public static StringAtom FocusKey = new StringAtom("Focus");
    /// <summary>
    /// These two keys each hold a full enum-member path, with namespace, enum and member joined by
    /// dots, as one string rather than as separate parts.
    /// </summary>
    public static StringAtom CaretAtStartKey = new StringAtom("C1.Win.C1Input.InitialSelectionEnum.CaretAtStart");
    public static StringAtom SelectAllKey = new StringAtom("C1.Win.C1Input.InitialSelectionEnum.SelectAll");
    public static StringAtom InitialSelectionKey = new StringAtom("InitialSelection");
    public static StringAtom MinValueKey = new StringAtom("MinValue");
    public static StringAtom MaxValueKey = new StringAtom("MaxValue");
    public static StringAtom FmtControlKey = new StringAtom("FmtControl");
    public static StringAtom FmtThousandsKey = new StringAtom("FmtThousands");
    /// <summary>
    /// The enumBS, enumJU and enumBE keys keep their mixed casing exactly as written, since the
    /// text is stored verbatim.
    /// </summary>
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
    /// Handle.ToInt64 keeps its dot inside a single key, stored as one string.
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
    /// TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC are upper case, unlike the property-style keys
    /// around them, and the text keeps that casing exactly.
    /// </summary>
    public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
    public static StringAtom VbControlExtenderIntrinsicKey = new StringAtom("_VbControlExtender_Intrinsic");
    public static StringAtom InheritanceKey = new StringAtom("INHERITANCE");
    public static StringAtom C1DateEditTypeKey = new StringAtom("C1.Win.C1Input.C1DateEdit");
    public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
    public static StringAtom EmptyKey = new StringAtom("");
  }
}
