// Slots the rules read from Constants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot2_mtq
{
	partial class Constants
	{
		/// <summary>
		/// Each StringAtom gets its own instance, built once when the class is initialized. No
		/// initializer here reads another field, so declaration order carries no meaning.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AssertionArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AssertionArgument");
		/// <summary>
		/// Every Compound field in this file starts null and stays null until something assigns it.
		/// Code reading one before that sees null, not an empty compound.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AssertionArgumentPair = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CastKeywordArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ComExpressionMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ComExpressionMessage");
		/// <summary>
		/// The text drops the Name suffix, so CompareMethodEnumName holds CompareMethodEnum. The
		/// same applies to DayOfWeekEnumName, WeekOfYearEnumName, CompareMethodTypeName,
		/// DayOfWeekTypeName, WeekOfYearTypeName and DefaultTypeName. Code comparing text must use
		/// the string, not the field name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareMethodEnumName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareMethodEnum");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound CompareMethodTypeArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CompareMethodTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CompareMethodType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ConditionArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ConditionArgument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ConditionArgumentPair = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayOfWeekEnumName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayOfWeekEnum");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DayOfWeekTypeArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DayOfWeekTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DayOfWeekType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DefaultType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstCoordinateProperty = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstCoordinateProperty");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FourthCoordinateProperty = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FourthCoordinateProperty");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FourthPropertyReplacement = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FourthPropertyReplacement");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FourthPropertyReplacementArgs = null;
		/// <summary>
		/// The text is IdArg, without the Atom suffix. It differs from IdArgument two lines down,
		/// so the two atoms never hold the same text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdArgAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdArg");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdArgList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdArgument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdArguments = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LetPropertyKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("LetPropertyKind");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameSeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NameSeparator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ReplacedObjectType = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ReplacedObjectType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondCoordinateProperty = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondCoordinateProperty");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetPropertyKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetPropertyKind");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThirdCoordinateProperty = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThirdCoordinateProperty");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThirdPropertyReplacement = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThirdPropertyReplacement");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ThirdPropertyReplacementArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TwipsConversionArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TwipsConversionArgument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WeekOfYearEnumName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WeekOfYearEnum");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound WeekOfYearTypeArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WeekOfYearTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("WeekOfYearType");
		/// <summary>
		/// The text of each of these atoms repeats its field name exactly, m45790 holding m45790.
		/// Renaming a field without changing its string leaves the text as it was.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m45790 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m45790");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound m45860 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m45864 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m45864");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m45964 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m45964");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m46204 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m46204");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145243 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z145243");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z145331 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z145331");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z145791 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z146059 = null;
	}
}
