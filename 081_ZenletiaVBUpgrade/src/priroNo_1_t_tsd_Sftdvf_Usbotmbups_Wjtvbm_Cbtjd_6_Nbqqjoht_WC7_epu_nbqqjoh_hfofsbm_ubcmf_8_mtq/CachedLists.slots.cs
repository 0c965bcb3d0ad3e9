// Slots the rules read from CachedLists that no part of it declares, declared as its neighbours are:
// a member another table declares under the same name takes that value; other symbols and string
// atoms take their own names, Compound caches start null.
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_8_mtq
{
	partial class CachedLists
	{
		/// <summary>
		/// Each atom is built once when the class is initialised and then shared by every rule that
		/// reads the slot. No slot here refers to another, so their order in this file carries no
		/// initialisation dependency.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlphaMemberAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlphaMember");
		/// <summary>
		/// The Compound slots start null and nothing in this file assigns them. A reader that
		/// dereferences one before other code fills it gets a NullReferenceException.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound AlphaMemberAtomList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlphaMemberMatch = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlphaMemberMatch");
		/// <summary>
		/// The atom text is "AlphaParameter", not the field name. By the rule above it takes the
		/// value of a same-named member in another table, so changing the field name or the text
		/// alone breaks that correspondence.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AlphaParameterName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AlphaParameter");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AltMarkerAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AltMarker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BetaMemberAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BetaMember");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BetaMemberAtomList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BetaMemberMatch = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BetaMemberMatch");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BetaParameterName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BetaParameter");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BoundPropertyAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("BoundProperty");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound BoundPropertyList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CaseMarkerAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("CaseMarker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClassRefAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClassRef");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ClassRefAtomList = null;
		/// <summary>
		/// The text is "ClearedObject" while the field is ClearedObjectName. Searching the rules
		/// for the field name will not find the atom text.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ClearedObjectName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ClearedObject");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ClearedObjectNameArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DeltaMemberAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("DeltaMember");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound DeltaMemberAtomList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EwiCode = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EwiCode");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EwiMessage = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("EwiMessage");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstClauseAssignMember = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstClauseAssignMember");
		/// <summary>
		/// The text is "FirstClause" while the field is FirstClauseKeyword. The same split between
		/// field name and text applies to SecondRuleKeyword ("SecondRule"), NotUpgradedSymbol
		/// ("NotUpgraded") and SegmentParameterName ("SegmentParameter").
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstClauseKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstClause");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound FirstClauseKeywordList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstClauseMember = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstClauseMember");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FirstIdAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FirstId");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FourthRuleError = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FourthRuleError");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom FourthRuleHelperClass = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("FourthRuleHelperClass");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom GuardMarkerAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("GuardMarker");
		/// <summary>
		/// HeadIdArgs is declared ahead of HeadIdAtom. It is null, so it depends on nothing.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound HeadIdArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HeadIdAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HeadId");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom HelperClass = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("HelperClass");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom IdArgument = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("IdArgument");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound IdArgumentList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound InputIdArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputIdAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("InputId");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom KeywordNameAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("KeywordName");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound KeywordNameList = null;
		/// <summary>
		/// No MemberAtom or MethodAtom slot is declared here. These caches still start null like
		/// the paired ones.
		/// </summary>
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MemberAtomList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound MethodAtomList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NonTrueTypeMarker = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NonTrueTypeMarker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NotUpgradedArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NotUpgradedSymbol = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("NotUpgraded");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ObjectNameArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound OperandIdArgs = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom OperandIdAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("OperandId");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondIdAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondId");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondRuleAssignMember = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondRuleAssignMember");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondRuleKeyword = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondRule");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SecondRuleKeywordList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondRuleMember = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondRuleMember");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SecondaryMarkerAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SecondaryMarker");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SegmentMember = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SegmentMember");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound SegmentMemberList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SegmentParameterName = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SegmentParameter");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ThirdRuleMember = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ThirdRuleMember");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound ThirdRuleMemberList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeNameAtomList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeNameList = null;
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom TypeQualifierAtom = new global::Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("TypeQualifier");
		public static global::Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound TypeQualifierAtomList = null;
	}
}
