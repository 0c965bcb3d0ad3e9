using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from ParserSymbols. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class ParserSymbols
	{
		/// <summary>
		/// Static initializers run in textual order the first time ParserSymbols is touched, so
		/// every symbol lookup below happens then, once. The fields are not readonly, so assigning
		/// one replaces the symbol for every rule that reads it afterwards.
		/// </summary>
		public static SymbolAtom AddPreStatsEmbedded = SymbolTable.getSymbol("add-pre-stats-embedded");
		public static SymbolAtom StatementsControl = SymbolTable.getSymbol("*statements-control*");
		public static SymbolAtom AddPreStats = SymbolTable.getSymbol("add-pre-stats");
		public static SymbolAtom DefKeyword = SymbolTable.getSymbol(":def");
		public static SymbolAtom TmpVariableCommandName = SymbolTable.getSymbol("tmp-variable-command-name");
		public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
		public static SymbolAtom TheParams = SymbolTable.getSymbol("the-params");
		public static SymbolAtom IsEqualPredicate = SymbolTable.getSymbol("equal?");
		public static SymbolAtom TheRecordsAffected = SymbolTable.getSymbol("the-records-affected");
		public static SymbolAtom DefaultValueOption = SymbolTable.getSymbol("&default-value");
		public static SymbolAtom Flags = SymbolTable.getSymbol("flags");
		public static SymbolAtom Expression = SymbolTable.getSymbol("expression");
		public static SymbolAtom TheCommand = SymbolTable.getSymbol("the-command");
		public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
		public static SymbolAtom SeqKeyword = SymbolTable.getSymbol(":seq");
		public static SymbolAtom TheOptions = SymbolTable.getSymbol("the-options");
		public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
		public static SymbolAtom TmpVariableDatasetName = SymbolTable.getSymbol("tmp-variable-dataset-name");
		public static SymbolAtom NewKeyword = SymbolTable.getSymbol(":new");
		public static SymbolAtom ParamKeyword = SymbolTable.getSymbol(":param");
		public static SymbolAtom AssignKeyword = SymbolTable.getSymbol(":=");
		public static SymbolAtom TmpVariableAdapterName = SymbolTable.getSymbol("tmp-variable-adapter-name");
		public static SymbolAtom DotKeyword = SymbolTable.getSymbol(":dot");
		public static SymbolAtom GenerateNewName = SymbolTable.getSymbol("generate-new-name");
		/// <summary>
		/// The lookup text of the option symbols keeps the &amp; prefix, and the keyword symbols
		/// keep the : prefix. The field names drop these prefixes, so the exact text passed to
		/// getSymbol has to be kept when renaming a field.
		/// </summary>
		public static SymbolAtom CallOption = SymbolTable.getSymbol("&call");
		public static SymbolAtom ParamListOption = SymbolTable.getSymbol("&param-list");
		public static SymbolAtom DotOption = SymbolTable.getSymbol("&dot");
		public static SymbolAtom XMarker = SymbolTable.getSymbol("x");
		public static SymbolAtom YMarker = SymbolTable.getSymbol("y");
		public static SymbolAtom FuncallKeyword = SymbolTable.getSymbol(":funcall");
		public static SymbolAtom ResultArrow = SymbolTable.getSymbol("->res");
	}
}
