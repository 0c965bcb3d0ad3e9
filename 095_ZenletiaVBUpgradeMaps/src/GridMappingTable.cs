using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from GridMappingTable. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class GridMappingTable
	{
		public static StringAtom EditButtonStyleId = new StringAtom("EditButtonStyleId");
		public static Compound EditButtonIdArgs = null;
		public static StringAtom CheckBoxStyleId = new StringAtom("CheckBoxStyleId");
		public static Compound CheckBoxIdArgs = null;
		public static StringAtom ComboBoxStyleId = new StringAtom("ComboBoxStyleId");
		public static Compound ComboBoxIdArgs = null;
		public static Compound StylePairArgs = null;
		public static StringAtom PairKey = new StringAtom("PairKey");
		public static StringAtom TargetName = new StringAtom("TargetName");
		public static StringAtom TypeLabel = new StringAtom("TypeLabel");
		public static Compound TypeArgs = null;
		public static StringAtom TypeName = new StringAtom("TypeName");
		public static StringAtom ConstructorLabel = new StringAtom("ConstructorLabel");
		public static Compound ConstructorArgs = null;
		public static StringAtom EditStyleId = new StringAtom("EditStyleId");
		public static Compound EditIdArgs = null;
		public static Compound m3366 = null;
		public static StringAtom m3174 = Zenletia.VBUpgrade.Maps.DataWidgetsGrid.GridMappingTable.m3174;
	}
}
