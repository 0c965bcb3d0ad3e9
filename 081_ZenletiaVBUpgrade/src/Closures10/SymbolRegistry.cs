/*
 * Looks up a fixed set of symbol names through SymbolTable.getSymbol and keeps each resulting
 * SymbolAtom in a public static field, so other code can use the symbols without repeating the
 * lookup. All shared state is static and is set by field initializers. Names are passed exactly as
 * written, including colon-prefixed and asterisk-wrapped forms, and the returned atoms are not
 * checked.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
namespace Zenletia.VBUpgrade.Closures10
{
	/// <summary>
	/// Serialization covers instance state only, and this class declares only static fields, so a
	/// serialized instance carries none of these symbols.
	/// </summary>
	[System.Serializable()]
	public class SymbolRegistry
	{
		/// <summary>
		/// The constructor does nothing, and the fields can be reached without creating an
		/// instance.
		/// </summary>
		public SymbolRegistry()
		{
		}

		/// <summary>
		/// With no static constructor, these initializers run in declaration order no later than
		/// the first access to any static field. The fields are not readonly, so an assignment
		/// anywhere replaces the atom for every user of the class.
		/// </summary>
		public static SymbolAtom TabControlExtensionFeature = SymbolTable.getSymbol("sw-feature+tabcontrol+extension");
		public static SymbolAtom AdoCommonFeature = SymbolTable.getSymbol("sw-feature+adocommon");
		public static SymbolAtom AdoDbFeature = SymbolTable.getSymbol("sw-feature+adodb");
		/// <summary>
		/// The leading colon is part of the string passed to getSymbol, so ":short" and "short" are
		/// separate lookups.
		/// </summary>
		public static SymbolAtom ShortKeyword = SymbolTable.getSymbol(":short");
		public static SymbolAtom CurrentMigrationToNetPlatformFlag = SymbolTable.getSymbol("current-migration-to-new-net-platform?");
		public static SymbolAtom ClassRefStrSymbol = SymbolTable.getSymbol("sc+class-ref-str");
		public static SymbolAtom StringAppendSymbol = SymbolTable.getSymbol("string-append");
		public static SymbolAtom IntegerKeyword = SymbolTable.getSymbol(":integer");
		public static SymbolAtom CollectionToNativeFeature = SymbolTable.getSymbol("sw-feature+collection-to-native");
		public static SymbolAtom PowerpacksMappingTypesSymbol = SymbolTable.getSymbol("powerpacks-mapping-types");
		public static SymbolAtom WebGuiTestFeature = SymbolTable.getSymbol("sw-feature+webguitest");
		public static SymbolAtom SwitchableFeatureManager = SymbolTable.getSymbol("*switchable-feature-manager*");
		public static SymbolAtom IsFeatureOnSymbol = SymbolTable.getSymbol("is-feature-on?");
		public static SymbolAtom DimensionsKeyword = SymbolTable.getSymbol(":dimensions");
		public static SymbolAtom ArrayKeyword = SymbolTable.getSymbol(":array");
		public static SymbolAtom HelpersSymbol = SymbolTable.getSymbol("*helpers*");
		public static SymbolAtom ScConstructorSymbol = SymbolTable.getSymbol("sc+constructor");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom ListStarSymbol = SymbolTable.getSymbol("list*");
		public static SymbolAtom TypeMapsTableSymbol = SymbolTable.getSymbol("*type-maps-table*");
		public static SymbolAtom IncludeValuesInTableSymbol = SymbolTable.getSymbol("include-values-in-table");
		public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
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
		public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
	}
}
