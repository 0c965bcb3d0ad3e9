// Slots the rules read from CachedConstants that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_tlfmfupot_qspdfttjoh2_mtq
{
	partial class CachedConstants
	{
		/// <summary>
		/// The text drops the Name suffix of the field, so this atom reads "AlternateType".
		/// PrimaryTypeName, SpecialPropertyName and UserLibraryKey do the same, so for these four
		/// the literal cannot be rebuilt from the field name and must be edited on its own.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlternateTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlternateType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassNamePrefix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassNamePrefix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExpectedFlag = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExpectedFlag");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtenderRenameValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtenderRenameValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ExtenderRenames = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ExtenderRenames");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FormKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FormKind");
		/// <summary>
		/// 0L because IntegerAtom is built here from a long literal.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom GlobalValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(0L);   // the is-global flag of a non-global type, as the sibling reads it (ActiveXTypeAtoms.IntegerZero)
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiFormKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MdiFormKind");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameSeparator = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NameSeparator");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameSuffix = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NameSuffix");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NoneValue = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NoneValue");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrefixedParentKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrefixedParentKind");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrimaryTypeName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PrimaryType");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SevenArgPropertyPart = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SevenArgPropertyPart");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SixArgPropertyPart = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SixArgPropertyPart");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpecialPropertyName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SpecialProperty");
		/// <summary>
		/// TrueArgs, TrueList, UserLibraryArgs, z195593 and z195749 start null and nothing here
		/// assigns them, so a reader must build or null-check them before use.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TrueArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TrueList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnmatchedExpression = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UnmatchedExpression");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserControlKind = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserControlKind");
		/// <summary>
		/// UserLibraryArgs sits beside UserLibraryKey, whose text is "UserLibrary", not
		/// "UserLibraryKey". Anything that pairs the two by name has to go by the field names, not
		/// the text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound UserLibraryArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UserLibraryKey = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("UserLibrary");
		/// <summary>
		/// From here on, each m and z slot carries its own field name as text, so renaming a field
		/// alone leaves the old text behind.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m95458 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m95458");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m95748 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m95748");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom m95806 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("m95806");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195383 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195383");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195421 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195421");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195445 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195445");
		/// <summary>
		/// z195593 is a Compound cache placed among string slots and starts null like the named
		/// caches above.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z195593 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195655 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195655");
		/// <summary>
		/// z195749 is likewise a null Compound cache, so it needs the same null check before use.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound z195749 = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195775 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195775");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195779 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195779");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195819 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195819");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195907 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195907");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195909 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195909");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195933 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195933");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom z195957 = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("z195957");
	}
}
