// Slots the rules read from SymbolCatalog that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade
{
	partial class SymbolCatalog
	{
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpUnresolvedType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&unresolved-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExistTypeOtherFiles = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exist-type-other-files");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStr2 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-str2");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsItemType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-item-type?");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotSupported = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("not-supported?");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentBoolean = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDate = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%date");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentObject = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%object");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentString = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%string");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentUserType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResItemAsId = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-item-as-id");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetIsType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbBooleanType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-boolean-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDateType = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-date-type");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m83356 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m83356");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m83360 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m83360");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m83362 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m83362");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m83364 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m83364");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m83368 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m83368");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z183353 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z183353");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z183355 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z183355");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z183367 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z183367");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z183369 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z183369");
	}
}
