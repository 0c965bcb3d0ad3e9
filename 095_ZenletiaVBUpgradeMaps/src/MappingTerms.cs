using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from MappingTerms. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class MappingTerms
	{
		public static Compound MappingRule003 = null;
		public static StringAtom HAlignCenterText = Zenletia.VBUpgrade.Maps.UpgradeMappings.HAlignCenterText;
		public static Compound MappingRule002 = null;
		public static StringAtom HAlignLeftText = Zenletia.VBUpgrade.Maps.UpgradeMappings.HAlignLeftText;
		public static Compound MappingRule001 = null;
		public static StringAtom HAlignRightText = Zenletia.VBUpgrade.Maps.UpgradeMappings.HAlignRightText;
		public static Compound MappingRule006 = null;
		public static StringAtom ActiveXToIntrinsicText = Zenletia.VBUpgrade.Maps.UpgradeMappings.ActiveXToIntrinsicText;
		public static StringAtom HAlignTypeName = Zenletia.VBUpgrade.Maps.UpgradeMappings.HAlignTypeName;
		public static StringAtom InheritanceText = Zenletia.VBUpgrade.Maps.UpgradeMappings.InheritanceText;
		public static Compound MappingRule005 = null;
		public static StringAtom VbControlExtenderIntrinsicText = Zenletia.VBUpgrade.Maps.UpgradeMappings.VbControlExtenderIntrinsicText;
		public static StringAtom TypeMapsText = Zenletia.VBUpgrade.Maps.UpgradeMappings.TypeMapsText;
		public static Compound MappingRule004 = null;
	}
}
