/*
 * Public static fields hold shared s-expression constants for the conversion maps: 41 Compound
 * slots that start null and 35 StringAtom values created once during static initialization. Every
 * field is public, static and writable, so all code reads the same instances and any code can
 * replace one. The constructor adds no per-instance state.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
 
 
namespace Zenletia.VBUpgrade.Maps.SymbolTables{[Serializable]
	public class MapSymbols{
		/// <summary>
		/// Instances carry no data, so creating one leaves every static field as it was.
		/// </summary>
		public MapSymbols(){}
/// <summary>
/// Slots Alpha through Zulu start null and nothing in this class assigns them. A reader must treat
/// null as not yet built, as the closures do with the ConversionRule fields of
/// ControlPropertyMaps3.
/// </summary>
public static Compound CachedCompoundAlpha = null;
public static Compound CachedCompoundBravo = null;
public static Compound CachedCompoundCharlie = null;
public static Compound CachedCompoundDelta = null;
public static Compound CachedCompoundEcho = null;
public static Compound CachedCompoundFoxtrot = null;
public static Compound CachedCompoundGolf = null;
public static Compound CachedCompoundHotel = null;
public static Compound CachedCompoundIndia = null;
public static Compound CachedCompoundJuliet = null;
public static Compound CachedCompoundKilo = null;
public static Compound CachedCompoundLima = null;
public static Compound CachedCompoundMike = null;
public static Compound CachedCompoundNovember = null;
public static Compound CachedCompoundOscar = null;
public static Compound CachedCompoundPapa = null;
public static Compound CachedCompoundQuebec = null;
public static Compound CachedCompoundRomeo = null;
public static Compound CachedCompoundSierra = null;
public static Compound CachedCompoundTango = null;
public static Compound CachedCompoundUniform = null;
public static Compound CachedCompoundVictor = null;
public static Compound CachedCompoundWhiskey = null;
public static Compound CachedCompoundXray = null;
public static Compound CachedCompoundYankee = null;
public static Compound CachedCompoundZulu = null;
/// <summary>
/// The second run, AlphaSecond through OscarSecond, adds 15 more slots with the same null start,
/// giving 41 in all.
/// </summary>
public static Compound CachedCompoundAlphaSecond = null;
public static Compound CachedCompoundBravoSecond = null;
public static Compound CachedCompoundCharlieSecond = null;
public static Compound CachedCompoundDeltaSecond = null;
public static Compound CachedCompoundEchoSecond = null;
public static Compound CachedCompoundFoxtrotSecond = null;
public static Compound CachedCompoundGolfSecond = null;
public static Compound CachedCompoundHotelSecond = null;
public static Compound CachedCompoundIndiaSecond = null;
public static Compound CachedCompoundJulietSecond = null;
public static Compound CachedCompoundKiloSecond = null;
public static Compound CachedCompoundLimaSecond = null;
public static Compound CachedCompoundMikeSecond = null;
public static Compound CachedCompoundNovemberSecond = null;
public static Compound CachedCompoundOscarSecond = null;
/// <summary>
/// Each atom is built once during static initialization and then shared, so every reader gets the
/// same object until some code assigns a new one to the field.
/// </summary>
public static StringAtom FmtCurrencyAtom = new StringAtom("FmtCurrency");
public static StringAtom EnumBsAtom = new StringAtom("enumBS");
public static StringAtom TabIndexAtom = new StringAtom("TabIndex");
public static StringAtom FmtDecDigitsAtom = new StringAtom("FmtDecDigits");
public static StringAtom HandleToInt64Atom = new StringAtom("Handle.ToInt64");
public static StringAtom VisibleAtom = new StringAtom("Visible");
public static StringAtom FocusSelectAtom = new StringAtom("FocusSelect");
public static StringAtom MinValueAtom = new StringAtom("MinValue");
public static StringAtom MaxValueAtom = new StringAtom("MaxValue");
public static StringAtom FmtControlAtom = new StringAtom("FmtControl");
public static StringAtom FmtThousandsAtom = new StringAtom("FmtThousands");
public static StringAtom TabStopAtom = new StringAtom("TabStop");
public static StringAtom EnabledAtom = new StringAtom("Enabled");
public static StringAtom SelectionStartAtom = new StringAtom("SelectionStart");
public static StringAtom SelectionLengthAtom = new StringAtom("SelectionLength");
public static StringAtom ValueAtom = new StringAtom("Value");
/// <summary>
/// The double-underscore texts __DataType and __VisibleButtons match the name suffixes of two
/// closure classes in CSTextLib_sidbEdit, while most other atoms carry plain property or method
/// names such as Text or Handle.ToInt64.
/// </summary>
public static StringAtom DataTypeAtom = new StringAtom("__DataType");
public static StringAtom FocusAtom = new StringAtom("Focus");
public static StringAtom FmtHoursAtom = new StringAtom("FmtHours");
public static StringAtom EnumJuAtom = new StringAtom("enumJU");
public static StringAtom TextAlignAtom = new StringAtom("TextAlign");
public static StringAtom ModifiedAtom = new StringAtom("Modified");
public static StringAtom ReadOnlyAtom = new StringAtom("ReadOnly");
public static StringAtom DataPropertyAtom = new StringAtom("DataProperty");
public static StringAtom EnumBeAtom = new StringAtom("enumBE");
public static StringAtom BorderStyleAtom = new StringAtom("BorderStyle");
public static StringAtom TextAtom = new StringAtom("Text");
public static StringAtom VisibleButtonsAtom = new StringAtom("__VisibleButtons");
public static StringAtom FormatTypeAtom = new StringAtom("__FormatType");
/// <summary>
/// The upper-case texts TYPEMAPS, INHERITANCE and ACTIVEXTOINTRINSIC read like the TypeMapsKey,
/// InheritanceKey and ActiveXToIntrinsicKey names used by the closures, but nothing in this class
/// links these atoms to those keys.
/// </summary>
public static StringAtom TypeMapsAtom = new StringAtom("TYPEMAPS");
public static StringAtom VbControlExtenderIntrinsicAtom = new StringAtom("_VbControlExtender_Intrinsic");
public static StringAtom InheritanceAtom = new StringAtom("INHERITANCE");
public static StringAtom MaskedTextBoxTypeAtom = new StringAtom("System.Windows.Forms.MaskedTextBox");
public static StringAtom ActiveXToIntrinsicAtom = new StringAtom("ACTIVEXTOINTRINSIC");
public static StringAtom EmptyStringAtom = new StringAtom("");
}
}
