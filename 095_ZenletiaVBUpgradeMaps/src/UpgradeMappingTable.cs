using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Slots the rules of this namespace read from UpgradeMappingTable. Symbols are fetched once from the symbol table,
	/// string atoms hold their text, and Compound slots start null until their first caller builds them.
	/// </summary>
	[Serializable()]
	public class UpgradeMappingTable
	{
		/// <summary>
		/// Each ...TargetList compound slot starts null next to the atom it is read with. Readers
		/// must build and store the compound before use.
		/// </summary>
		public static Compound OptionValueTargetList = null;
		/// <summary>
		/// The atom text repeats the field name only by convention. Renaming the field leaves the
		/// text unchanged, and code that matches on text still sees the old one.
		/// </summary>
		public static StringAtom OptionValueTargetAtom = new StringAtom("OptionValueTargetAtom");
		public static Compound EnabledTargetList = null;
		public static StringAtom EnabledTargetAtom = new StringAtom("EnabledTargetAtom");
		public static Compound BevelColorFaceTargetList = null;
		public static StringAtom BevelColorFaceTargetAtom = new StringAtom("BevelColorFaceTargetAtom");
		public static Compound TabIndexTargetList = null;
		public static StringAtom TabIndexTargetAtom = new StringAtom("TabIndexTargetAtom");
		public static Compound IndexSelectedTargetList = null;
		public static StringAtom IndexSelectedTargetAtom = new StringAtom("IndexSelectedTargetAtom");
		/// <summary>
		/// DefaultAtom is declared before its list slot DefaultAtomList, the reverse of the order
		/// used above. Nothing here depends on the pairing order.
		/// </summary>
		public static StringAtom DefaultAtom = new StringAtom("DefaultAtom");
		public static Compound DefaultAtomList = null;
		public static StringAtom SeparatorAtom = new StringAtom("SeparatorAtom");
		public static Compound ConstructorArgList = null;
		public static StringAtom ConstructorArgAtom = new StringAtom("ConstructorArgAtom");
		public static Compound ExtentXSegmentArgs = null;
		public static StringAtom ExtentXSegmentText = new StringAtom("ExtentXSegmentText");
		public static StringAtom ExtentYSegmentText = new StringAtom("ExtentYSegmentText");
		public static Compound ExtentYSegmentArgs = null;
		public static Compound StockPropsSegmentArgs = null;
		public static StringAtom StockPropsSegmentText = new StringAtom("StockPropsSegmentText");
		public static Compound VersionSegmentArgs = null;
		public static StringAtom VersionSegmentText = new StringAtom("VersionSegmentText");
		public static Compound AmpTypeArgs = null;
		public static StringAtom AmpTypeValue = new StringAtom("AmpTypeValue");
		public static StringAtom ConstructorKey = new StringAtom("ConstructorKey");
		public static Compound ConstructorKeywordArgs = null;
		public static StringAtom OptSetTypeName = new StringAtom("OptSetTypeName");
		public static Compound OptSetNamePairArgs = null;
		/// <summary>
		/// NameKey is copied from ConstantValues in another namespace. Reading it here triggers
		/// that class's initializer, and in a circular read it is null.
		/// </summary>
		public static StringAtom NameKey = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_TTEbubXjehfut_C_Dpmvno_drarovel.ConstantValues.NameKey;
		public static StringAtom AmpTypeKey = new StringAtom("AmpTypeKey");
		public static Compound TextRightCall = null;
		/// <summary>
		/// The four text-position names are copied from UpgradeMappings when this class
		/// initializes. Reassigning them there afterwards does not reach these slots.
		/// </summary>
		public static StringAtom TextRightName = Zenletia.VBUpgrade.Maps.UpgradeMappings.TextRightName;
		public static Compound ColOffsetCall = null;
		public static StringAtom ColOffsetName = Zenletia.VBUpgrade.Maps.UpgradeMappings.ColOffsetName;
		public static Compound TextBottomCall = null;
		public static StringAtom TextBottomName = Zenletia.VBUpgrade.Maps.UpgradeMappings.TextBottomName;
		public static Compound TextLeftCall = null;
		public static StringAtom TextLeftName = Zenletia.VBUpgrade.Maps.UpgradeMappings.TextLeftName;
		public static StringAtom IndexOffset = new StringAtom("IndexOffset");
		public static StringAtom NameSuffix = new StringAtom("NameSuffix");
		public static Compound ReceiverArgs = null;
		public static StringAtom ReceiverName = new StringAtom("ReceiverName");
		public static StringAtom PropertyIdAtom = new StringAtom("PropertyIdAtom");
		public static StringAtom MemberIdAtom = new StringAtom("MemberIdAtom");
		/// <summary>
		/// Copied from GridMappingTable at initialization, like NameKey above.
		/// </summary>
		public static StringAtom m1858 = Zenletia.VBUpgrade.Maps.DataWidgetsGrid.GridMappingTable.m1858;
		public static StringAtom z13857 = new StringAtom("z13857");
		public static StringAtom m3814 = new StringAtom("m3814");
		/// <summary>
		/// Copied from UpgradeMappings at initialization. Like every copied slot, it holds whatever
		/// the source held at that moment, including null.
		/// </summary>
		public static IntegerAtom m502 = Zenletia.VBUpgrade.Maps.UpgradeMappings.m502;
		public static Compound m3988 = null;
		public static StringAtom z13987 = new StringAtom("z13987");
		public static IntegerAtom m462 = Zenletia.VBUpgrade.Maps.CompoundCache.m462;
		public static Compound z14015 = null;
		public static StringAtom m4014 = new StringAtom("m4014");
	}
}
