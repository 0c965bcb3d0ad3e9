using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this package read from xxxx. Symbols are resolved once through
	/// SymbolTable.getSymbol when the class is first used; compound slots start null and are filled by
	/// their first caller.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		/// <summary>
		/// Each field name matches its symbol text, but lookups go by the text: renaming a field
		/// keeps behaviour, changing a string does not. None of these initializers depends on
		/// another, so declaration order is free. The fields are not readonly, and a reassignment
		/// is seen by every rule that reads the field afterwards.
		/// </summary>
		public static SymbolAtom m102 = SymbolTable.getSymbol("m102");
		public static SymbolAtom m124 = SymbolTable.getSymbol("m124");
		public static SymbolAtom m130 = SymbolTable.getSymbol("m130");
		public static SymbolAtom m136 = SymbolTable.getSymbol("m136");
		public static SymbolAtom m140 = SymbolTable.getSymbol("m140");
		public static SymbolAtom m142 = SymbolTable.getSymbol("m142");
		public static SymbolAtom m150 = SymbolTable.getSymbol("m150");
		public static SymbolAtom m152 = SymbolTable.getSymbol("m152");
		public static SymbolAtom m156 = SymbolTable.getSymbol("m156");
		public static SymbolAtom m172 = SymbolTable.getSymbol("m172");
		public static SymbolAtom m84 = SymbolTable.getSymbol("m84");
		public static SymbolAtom m92 = SymbolTable.getSymbol("m92");
		public static SymbolAtom m96 = SymbolTable.getSymbol("m96");
		public static SymbolAtom z1133 = SymbolTable.getSymbol("z1133");
		public static SymbolAtom z1137 = SymbolTable.getSymbol("z1137");
		public static SymbolAtom z1141 = SymbolTable.getSymbol("z1141");
		public static SymbolAtom z1147 = SymbolTable.getSymbol("z1147");
		public static SymbolAtom z1149 = SymbolTable.getSymbol("z1149");
		public static SymbolAtom z1151 = SymbolTable.getSymbol("z1151");
		public static SymbolAtom z1153 = SymbolTable.getSymbol("z1153");
		public static SymbolAtom z1175 = SymbolTable.getSymbol("z1175");
		public static SymbolAtom z1195 = SymbolTable.getSymbol("z1195");
		public static SymbolAtom z189 = SymbolTable.getSymbol("z189");
		public static SymbolAtom z191 = SymbolTable.getSymbol("z191");
		public static SymbolAtom z195 = SymbolTable.getSymbol("z195");
		public static SymbolAtom z199 = SymbolTable.getSymbol("z199");
	}
}
