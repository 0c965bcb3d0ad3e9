/*
 * Holds symbol atoms for a fixed set of names, one public static field per name, each filled by
 * calling SymbolTable.getSymbol with the exact name string. C# runs the static field initializers
 * once, in the order the fields are declared, so later reads return the stored atom without
 * calling getSymbol again. The field name is only a C# handle; the symbol is identified by the
 * string passed to getSymbol. Leading characters such as &, % and :, and surrounding asterisks,
 * are part of that string. None of the fields is readonly, so assigning one changes it for every
 * later reader.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
namespace Zenletia.VBUpgrade.ExtensibilityRules.ActiveBarConversion {

/// <summary>
/// Every member is static and is read as SymbolConstants.Name; no instance is needed.
/// </summary>
[System.Serializable()]
public class SymbolConstants
{
	/// <summary>
	/// Names starting with &amp; (here &amp;vb-prop, and below &amp;id, &amp;type-dot and
	/// &amp;vb-object) are strings separate from their bare or %-prefixed forms. For example,
	/// IdSymbol for "&amp;id" and PercentIdSymbol for "%id" are two getSymbol calls with different
	/// arguments.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-prop");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropRestSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prop-rest");
	/// <summary>
	/// activebar-library-name and library-name are two separate strings, each with its own field.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarLibraryNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-library-name");
	/// <summary>
	/// band-props-2 is declared, and so looked up, before band-props-1. Declaration order only sets
	/// the order of the getSymbol calls, and nothing else in this class depends on it.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BandProps2Symbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("band-props-2");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BandProps1Symbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("band-props-1");
	/// <summary>
	/// The question mark belongs to the name: "null?" is the string looked up. The same holds for
	/// picture-is-activex?, baritems-is-activex?, is-activex? and generate-separator?.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicateSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
	/// <summary>
	/// Names wrapped in asterisks, such as *current-module-name* and *current-class-definition*,
	/// keep the asterisks in the lookup string; dropping them would pass a different string to
	/// getSymbol.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BandNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("band-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentClassDefinitionSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-class-definition*");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put");
	/// <summary>
	/// type, updated-type, new-type, old-type and object-type are five distinct names; TypeSymbol
	/// holds only the plain "type".
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpdatedTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("updated-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BandTypeValueSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("band-type-value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetIntLiteralValueSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-int-literal-value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbObjectSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&vb-object");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PictureIsActiveXSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("picture-is-activex?");
	/// <summary>
	/// A field name does not always spell out its string. PictureSpecSymbol holds "picture-s1" and
	/// BandObjectsSpecSymbol holds "band-objects-s1", so when matching a symbol used elsewhere,
	/// search by the string rather than the field name.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PictureSpecSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("picture-s1");
	/// <summary>
	/// Each baritems- name (is-activex?, name, data-bindings, rest, objects) gets its own field.
	/// data-bindings also appears unprefixed, as DataBindingsSymbol, which is a different string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BarItemsIsActiveXSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("baritems-is-activex?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BarItemsNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("baritems-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BarItemsDataBindingsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("baritems-data-bindings");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BarItemsRestSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("baritems-rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BandObjectsRestSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("band-objects-rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BarItemsObjectsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("baritems-objects");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BandObjectsSpecSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("band-objects-s1");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-bindings");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActiveXSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActiveBarGenericBandTypeCompleteNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("activebar-generic-band-type-complete-name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectNameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-name");
	/// <summary>
	/// The %-prefixed names (%call, %curly, %dimension-value, %array, %id, %this, %dot, %param,
	/// %new, %true, %nop, %user-type) share that prefix in their strings. Their fields drop the
	/// percent sign, except PercentIdSymbol; IdSymbol is the field for "&amp;id".
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%curly");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionValueSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dimension-value");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArraySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LinkPersistInfoArraySymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("linkpersistinfo-array");
	/// <summary>
	/// segment-minus, segment and map-segment are three separate strings, each looked up on its
	/// own.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentMinusSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-minus");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentIdSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeparatorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("separator");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nop");
	/// <summary>
	/// Names starting with a colon, ":wfc-object" and ":constructor", keep the colon in the lookup
	/// string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcObjectSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object");
	/// <summary>
	/// s1 and s2 are looked up as the bare strings "s1" and "s2". They are separate from the longer
	/// names that end in -s1, such as picture-s1.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
	/// <summary>
	/// linkpersistinfo-array-values extends the spelling of linkpersistinfo-array, held in
	/// LinkPersistInfoArraySymbol above, but it is a separate string with its own lookup.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LinkPersistInfoArrayValuesSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("linkpersistinfo-array-values");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateSeparatorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-separator?");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateAddonsSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("createaddons");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
	/// <summary>
	/// CallXOperatorSymbol holds "callxoperator", all lowercase and without hyphens, unlike most
	/// multi-word names here.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
	/// <summary>
	/// original-structure, functor, rest, map-segment, new-rest, x, eval, result and
	/// eval-depth-first are plain lowercase names with no prefix character; XSymbol is the field
	/// for "x".
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
	/// <summary>
	/// DeffIdentationSymbol holds "*deff-identation*" with the spelling shown, asterisks included.
	/// Code that needs this symbol should read the field rather than retype the string.
	/// </summary>
	public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
}

}
