using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Members the rules read from this table that no part of it declared: symbols and strings spelled
	/// from their names, Compound caches starting null like their neighbours.
	/// </summary>
	public partial class xxxx
	{
		/// <summary>
		/// A field's name and its symbol's string can differ in form; for example, E2F holds the
		/// symbol for e2-f. Lookups go by the string, so keep it unchanged when renaming.
		/// </summary>
		public static SymbolAtom APPLYOW = SymbolTable.getSymbol("applyow");
		public static SymbolAtom ARRAYOOW = SymbolTable.getSymbol("arrayoow");
		public static SymbolAtom Action = SymbolTable.getSymbol("action");
		public static SymbolAtom ActionName = SymbolTable.getSymbol("action-name");
		public static SymbolAtom AddNote = SymbolTable.getSymbol("add-note");
		public static SymbolAtom Args = SymbolTable.getSymbol("args");
		public static SymbolAtom COLLECTSOW = SymbolTable.getSymbol("collectsow");
		public static SymbolAtom COUNTOW = SymbolTable.getSymbol("countow");
		public static SymbolAtom Combine = SymbolTable.getSymbol("combine");
		public static SymbolAtom Cookie = SymbolTable.getSymbol("cookie");
		public static SymbolAtom CookieExpr = SymbolTable.getSymbol("cookie-expr");
		public static SymbolAtom CookieFunctor = SymbolTable.getSymbol("cookie-functor");
		public static SymbolAtom CookieValues = SymbolTable.getSymbol("cookie-values");
		public static SymbolAtom CountArgs = SymbolTable.getSymbol("count-args");
		public static SymbolAtom E2F = SymbolTable.getSymbol("e2-f");
		public static SymbolAtom ELANGOF0 = SymbolTable.getSymbol("elangof0");
		public static SymbolAtom ELANGOF1 = SymbolTable.getSymbol("elangof1");
		public static SymbolAtom Evaluate = SymbolTable.getSymbol("evaluate");
		public static SymbolAtom Expr = SymbolTable.getSymbol("expr");
		public static SymbolAtom FourthMemberTarget = SymbolTable.getSymbol("fourth-member-target");
		public static SymbolAtom InstanceName = SymbolTable.getSymbol("instance-name");
		public static SymbolAtom InvokeMember = SymbolTable.getSymbol("invoke-member");
		public static SymbolAtom KEYCOUNTOW = SymbolTable.getSymbol("keycountow");
		public static SymbolAtom KEYSOW = SymbolTable.getSymbol("keysow");
		public static SymbolAtom Key = SymbolTable.getSymbol("key");
		public static SymbolAtom Lcar = SymbolTable.getSymbol("lcar");
		public static SymbolAtom LcarPlus = SymbolTable.getSymbol("lcar-plus");
		public static SymbolAtom Literal = SymbolTable.getSymbol("literal");
		public static SymbolAtom MSSIZE = SymbolTable.getSymbol("mssize");
		public static SymbolAtom MakeName = SymbolTable.getSymbol("make-name");
		public static SymbolAtom MapMember = SymbolTable.getSymbol("map-member");
		public static SymbolAtom MapType = SymbolTable.getSymbol("map-type");
		public static SymbolAtom Member = SymbolTable.getSymbol("member");
		public static SymbolAtom MemberAccess = SymbolTable.getSymbol("member-access");
		public static SymbolAtom MemberCall = SymbolTable.getSymbol("member-call");
		public static SymbolAtom MemberRef = SymbolTable.getSymbol("member-ref");
		public static SymbolAtom NoteKind = SymbolTable.getSymbol("note-kind");
		public static SymbolAtom OBJECTSOW = SymbolTable.getSymbol("objectsow");
		public static SymbolAtom OOWITEMOW = SymbolTable.getSymbol("oowitemow");
		public static SymbolAtom Param0ow = SymbolTable.getSymbol("param0ow");
		public static SymbolAtom Prologue = SymbolTable.getSymbol("prologue");
		public static SymbolAtom Replacement = SymbolTable.getSymbol("replacement");
		public static SymbolAtom SDECLARE = SymbolTable.getSymbol("sdeclare");
		public static SymbolAtom Sequence = SymbolTable.getSymbol("sequence");
		public static SymbolAtom Sexpression = SymbolTable.getSymbol("sexpression");
		public static SymbolAtom SymbolName = SymbolTable.getSymbol("symbol-name");
		public static SymbolAtom Target = SymbolTable.getSymbol("target");
		public static SymbolAtom ThirdMemberTarget = SymbolTable.getSymbol("third-member-target");
		public static SymbolAtom ToCookieExpr = SymbolTable.getSymbol("to-cookie-expr");
		public static SymbolAtom Translate = SymbolTable.getSymbol("translate");
		public static SymbolAtom VN0 = SymbolTable.getSymbol("vn0");
		public static SymbolAtom VOWNAME = SymbolTable.getSymbol("vowname");
		public static SymbolAtom VSNAME = SymbolTable.getSymbol("vsname");
		public static SymbolAtom VSTYPEOW = SymbolTable.getSymbol("vstypeow");
		/// <summary>
		/// These five copy the reference held by the same-named field of the nested-namespace table
		/// when this class initializes. If that field is reassigned later, the change is not seen
		/// here.
		/// </summary>
		public static SymbolAtom m10 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m10;
		public static SymbolAtom m14 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m14;
		public static SymbolAtom m22 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.m22;
		public static SymbolAtom z115 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z115;
		public static SymbolAtom z121 = Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel.xxxx.z121;
	}
}
