// Members the rules read from Literals that its other parts lack: joined from the same-named
// members of the sibling symbol tables (same name in a same-named class, or in another holder).
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot1_mtq
{
	partial class Literals
	{
		/// <summary>
		/// None of these initializers reads another field, so their order here does not matter. C#
		/// leaves the order across parts of a partial class unspecified, so an initializer here
		/// should not read a field declared in another part of Literals.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CancelMemberName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Cancel");
		/// <summary>
		/// The letters are not all one case: 'a', 'e' and 'h' are lower case and the rest upper
		/// case. The field names hide this, so keep each literal exactly as written.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharA = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('a');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharB = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('B');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharC = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('C');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharD = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('D');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharE = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('e');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharF = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('F');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharG = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('G');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharH = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('h');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom CharI = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('I');
		/// <summary>
		/// Symbol fields are fetched from SymbolTable by name, while every StringAtom and
		/// CharacterAtom field is built with new.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValue = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-value");
		/// <summary>
		/// This is the symbol ":dot", which is a different kind of atom from the "." strings below.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dot = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		/// <summary>
		/// DotString, MemberSeparator and Separator all hold "." but are three separate objects.
		/// Changing one of them leaves the other two as they are.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DotString = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventArgsTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("System.EventArgs");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventHandlerSuffix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EventHandler");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EventSuffix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Event");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HandlerSuffix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Handler");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KeywordId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MemberSeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SecondKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("second");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Separator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(".");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThirdKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("third");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeKeyword = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom UnderscoreChar = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.CharacterAtom('_');
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnderscoreString = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("_");
		/// <summary>
		/// The 0L literal makes this atom hold a 64-bit zero.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom Zero = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);
	}
}
