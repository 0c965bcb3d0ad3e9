#pragma warning disable 108

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_TTQbofm_drarovel
{
	/// <summary>
	/// Serializable marks instances for runtime serialization; since every field is static, a
	/// serialized instance carries none of the atoms, which stay with the type itself.
	/// </summary>
	[System.Serializable()]
	public class xxxx
	{
		
		/// <summary>
		/// The constructor does nothing, and no field depends on an instance, so the atoms are read
		/// as xxxx.m944 and so on without creating one.
		/// </summary>
		public xxxx()
		{
		}
		/// <summary>
		/// Each lookup depends only on the string argument, and the identifier has no tie to that
		/// string: the digits in m944 do not point to this name. To find the field for a given
		/// symbol, search for the string, not for a field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m944 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
		/// <summary>
		/// This name differs from the one in m944 only by the missing "call" segment, so the two
		/// fields come from different lookup strings; swapping them would give callers the other
		/// atom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1941 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1931 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		/// <summary>
		/// If getSymbol throws for any name, the exception surfaces as a
		/// TypeInitializationException at the first static field read, and later reads of any field
		/// in this class fail the same way, not only reads of this one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1823 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m818 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1809 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&me");
		/// <summary>
		/// "&amp;id" here and ":id" in z1465 differ only in the first character, so they are
		/// separate lookup strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1805 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m802 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1799 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1793 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("picture");
		/// <summary>
		/// Three fields hold very similar names: ":==" here, ":=" in m480 and "&amp;=" in m474.
		/// Each differs from the others by at least one character, so each is looked up separately
		/// and none can stand in for another.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m768 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1767 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m758 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1757 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		/// <summary>
		/// These three "rs-get" names share a prefix but are three separate lookups; the field
		/// numbers do not run in the same order as the names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m756 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getpme");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1755 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getobjectname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m754 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rs-getobjecttype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1753 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-control-mouseicon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m728 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1727 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1685 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1653 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m652 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m632 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m628 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1627 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// "log-was-not-upgraded" and the "-func" name in m430 are separate strings, even though
		/// one begins with the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m624 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1591 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-borderstyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m564 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-color-prop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1551 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*panels-to-label*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m550 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		/// <summary>
		/// The asterisks, like the other punctuation in these names, are part of the text passed to
		/// getSymbol and have to stay exactly as written for the same string to be looked up.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1545 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m544 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1543 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-right-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m542 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m512 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1507 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sspanel-to-label-get-alignment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1495 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m480 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m476 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-dock");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m474 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		/// <summary>
		/// This single-letter name is held by z1471, while "y" is in z1459, "x" in m374 and "e" in
		/// z1429; the letter in the string and the letter that starts the field name do not match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1471 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1465 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m464 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		/// <summary>
		/// ":dot" here and "&amp;dot" in m462 differ only in their first character, so each field
		/// comes from a different lookup string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1463 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m462 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1459 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m456 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m430 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1429 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1425 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m424 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
		/// <summary>
		/// This name and "&gt;&gt;apply-event-decl" in z1417 differ only in their last word; each
		/// is a separate field, so code reading one does not get the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1423 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m420 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1419 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m418 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1417 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m412 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1407 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1405 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		/// <summary>
		/// "epair" is passed as written; it is not a shortened form that getSymbol expands here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m402 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1401 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1397 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m396 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1391 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m384 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1383 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		/// <summary>
		/// "map-segment" and "segment" in z1397 are separate strings, so they give separate lookups
		/// even though one name contains the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1379 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m378 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m374 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// "eval" here and "eval-depth-first" in z1369 are separate strings, even though one begins
		/// with the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1373 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m372 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z1369 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Like every field in this class, this one is public, static and not readonly, so an
		/// assignment from anywhere replaces the atom for every later reader in the same
		/// application domain.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m368 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
