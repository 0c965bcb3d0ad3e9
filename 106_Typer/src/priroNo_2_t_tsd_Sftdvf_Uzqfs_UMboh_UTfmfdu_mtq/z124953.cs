/*
 * Defines the symbols that the select and switch code refers to, each a public static SymbolAtom
 * obtained from SymbolTable.getSymbol by its name when the type initializes. The fields are not
 * readonly, so any code can replace one, and every later read then gets the replacement. Field
 * names do not always match the symbol text, as with TrueSymbol for t or Limit for lim, so go by
 * the string.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UTfmfdu_mtq
{

[System.Serializable()]
public class z124953
{
	public z124953()
	{
	}

	public static SymbolAtom CallXOperator = (SymbolTable.getSymbol("callxoperator"));
	/// <summary>
	/// SwitchKeyword and CaseKeyword, like StopKeyword, EndKeyword and DefaultKeyword below, are
	/// each passed to their own setup call in z124951.initialize, in the order default, end, stop,
	/// case, switch.
	/// </summary>
	public static SymbolAtom SwitchKeyword = (SymbolTable.getSymbol("&switch"));
	public static SymbolAtom TestExpression = (SymbolTable.getSymbol("test-expression"));
	public static SymbolAtom CaseKeyword = (SymbolTable.getSymbol("&case"));
	public static SymbolAtom Joint = (SymbolTable.getSymbol("joint"));
	/// <summary>
	/// PlusSymbol, VariantSymbol and NullSymbol carry a leading colon, so each differs from a
	/// symbol spelled without it.
	/// </summary>
	public static SymbolAtom PlusSymbol = (SymbolTable.getSymbol(":+"));
	public static SymbolAtom ToKeyword = (SymbolTable.getSymbol("&to"));
	public static SymbolAtom UnitU = (SymbolTable.getSymbol("u"));
	public static SymbolAtom UnitL = (SymbolTable.getSymbol("l"));
	public static SymbolAtom UnitV = (SymbolTable.getSymbol("v"));
	/// <summary>
	/// The starred names *totype*, *nl* and *tostring* are distinct from the plain totype and
	/// tostring symbols further down, and swapping one for the other refers to a different symbol.
	/// </summary>
	public static SymbolAtom TotypeMarker = (SymbolTable.getSymbol("*totype*"));
	public static SymbolAtom IsKeyword = (SymbolTable.getSymbol("&is"));
	public static SymbolAtom Limit = (SymbolTable.getSymbol("lim"));
	public static SymbolAtom Functor = (SymbolTable.getSymbol("functor"));
	public static SymbolAtom ExpType = (SymbolTable.getSymbol("exptype"));
	public static SymbolAtom IterSegment = (SymbolTable.getSymbol("iter-segment"));
	public static SymbolAtom NullPredicate = (SymbolTable.getSymbol("null?"));
	public static SymbolAtom NewlineMarker = (SymbolTable.getSymbol("*nl*"));
	public static SymbolAtom TostringMarker = (SymbolTable.getSymbol("*tostring*"));
	public static SymbolAtom MapSegment = (SymbolTable.getSymbol("map-segment"));
	public static SymbolAtom StringAppend = (SymbolTable.getSymbol("string-append"));
	public static SymbolAtom TrueSymbol = (SymbolTable.getSymbol("t"));
	public static SymbolAtom SetSelectType = (SymbolTable.getSymbol("set-selecttype"));
	public static SymbolAtom VariantSymbol = (SymbolTable.getSymbol(":variant"));
	public static SymbolAtom SelectType = (SymbolTable.getSymbol("selecttype"));
	public static SymbolAtom EmptySegmentPredicate = (SymbolTable.getSymbol("empty-segment?"));
	public static SymbolAtom SegmentRest = (SymbolTable.getSymbol("segment-rest"));
	public static SymbolAtom Expressions = (SymbolTable.getSymbol("expressions"));
	public static SymbolAtom SegmentReverse = (SymbolTable.getSymbol("segment-reverse"));
	public static SymbolAtom SegmentFirst = (SymbolTable.getSymbol("segment-first"));
	public static SymbolAtom Statement = (SymbolTable.getSymbol("statement"));
	public static SymbolAtom Exps = (SymbolTable.getSymbol("exps"));
	public static SymbolAtom TLang = (SymbolTable.getSymbol("tlang"));
	public static SymbolAtom StopKeyword = (SymbolTable.getSymbol("&stop"));
	public static SymbolAtom EndKeyword = (SymbolTable.getSymbol("&end"));
	public static SymbolAtom DefaultKeyword = (SymbolTable.getSymbol("&default"));
	public static SymbolAtom Scope = (SymbolTable.getSymbol("scope"));
	public static SymbolAtom Sco = (SymbolTable.getSymbol("sco"));
	public static SymbolAtom NullSymbol = (SymbolTable.getSymbol(":null"));
	public static SymbolAtom ToType = (SymbolTable.getSymbol("totype"));
	public static SymbolAtom ToStringName = (SymbolTable.getSymbol("tostring"));
	public static SymbolAtom CloneName = (SymbolTable.getSymbol("clone"));
	public static SymbolAtom MyType = (SymbolTable.getSymbol("mytype"));
	/// <summary>
	/// me, myself and self are three separate symbols, so code matching one will not match the
	/// others.
	/// </summary>
	public static SymbolAtom Me = (SymbolTable.getSymbol("me"));
	public static SymbolAtom Myself = (SymbolTable.getSymbol("myself"));
	public static SymbolAtom Fail = (SymbolTable.getSymbol("fail"));
	public static SymbolAtom Self = (SymbolTable.getSymbol("self"));
	public static SymbolAtom TLiteral = (SymbolTable.getSymbol("tliteral"));
	public static SymbolAtom TrLang = (SymbolTable.getSymbol("trlang"));
	/// <summary>
	/// The predicate names number?, string? and boolean?, like null? and empty-segment? above,
	/// include the question mark in the symbol text.
	/// </summary>
	public static SymbolAtom NumberPredicate = (SymbolTable.getSymbol("number?"));
	public static SymbolAtom StringPredicate = (SymbolTable.getSymbol("string?"));
	public static SymbolAtom BooleanPredicate = (SymbolTable.getSymbol("boolean?"));
	public static SymbolAtom XSymbol = (SymbolTable.getSymbol("x"));
	/// <summary>
	/// Segment is the symbol that z124951.LookupSegmentStream resolves in the environment and
	/// calls. Changing its text changes which binding that lookup finds.
	/// </summary>
	public static SymbolAtom Segment = (SymbolTable.getSymbol("segment"));
}
}
