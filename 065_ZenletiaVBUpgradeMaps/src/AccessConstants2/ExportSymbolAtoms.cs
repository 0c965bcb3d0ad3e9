using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.AccessConstants2
{
	/// <summary>
	/// Symbols the export-flag rules read under this name; they stand in AccessExportMappings.SymbolNames
	/// and are joined to it. HelpersSymbol2 is the second use of the helpers symbol in the same rule.
	/// </summary>
	[Serializable]
	public class ExportSymbolAtoms
	{
		public static SymbolAtom ScClassRefStrSymbol = AccessExportMappings.SymbolNames.ScClassRefStrSymbol;
		public static SymbolAtom ScConstructorSymbol = AccessExportMappings.SymbolNames.ScConstructorSymbol;
		public static SymbolAtom HelpersSymbol = AccessExportMappings.SymbolNames.HelpersSymbol;
		public static SymbolAtom HelpersSymbol2 = AccessExportMappings.SymbolNames.HelpersSymbol;
		public static SymbolAtom EpairSymbol = AccessExportMappings.SymbolNames.EpairSymbol;
	}
}
