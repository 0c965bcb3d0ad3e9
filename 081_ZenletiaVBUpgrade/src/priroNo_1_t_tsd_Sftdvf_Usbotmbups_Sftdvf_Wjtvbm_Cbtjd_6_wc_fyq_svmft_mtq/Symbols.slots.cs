// Slots the rules read from Symbols that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_Wjtvbm_Cbtjd_6_wc_fyq_svmft_mtq
{
	partial class Symbols
	{
		/// <summary>
		/// Each slot is fetched with a string equal to its field name, so the field and the string
		/// must be renamed together. Changing only the string makes the field hold whatever
		/// getSymbol returns for the new text while callers still reach it by the old name.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33676 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33676");
		/// <summary>
		/// C# runs these initializers in textual order within this file, but leaves their order
		/// relative to other parts of Symbols unspecified. A field initializer elsewhere in Symbols
		/// that reads one of these slots may therefore still see null.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33678 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33678");
		/// <summary>
		/// If getSymbol throws for any name here, the static initialization of Symbols fails. After
		/// that, every access to any member of Symbols throws TypeInitializationException, not just
		/// access to the slot whose lookup failed.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33682 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33682");
		/// <summary>
		/// Each lookup runs once, during type initialization. Reading a slot later is a plain
		/// static field read and never calls getSymbol again.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33688 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33688");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33700 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33700");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33702 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33702");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33706 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33706");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33712 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33712");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33714 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33714");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33722 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33722");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33724 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33724");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33726 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33726");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33732 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33732");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33734 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33734");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33736 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33736");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33738 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33738");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33740 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33740");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33742 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33742");
		/// <summary>
		/// Slots are kept in ascending order of their number within each prefix. A name already
		/// declared in another part of Symbols cannot be added here, because C# rejects a duplicate
		/// member across the parts of a partial class.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33754 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33754");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33756 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33756");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33776 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33776");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33784 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33784");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33786 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33786");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33808 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33808");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33816 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33816");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33820 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33820");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33822 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33822");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33842 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33842");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33862 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33862");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33904 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33904");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33944 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33944");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33946 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33946");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m33948 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m33948");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34006 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m34006");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34026 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m34026");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34034 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m34034");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34038 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m34038");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m34084 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m34084");
		/// <summary>
		/// The z-prefixed slots start here, in the same ascending order. The prefix is part of the
		/// lookup string, so it cannot be dropped or changed on the field or the string alone.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133671 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133671");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133673 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133673");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133677 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133677");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133683 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133683");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133687 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133687");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133695 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133695");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133701 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133701");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133715 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133715");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133721 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133721");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133725 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133725");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133735 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133735");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133737 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133737");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133739 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133739");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133741 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133741");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133753 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133753");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133755 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133755");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133757 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133757");
		/// <summary>
		/// None of these fields is readonly. Assigning a new SymbolAtom replaces it for every
		/// reader that runs afterwards, while code that copied the reference earlier keeps the old
		/// one.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133787 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133787");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133795 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133795");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133805 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133805");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133807 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133807");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133809 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133809");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133815 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133815");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133821 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133821");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133829 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133829");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133841 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133841");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133863 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133863");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133885 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133885");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133887 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133887");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133893 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133893");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133921 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133921");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133931 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133931");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133943 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133943");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133945 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133945");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133947 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133947");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133949 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133949");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133951 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133951");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133961 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133961");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133963 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133963");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133979 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133979");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133983 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133983");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z133993 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z133993");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z134025 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z134025");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z134061 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z134061");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z134067 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z134067");
		/// <summary>
		/// Unlike Keywords, this table has no Compound caches. Every slot is set from getSymbol
		/// when Symbols is initialized, and whether any of them can hold null depends on getSymbol
		/// alone.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z134091 = global::Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z134091");
	}
}
