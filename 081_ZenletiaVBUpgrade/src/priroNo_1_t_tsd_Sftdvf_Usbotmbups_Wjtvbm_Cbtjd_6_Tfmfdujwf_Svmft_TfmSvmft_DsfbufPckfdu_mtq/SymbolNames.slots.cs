// Slots the rules read from SymbolNames that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_DsfbufPckfdu_mtq
{
	partial class SymbolNames
	{
		/// <summary>
		/// Every slot here is a SymbolAtom fetched by its own field name, once, during class
		/// initialization. Reading the field later does not call getSymbol again; it returns
		/// whatever the field holds at that moment. The literal must keep matching the field name,
		/// as the header rule requires, or the rules reading the slot get a symbol with another
		/// name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165894 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165894");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165902 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165902");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165904 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165904");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165906 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165906");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165908 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165908");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165910 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165910");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165912 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165912");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165914 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165914");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165948 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165948");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165972 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165972");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165974 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165974");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165980 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165980");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165984 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165984");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165990 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165990");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165992 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165992");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m165996 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m165996");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166002 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166002");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166004 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166004");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166008 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166008");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166010 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166010");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166014 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166014");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166016 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166016");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166018 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166018");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166020 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166020");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166040 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166040");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166052 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166052");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166080 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166080");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166096 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166096");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166100 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166100");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m166104 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m166104");
		/// <summary>
		/// The z1 entries begin here and keep ascending numeric order like the m block above. The
		/// ordering makes a repeated name easy to spot before the compiler rejects it as a
		/// duplicate member. A name declared by any other part of SymbolNames cannot also appear
		/// here, and if another part later declares one of these names, this slot has to be
		/// removed.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165897 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165897");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165901 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165901");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165903 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165903");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165905 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165905");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165907 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165907");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165909 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165909");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165911 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165911");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165913 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165913");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165915 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165915");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165943 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165943");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165957 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165957");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165973 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165973");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165977 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165977");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165989 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165989");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165991 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165991");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165997 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165997");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1165999 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1165999");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166003 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166003");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166005 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166005");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166007 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166007");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166009 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166009");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166011 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166011");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166013 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166013");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166015 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166015");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166017 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166017");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166019 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166019");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166033 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166033");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166039 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166039");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166045 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166045");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166067 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166067");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166081 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166081");
		/// <summary>
		/// An exception from getSymbol in any of these initializers surfaces as
		/// TypeInitializationException on first use of SymbolNames and stays for the rest of the
		/// run. The fields are not readonly, so a later assignment replaces a slot for every
		/// reader.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1166091 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z1166091");
	}
}
