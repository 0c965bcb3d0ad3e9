// Slots the rules read from VariableNames that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_Bee_Njttjoh_Fwfou_mtq
{
	partial class VariableNames
	{
		/// <summary>
		/// Each field is looked up with getSymbol under the exact text of its own name. The lookup
		/// uses the string, not the field name, so a renamed field must keep its string, or the
		/// rules reading it get a different symbol. All calls in this file run in textual order,
		/// once, when VariableNames initializes. That happens no later than first access to any of
		/// its statics. If one call throws, the type fails to initialize, and every later access to
		/// any VariableNames member throws TypeInitializationException. The language does not fix
		/// the order of field initializers across the partial parts of a class. No initializer in
		/// another part of VariableNames should read these fields while the type is initializing,
		/// since they may still be null then.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168836 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168836");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168840 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168840");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168842 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168842");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168844 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168844");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168846 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168846");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168854 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168854");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168860 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168860");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168866 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168866");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168870 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168870");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168884 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168884");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168886 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168886");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168894 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168894");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168910 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168910");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168912 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168912");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168914 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168914");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168922 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168922");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168936 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168936");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168938 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168938");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168942 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168942");
		/// <summary>
		/// Gaps in the numbering carry no meaning to the code. Fields are found by name, not by
		/// position, so adding or removing one does not shift any other.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m168964 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m168964");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m169002 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m169002");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m169004 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m169004");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m169006 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m169006");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m169008 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m169008");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m169010 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m169010");
		/// <summary>
		/// The z-prefixed symbols are looked up under their own names, just as the m-prefixed ones
		/// are. None of these fields is readonly, so an assignment anywhere replaces the symbol for
		/// every rule that reads it afterwards. Lookups made earlier keep whatever value they
		/// already read.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168839 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168839");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168841 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168841");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168843 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168843");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168847 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168847");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168855 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168855");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168859 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168859");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168861 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168861");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168875 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168875");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168887 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168887");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168899 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168899");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168913 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168913");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168915 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168915");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168919 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168919");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168933 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168933");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168937 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168937");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168945 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168945");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168949 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168949");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168953 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168953");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168961 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168961");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168965 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168965");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168971 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168971");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168981 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168981");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168985 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168985");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1168995 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1168995");
		/// <summary>
		/// This block also keeps the rule that each lookup string equals its field name. A string
		/// that differs from its field name goes unnoticed, because nothing here checks the two
		/// against each other.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1169003 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1169003");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1169005 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1169005");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1169007 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1169007");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1169009 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1169009");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1169011 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1169011");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1169029 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1169029");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1169033 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1169033");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1169039 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1169039");
	}
}
