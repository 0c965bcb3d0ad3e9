using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps.DictionaryTables
{
	/// <summary>
	/// Symbols the Dictionary maps look up and no table held: each is fetched by its name, written
	/// the way the symbol tables write theirs (lower case, words joined by '-').
	/// </summary>
	[Serializable]
	public class Symbols
	{
		public static SymbolAtom VbLateApply = SymbolTable.getSymbol("vb-late-apply");
		public static SymbolAtom VbLateGet = SymbolTable.getSymbol("vb-late-get");
		public static SymbolAtom List = SymbolTable.getSymbol("list");
		public static SymbolAtom Cons = SymbolTable.getSymbol("cons");
		public static SymbolAtom Obj = SymbolTable.getSymbol("obj");
		public static SymbolAtom NewArgument = SymbolTable.getSymbol("new-argument");
		public static SymbolAtom PropertyArgs = SymbolTable.getSymbol("property-args");
		public static SymbolAtom SetAtt = SymbolTable.getSymbol("set-att");
		public static SymbolAtom Value = SymbolTable.getSymbol("value");
	}

	/// <summary>
	/// Literals the Dictionary maps read and no table held: member names hold the member they name,
	/// the tags hold their name, and each Compound starts null and is built on first use.
	/// </summary>
	[Serializable]
	public class Literals
	{
		public static StringAtom AddName = new StringAtom("Add");
		public static StringAtom CountName = new StringAtom("Count");
		public static StringAtom ExistsName = new StringAtom("Exists");
		public static StringAtom NameString = new StringAtom("Name");
		public static StringAtom ClassTag = new StringAtom("ClassTag");
		public static StringAtom TypeTag = new StringAtom("TypeTag");
		public static StringAtom TypeValue = new StringAtom("TypeValue");
		public static StringAtom PropertyArgs = new StringAtom("PropertyArgs");
		public static Compound ClassTagArgs = null;
		public static Compound CountNameList = null;
		public static Compound PropertyArgsList = null;
		public static Compound TypeTagValue = null;
	}
}
