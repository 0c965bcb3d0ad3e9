// Slots the rules read from Constants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.PreprocessingInfo
{
	partial class Constants
	{
		/// <summary>
		/// The Compound caches start null. Any method call on one before it is assigned throws
		/// NullReferenceException, so it must be filled before a rule reads it.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ByrefGraphArgs = null;
		/// <summary>
		/// The text differs from the field name here: ByrefGraphName holds "ByrefGraph". Its
		/// neighbour, ConstantsGraphArgs, is a Compound cache with no text at all.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ByrefGraphName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ByrefGraph");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConstantsGraphArgs = null;
		/// <summary>
		/// From here on each atom's text is exactly its field name, for example CurrentPhaseValue
		/// holds "CurrentPhaseValue". Renaming a field without its string breaks that match.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CurrentPhaseValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CurrentPhaseValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeffIdentationValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeffIdentationValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FieldOptionsForActivexModulesValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FieldOptionsForActivexModulesValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappingOleColor1Value = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MappingOleColor1Value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappingOleColor2Value = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MappingOleColor2Value");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MappingOleColorValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MappingOleColorValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MigrationPhaseValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MigrationPhaseValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreProcessingPhaseValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreProcessingPhaseValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialSharedFileMappingValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpecialSharedFileMappingValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardFieldOptionsDynamicNameValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardFieldOptionsDynamicNameValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardFieldOptionsForEnumValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardFieldOptionsForEnumValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardFieldOptionsValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardFieldOptionsValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardFunArgsForcedOptionsDynamicNameValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardFunArgsForcedOptionsDynamicNameValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardFunArgsForcedOptionsValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardFunArgsForcedOptionsValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardFunOptionsDynamicNameValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardFunOptionsDynamicNameValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardFunOptionsForInterfaceValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardFunOptionsForInterfaceValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardFunOptionsValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardFunOptionsValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardSubArgsForcedOptionsDynamicNameValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardSubArgsForcedOptionsDynamicNameValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardSubArgsForcedOptionsValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardSubArgsForcedOptionsValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardSubOptionsDynamicNameValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardSubOptionsDynamicNameValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom StandardSubOptionsForInterfaceValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("StandardSubOptionsForInterfaceValue");
	}
}
