// Slots the rules read from MigrationSymbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
	partial class MigrationSymbols
	{
		/// <summary>
		/// Each field holds the symbol getSymbol returns for the lower-case text shown. The value
		/// depends only on that text, never on the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Control = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-ampersand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractVbType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-vb-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FontToOcxString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("font-to-ocx-string");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
		/// <summary>
		/// The text has no hyphens, unlike most of its neighbours. Adding hyphens would pass a
		/// different name to getSymbol.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAncestorAllSources = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDesignPropertyValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-design-property-value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-ampersand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryName = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name");
		/// <summary>
		/// Also written as one word without a hyphen. The text must stay exactly as shown.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogMessage = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logmessage");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MeAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("me-ampersand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MenuProps = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("menu-props");
		/// <summary>
		/// The leading colon is part of the text passed to getSymbol.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PToTabcontrolType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p-to-tabcontrol-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParentType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parent-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Punto = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("punto");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyObjectAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ruby-object-ampersand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegRest = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("seg-rest");
		/// <summary>
		/// The trailing 2 is part of the name. Dropping it asks for another symbol.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StoreOcxStateProps2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("store-ocx-state-props2");
		/// <summary>
		/// The leading ampersand is part of the text. Without it this would be a different symbol.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		/// <summary>
		/// This field shares its name with the runtime class SymbolTable. Inside MigrationSymbols
		/// the simple name SymbolTable therefore means this field. That is why every initializer
		/// reaches getSymbol through the global:: qualified class name, and why that qualification
		/// must stay.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// As with store-ocx-state-props2, the trailing digit belongs to the name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheType2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-type2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeAmpersand = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-ampersand");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-dot-keyword");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbLogLevelError = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-log-level-error");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPropKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-prop-keyword");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcControlPropertiesStack = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wfc-control-properties-stack");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
	}
}
