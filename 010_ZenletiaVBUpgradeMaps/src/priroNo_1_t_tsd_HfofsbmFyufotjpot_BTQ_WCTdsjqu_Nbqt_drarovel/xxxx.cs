/*
 * Builds a fixed set of symbol atoms as public static fields of the partial class xxxx. Each
 * field's initializer passes one string literal to SymbolTable.getSymbol and keeps the atom it
 * returns. Other code can then reach the atom for a name such as "segment", ":funcall" or
 * "&integer" through the field, without passing the string again. The fields share no state with
 * each other beyond the symbol table they are all fetched from, and this file makes no calls that
 * must happen in a set order.
 */
using System;

using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_BTQ_WCTdsjqu_Nbqt_drarovel {  
[Serializable]
public partial class xxxx{
	/// <summary>
	/// C# runs these field initializers during static initialization of xxxx, top to bottom within
	/// this declaration, before any of the fields is first read. Because the fields are static, the
	/// [Serializable] attribute on the class does not carry them along with serialized instances.
	/// They are also not readonly, so an assignment anywhere would replace the atom every reader of
	/// that field sees.
	/// </summary>
	public static  SymbolAtom m10 = 		SymbolTable.getSymbol("segment");
	/// <summary>
	/// A one-letter string such as "x" is looked up exactly like a long one. The same holds for
	/// "e", "y", "v", "s", "r", "g", "b", "t", "p", "c", "i" and "z" further down, and each gets
	/// its own field.
	/// </summary>
	public static  SymbolAtom m14 = 		SymbolTable.getSymbol("x");
	/// <summary>
	/// The m or z at the front of a field name and its digits give no cue to the string it holds.
	/// For example, z115 holds ":id" and m182 holds ":constructor", and both start with a colon. To
	/// find a symbol, search for its string, not its field name.
	/// </summary>
	public static  SymbolAtom z115 = 		SymbolTable.getSymbol(":id");
	public static  SymbolAtom z121 = 		SymbolTable.getSymbol("e");
	/// <summary>
	/// Strings beginning with "log-" or "logm-" are fetched like any other name, and the field only
	/// stores the resulting atom. Besides this one, they include "log-different-behavior-ewi",
	/// "log-ewi", "logm-null-behavior-change", "logm-function-not-supported",
	/// "logm-function-parameter-removed" and "log-fun-not-supported-in-wfc-func".
	/// </summary>
	public static  SymbolAtom m22 = 		SymbolTable.getSymbol("log-const-not-upgraded-func");
	public static  SymbolAtom m176 = 		SymbolTable.getSymbol("extend");
	public static  SymbolAtom z1177 = 		SymbolTable.getSymbol("epair");
	public static  SymbolAtom m182 = 		SymbolTable.getSymbol(":constructor");
	/// <summary>
	/// The leading colon is part of the literal passed to getSymbol. So ":double" in z1833 and
	/// "&amp;double" in z1675 are different lookup strings and end up in separate fields.
	/// </summary>
	public static  SymbolAtom z1437 = 		SymbolTable.getSymbol(":funcall");
	public static  SymbolAtom z1441 = 		SymbolTable.getSymbol(":cs-string");
	/// <summary>
	/// "string" here, ":string" in z12897 and "&amp;string" in z1765 are three distinct literals
	/// held in three fields. Code that wants one of them has to use the field whose string matches.
	/// </summary>
	public static  SymbolAtom m442 = 		SymbolTable.getSymbol("string");
	/// <summary>
	/// The asterisks belong to the string. Thirteen fields hold names wrapped this way: this one,
	/// m482, m548, z1679, z11089, z11155, m1220, m1950, z12063, z13465, z13969, m3998 and z14005.
	/// </summary>
	public static  SymbolAtom m446 = 		SymbolTable.getSymbol("*generate-csharp*");
	public static  SymbolAtom m450 = 		SymbolTable.getSymbol(":concat");
	public static  SymbolAtom m482 = 		SymbolTable.getSymbol("*is-design-mode*");
	public static  SymbolAtom z1521 = 		SymbolTable.getSymbol("expression");
	/// <summary>
	/// Strings that start with an ampersand, such as "&amp;param-list" and "&amp;call", are the
	/// largest family here. The ampersand is kept in the lookup string, so "&amp;dot" in m984 and
	/// ":dot" in z1789 are separate names.
	/// </summary>
	public static  SymbolAtom m526 = 		SymbolTable.getSymbol("&param-list");
	public static  SymbolAtom m538 = 		SymbolTable.getSymbol("&call");
	public static  SymbolAtom z1545 = 		SymbolTable.getSymbol("force-to-scalar");
	public static  SymbolAtom m546 = 		SymbolTable.getSymbol("force-type");
	public static  SymbolAtom m548 = 		SymbolTable.getSymbol("*apply-code-improvements*");
	/// <summary>
	/// This run fetches "&amp;currency", "&amp;integer", "&amp;long", "&amp;boolean", "&amp;byte"
	/// and "&amp;double" in a row. Related names such as "&amp;date", "&amp;string", "&amp;single",
	/// "&amp;object", "&amp;variant" and "&amp;char" sit further down, because the fields are not
	/// grouped by kind.
	/// </summary>
	public static  SymbolAtom z1547 = 		SymbolTable.getSymbol("&currency");
	public static  SymbolAtom z1573 = 		SymbolTable.getSymbol("&integer");
	public static  SymbolAtom m598 = 		SymbolTable.getSymbol("&long");
	public static  SymbolAtom z1623 = 		SymbolTable.getSymbol("&boolean");
	public static  SymbolAtom m648 = 		SymbolTable.getSymbol("&byte");
	public static  SymbolAtom z1675 = 		SymbolTable.getSymbol("&double");
	/// <summary>
	/// "get-type" and "vb-numeric-type" are plain hyphenated names with no prefix character. They
	/// are fetched the same way as the prefixed ones.
	/// </summary>
	public static  SymbolAtom m678 = 		SymbolTable.getSymbol("get-type");
	public static  SymbolAtom z1679 = 		SymbolTable.getSymbol("*symbol-table*");
	public static  SymbolAtom m680 = 		SymbolTable.getSymbol("vb-numeric-type");
	public static  SymbolAtom z1683 = 		SymbolTable.getSymbol("rest");
	public static  SymbolAtom m686 = 		SymbolTable.getSymbol("&fun-type");
	public static  SymbolAtom z1691 = 		SymbolTable.getSymbol("&date");
	public static  SymbolAtom z1765 = 		SymbolTable.getSymbol("&string");
	public static  SymbolAtom m740 = 		SymbolTable.getSymbol("&single");
	public static  SymbolAtom z1771 = 		SymbolTable.getSymbol("num");
	public static  SymbolAtom z1789 = 		SymbolTable.getSymbol(":dot");
	public static  SymbolAtom z1825 = 		SymbolTable.getSymbol("val");
	public static  SymbolAtom z1829 = 		SymbolTable.getSymbol("numeric-type");
	public static  SymbolAtom m830 = 		SymbolTable.getSymbol("target-param");
	public static  SymbolAtom z1831 = 		SymbolTable.getSymbol(":cast");
	/// <summary>
	/// "&amp;&amp;numeric" carries two ampersands, so its lookup string differs from every
	/// single-ampersand name in this class.
	/// </summary>
	public static  SymbolAtom m832 = 		SymbolTable.getSymbol("&&numeric");
	public static  SymbolAtom z1833 = 		SymbolTable.getSymbol(":double");
	/// <summary>
	/// The arrow characters are part of the string, as they are in "number-&gt;string" (z13007) and
	/// "complete-name-&gt;dot" (m3024).
	/// </summary>
	public static  SymbolAtom m834 = 		SymbolTable.getSymbol("->res");
	public static  SymbolAtom m854 = 		SymbolTable.getSymbol(":single");
	/// <summary>
	/// z1861 and z1881 hold two strings that differ only in their middle word. Each string is
	/// passed to getSymbol exactly as written in its literal.
	/// </summary>
	public static  SymbolAtom z1861 = 		SymbolTable.getSymbol("vb6-possitive-numeric-expression");
	public static  SymbolAtom z1881 = 		SymbolTable.getSymbol("vb6-negative-numeric-expression");
	public static  SymbolAtom z1889 = 		SymbolTable.getSymbol("val-migration");
	/// <summary>
	/// Operator-like strings such as ":?" and ":&gt;" keep their colon. They are fetched with the
	/// same single getSymbol call as word names.
	/// </summary>
	public static  SymbolAtom m890 = 		SymbolTable.getSymbol(":?");
	public static  SymbolAtom z1891 = 		SymbolTable.getSymbol(":>");
	public static  SymbolAtom m892 = 		SymbolTable.getSymbol(":call");
	public static  SymbolAtom z1893 = 		SymbolTable.getSymbol(":integer");
	public static  SymbolAtom m900 = 		SymbolTable.getSymbol("var-name");
	public static  SymbolAtom m904 = 		SymbolTable.getSymbol("varnametype");
	public static  SymbolAtom z1905 = 		SymbolTable.getSymbol("log-different-behavior-ewi");
	public static  SymbolAtom m914 = 		SymbolTable.getSymbol("&object");
	public static  SymbolAtom m928 = 		SymbolTable.getSymbol("args");
	public static  SymbolAtom m954 = 		SymbolTable.getSymbol("param");
	public static  SymbolAtom m958 = 		SymbolTable.getSymbol("arg-type");
	public static  SymbolAtom m962 = 		SymbolTable.getSymbol("t");
	public static  SymbolAtom z1967 = 		SymbolTable.getSymbol("&type");
	public static  SymbolAtom z1975 = 		SymbolTable.getSymbol("&type-dot");
	public static  SymbolAtom z1981 = 		SymbolTable.getSymbol("default-property");
	public static  SymbolAtom m982 = 		SymbolTable.getSymbol("getdefaultpropallsources");
	public static  SymbolAtom z1983 = 		SymbolTable.getSymbol("get-complete-name");
	public static  SymbolAtom m984 = 		SymbolTable.getSymbol("&dot");
	public static  SymbolAtom z1985 = 		SymbolTable.getSymbol("&id");
	/// <summary>
	/// Names ending in a question mark keep it in the literal. The others are "equal?",
	/// "is-feature-on?", "empty-segment?", "number?", "is-vb-numeric-type?", "firstweekyear?" and
	/// "firstdayweek?".
	/// </summary>
	public static  SymbolAtom m986 = 		SymbolTable.getSymbol("null?");
	public static  SymbolAtom z1995 = 		SymbolTable.getSymbol("vb-boolean-type");
	public static  SymbolAtom z1997 = 		SymbolTable.getSymbol("vb-date-type");
	public static  SymbolAtom m1024 = 		SymbolTable.getSymbol("options");
	public static  SymbolAtom z11027 = 		SymbolTable.getSymbol("&variant");
	public static  SymbolAtom m1032 = 		SymbolTable.getSymbol("&obj");
	public static  SymbolAtom m1040 = 		SymbolTable.getSymbol(":nothing");
	public static  SymbolAtom z11041 = 		SymbolTable.getSymbol(":vb+is");
	public static  SymbolAtom z11047 = 		SymbolTable.getSymbol("exp");
	public static  SymbolAtom z11051 = 		SymbolTable.getSymbol("expdefprop");
	public static  SymbolAtom m1052 = 		SymbolTable.getSymbol("get-default-props-to-scalar");
	public static  SymbolAtom z11053 = 		SymbolTable.getSymbol("target-function-name");
	public static  SymbolAtom z11055 = 		SymbolTable.getSymbol("leftobjtype");
	public static  SymbolAtom m1066 = 		SymbolTable.getSymbol("&dot-with");
	public static  SymbolAtom m1080 = 		SymbolTable.getSymbol("dbfield");
	public static  SymbolAtom m1088 = 		SymbolTable.getSymbol("segment-first");
	public static  SymbolAtom z11089 = 		SymbolTable.getSymbol("*with-expression-stack*");
	public static  SymbolAtom m1116 = 		SymbolTable.getSymbol("y");
	public static  SymbolAtom z11119 = 		SymbolTable.getSymbol("&dataset-dot");
	public static  SymbolAtom m1120 = 		SymbolTable.getSymbol("v");
	public static  SymbolAtom z11125 = 		SymbolTable.getSymbol("field");
	public static  SymbolAtom z11131 = 		SymbolTable.getSymbol("item");
	public static  SymbolAtom m1132 = 		SymbolTable.getSymbol("item-value");
	public static  SymbolAtom z11143 = 		SymbolTable.getSymbol(":valinarray");
	public static  SymbolAtom z11149 = 		SymbolTable.getSymbol("else");
	public static  SymbolAtom m1154 = 		SymbolTable.getSymbol("is-feature-on?");
	public static  SymbolAtom z11155 = 		SymbolTable.getSymbol("*switchable-feature-manager*");
	/// <summary>
	/// The plus sign in "sw-feature+rdo" and "sw-feature+adodb" is part of the string, just as it
	/// is in ":vb+is" held by z11041.
	/// </summary>
	public static  SymbolAtom m1156 = 		SymbolTable.getSymbol("sw-feature+rdo");
	public static  SymbolAtom z11157 = 		SymbolTable.getSymbol("sw-feature+adodb");
	public static  SymbolAtom z11159 = 		SymbolTable.getSymbol("log-ewi");
	public static  SymbolAtom m1160 = 		SymbolTable.getSymbol("logm-null-behavior-change");
	public static  SymbolAtom z11163 = 		SymbolTable.getSymbol("equal?");
	public static  SymbolAtom z11169 = 		SymbolTable.getSymbol("s");
	public static  SymbolAtom z11173 = 		SymbolTable.getSymbol("r");
	public static  SymbolAtom z11211 = 		SymbolTable.getSymbol("expr");
	public static  SymbolAtom z11215 = 		SymbolTable.getSymbol("dbnumerictemp");
	public static  SymbolAtom m1216 = 		SymbolTable.getSymbol("get-new-var-name");
	public static  SymbolAtom z11219 = 		SymbolTable.getSymbol("add-pre-stats");
	public static  SymbolAtom m1220 = 		SymbolTable.getSymbol("*statements-control*");
	public static  SymbolAtom z11221 = 		SymbolTable.getSymbol(":def");
	public static  SymbolAtom m1228 = 		SymbolTable.getSymbol(":out-param");
	public static  SymbolAtom z11261 = 		SymbolTable.getSymbol("logm-function-not-supported");
	public static  SymbolAtom m1264 = 		SymbolTable.getSymbol("empty-segment?");
	public static  SymbolAtom m1270 = 		SymbolTable.getSymbol("g");
	public static  SymbolAtom z11271 = 		SymbolTable.getSymbol("b");
	public static  SymbolAtom z11295 = 		SymbolTable.getSymbol("apply-math-function-transformation");
	public static  SymbolAtom m1330 = 		SymbolTable.getSymbol("number");
	public static  SymbolAtom m1350 = 		SymbolTable.getSymbol("strict-force-type");
	public static  SymbolAtom z11351 = 		SymbolTable.getSymbol("get-only-type");
	public static  SymbolAtom m1380 = 		SymbolTable.getSymbol("&default-value");
	/// <summary>
	/// "expresion" here, "expression" in z1521, "expr" in z11211 and "exp" in z11047 are four
	/// different literals. Each yields its own field, and the wrong field gives a different atom.
	/// </summary>
	public static  SymbolAtom z11417 = 		SymbolTable.getSymbol("expresion");
	public static  SymbolAtom z11441 = 		SymbolTable.getSymbol("is-vb-numeric-type?");
	public static  SymbolAtom m1442 = 		SymbolTable.getSymbol("asp");
	public static  SymbolAtom m1444 = 		SymbolTable.getSymbol("numdecimalplaces");
	public static  SymbolAtom z11461 = 		SymbolTable.getSymbol("other");
	public static  SymbolAtom z11495 = 		SymbolTable.getSymbol("date");
	public static  SymbolAtom z11579 = 		SymbolTable.getSymbol("firstday");
	public static  SymbolAtom m1614 = 		SymbolTable.getSymbol("time");
	public static  SymbolAtom m1690 = 		SymbolTable.getSymbol("str");
	/// <summary>
	/// The date and time part names "year", "month", "day", "hour", "minute" and "second" are
	/// fetched one per field, in that order. The digits in their field names do not follow that
	/// order.
	/// </summary>
	public static  SymbolAtom z11739 = 		SymbolTable.getSymbol("year");
	public static  SymbolAtom m1740 = 		SymbolTable.getSymbol("month");
	public static  SymbolAtom z11741 = 		SymbolTable.getSymbol("day");
	public static  SymbolAtom z11767 = 		SymbolTable.getSymbol("hour");
	public static  SymbolAtom m1768 = 		SymbolTable.getSymbol("minute");
	public static  SymbolAtom z11769 = 		SymbolTable.getSymbol("second");
	public static  SymbolAtom z11819 = 		SymbolTable.getSymbol("interval-method");
	public static  SymbolAtom z11867 = 		SymbolTable.getSymbol("int");
	public static  SymbolAtom m1868 = 		SymbolTable.getSymbol("numb");
	public static  SymbolAtom z11921 = 		SymbolTable.getSymbol("firstdayweek");
	/// <summary>
	/// "firstweekyear" here and "firstweekyear?" in z12007 differ only by the trailing question
	/// mark, so they are separate lookups. The same holds for "firstdayweek" in z11921 and
	/// "firstdayweek?" in m2008.
	/// </summary>
	public static  SymbolAtom m1924 = 		SymbolTable.getSymbol("firstweekyear");
	public static  SymbolAtom z11935 = 		SymbolTable.getSymbol("p");
	public static  SymbolAtom z11943 = 		SymbolTable.getSymbol("vb-primitive-type");
	public static  SymbolAtom m1946 = 		SymbolTable.getSymbol("cn");
	public static  SymbolAtom z11949 = 		SymbolTable.getSymbol("gethash");
	public static  SymbolAtom m1950 = 		SymbolTable.getSymbol("*class-modules*");
	public static  SymbolAtom z12007 = 		SymbolTable.getSymbol("firstweekyear?");
	public static  SymbolAtom m2008 = 		SymbolTable.getSymbol("firstdayweek?");
	/// <summary>
	/// z12009 holds "date2" and the next field, m2010, holds "date1". A field's position or number
	/// does not match the order of the strings.
	/// </summary>
	public static  SymbolAtom z12009 = 		SymbolTable.getSymbol("date2");
	public static  SymbolAtom m2010 = 		SymbolTable.getSymbol("date1");
	public static  SymbolAtom m2014 = 		SymbolTable.getSymbol("result");
	public static  SymbolAtom z12029 = 		SymbolTable.getSymbol("array-ref");
	public static  SymbolAtom z12033 = 		SymbolTable.getSymbol("&array-inconsistent-dimensions");
	public static  SymbolAtom m2036 = 		SymbolTable.getSymbol("array-type");
	public static  SymbolAtom z12041 = 		SymbolTable.getSymbol("simplify-arithmetic-expression");
	/// <summary>
	/// ":+" keeps its colon, like ":-" in m2080. The bare "-" in z12107 and the comparison strings
	/// "&lt;=", "&gt;" and "=" have no colon and are distinct symbols.
	/// </summary>
	public static  SymbolAtom m2042 = 		SymbolTable.getSymbol(":+");
	public static  SymbolAtom z12049 = 		SymbolTable.getSymbol("&to");
	public static  SymbolAtom z12051 = 		SymbolTable.getSymbol("a-type");
	public static  SymbolAtom m2054 = 		SymbolTable.getSymbol("&array");
	public static  SymbolAtom z12063 = 		SymbolTable.getSymbol("*options-base*");
	public static  SymbolAtom m2076 = 		SymbolTable.getSymbol("dimension");
	public static  SymbolAtom m2080 = 		SymbolTable.getSymbol(":-");
	public static  SymbolAtom z12101 = 		SymbolTable.getSymbol("dimensions");
	public static  SymbolAtom m2106 = 		SymbolTable.getSymbol("segment-ref");
	public static  SymbolAtom z12107 = 		SymbolTable.getSymbol("-");
	public static  SymbolAtom m2122 = 		SymbolTable.getSymbol("<=");
	public static  SymbolAtom z12123 = 		SymbolTable.getSymbol("segment-length");
	public static  SymbolAtom m2124 = 		SymbolTable.getSymbol(">");
	public static  SymbolAtom z12125 = 		SymbolTable.getSymbol("number?");
	/// <summary>
	/// "p1" sits in m2296 and "p2" in z12295, so the trailing digits of the field name fall as the
	/// parameter number rises. "p3" to "p6" are spread over m2818, z12835, m2872 and z12873.
	/// </summary>
	public static  SymbolAtom m2296 = 		SymbolTable.getSymbol("p1");
	public static  SymbolAtom z12295 = 		SymbolTable.getSymbol("p2");
	public static  SymbolAtom m2396 = 		SymbolTable.getSymbol("the-id");
	public static  SymbolAtom z12515 = 		SymbolTable.getSymbol("ref");
	public static  SymbolAtom z12517 = 		SymbolTable.getSymbol("vb6-ref");
	public static  SymbolAtom z12523 = 		SymbolTable.getSymbol("arg");
	/// <summary>
	/// ":new", ":param", ":char-constant" and later ":array", ":dimensions", ":char", ":string",
	/// ":curly" and ":object" belong to the colon family. Each is looked up once, like every other
	/// field.
	/// </summary>
	public static  SymbolAtom z12579 = 		SymbolTable.getSymbol(":new");
	public static  SymbolAtom m2582 = 		SymbolTable.getSymbol(":param");
	public static  SymbolAtom z12583 = 		SymbolTable.getSymbol(":char-constant");
	public static  SymbolAtom m2592 = 		SymbolTable.getSymbol("character");
	public static  SymbolAtom m2610 = 		SymbolTable.getSymbol("generate-string-mapping-function");
	public static  SymbolAtom z12623 = 		SymbolTable.getSymbol("mtch");
	public static  SymbolAtom m2624 = 		SymbolTable.getSymbol("srcarray");
	public static  SymbolAtom m2658 = 		SymbolTable.getSymbol("inc");
	public static  SymbolAtom z12661 = 		SymbolTable.getSymbol("compare");
	public static  SymbolAtom z12719 = 		SymbolTable.getSymbol("one-char1");
	public static  SymbolAtom z12729 = 		SymbolTable.getSymbol("c1");
	public static  SymbolAtom z12735 = 		SymbolTable.getSymbol("one-char2");
	public static  SymbolAtom m2744 = 		SymbolTable.getSymbol("c2");
	public static  SymbolAtom m2818 = 		SymbolTable.getSymbol("p3");
	public static  SymbolAtom z12823 = 		SymbolTable.getSymbol("&neg");
	public static  SymbolAtom m2840 = 		SymbolTable.getSymbol("ci-arith");
	public static  SymbolAtom z12835 = 		SymbolTable.getSymbol("p4");
	public static  SymbolAtom m2872 = 		SymbolTable.getSymbol("p5");
	public static  SymbolAtom z12873 = 		SymbolTable.getSymbol("p6");
	public static  SymbolAtom z12887 = 		SymbolTable.getSymbol("strarray");
	public static  SymbolAtom m2892 = 		SymbolTable.getSymbol(":array");
	public static  SymbolAtom z12893 = 		SymbolTable.getSymbol(":dimensions");
	public static  SymbolAtom m2894 = 		SymbolTable.getSymbol(":char");
	public static  SymbolAtom z12897 = 		SymbolTable.getSymbol(":string");
	public static  SymbolAtom z12969 = 		SymbolTable.getSymbol("i");
	public static  SymbolAtom z12971 = 		SymbolTable.getSymbol("fixnum");
	/// <summary>
	/// "string-append" and "number-&gt;string" are fetched as whole strings. The hyphen and arrow
	/// are not split into parts.
	/// </summary>
	public static  SymbolAtom z13005 = 		SymbolTable.getSymbol("string-append");
	public static  SymbolAtom z13007 = 		SymbolTable.getSymbol("number->string");
	public static  SymbolAtom z13023 = 		SymbolTable.getSymbol("force-arg-types");
	public static  SymbolAtom m3024 = 		SymbolTable.getSymbol("complete-name->dot");
	public static  SymbolAtom z13197 = 		SymbolTable.getSymbol("decimals");
	public static  SymbolAtom m3202 = 		SymbolTable.getSymbol("force-types");
	public static  SymbolAtom z13313 = 		SymbolTable.getSymbol("the-format");
	public static  SymbolAtom m3326 = 		SymbolTable.getSymbol("abrev");
	public static  SymbolAtom m3332 = 		SymbolTable.getSymbol("dayfirst");
	public static  SymbolAtom m3464 = 		SymbolTable.getSymbol("use-rule");
	public static  SymbolAtom z13465 = 		SymbolTable.getSymbol("*selective-rules-manager*");
	public static  SymbolAtom z13493 = 		SymbolTable.getSymbol("one-char");
	public static  SymbolAtom m3502 = 		SymbolTable.getSymbol("s-1c");
	public static  SymbolAtom z13549 = 		SymbolTable.getSymbol("arguments");
	public static  SymbolAtom m3554 = 		SymbolTable.getSymbol("force-arg-&-fill-opts");
	public static  SymbolAtom m3560 = 		SymbolTable.getSymbol("params");
	public static  SymbolAtom z13561 = 		SymbolTable.getSymbol("lastparam");
	public static  SymbolAtom z13571 = 		SymbolTable.getSymbol("parameters");
	public static  SymbolAtom z13593 = 		SymbolTable.getSymbol("c");
	public static  SymbolAtom m3618 = 		SymbolTable.getSymbol(":curly");
	/// <summary>
	/// z13679 holds "char" and the line after it holds "the-char" in m3668. The fields are listed
	/// in no numeric order.
	/// </summary>
	public static  SymbolAtom z13679 = 		SymbolTable.getSymbol("char");
	public static  SymbolAtom m3668 = 		SymbolTable.getSymbol("the-char");
	public static  SymbolAtom z13689 = 		SymbolTable.getSymbol("log-fun-not-supported-in-wfc-func");
	public static  SymbolAtom m3720 = 		SymbolTable.getSymbol("&char");
	public static  SymbolAtom m3726 = 		SymbolTable.getSymbol("charcode");
	public static  SymbolAtom z13745 = 		SymbolTable.getSymbol("=");
	public static  SymbolAtom z13797 = 		SymbolTable.getSymbol("chcode");
	public static  SymbolAtom m3808 = 		SymbolTable.getSymbol("prompt");
	public static  SymbolAtom m3830 = 		SymbolTable.getSymbol("title");
	public static  SymbolAtom z13833 = 		SymbolTable.getSymbol("default");
	public static  SymbolAtom m3836 = 		SymbolTable.getSymbol("xpos");
	public static  SymbolAtom z13839 = 		SymbolTable.getSymbol("ypos");
	public static  SymbolAtom m3842 = 		SymbolTable.getSymbol("help");
	public static  SymbolAtom z13845 = 		SymbolTable.getSymbol("context");
	public static  SymbolAtom m3860 = 		SymbolTable.getSymbol("cls");
	public static  SymbolAtom z13885 = 		SymbolTable.getSymbol("map-create-object");
	public static  SymbolAtom z13893 = 		SymbolTable.getSymbol("srvname");
	public static  SymbolAtom m3902 = 		SymbolTable.getSymbol("path");
	public static  SymbolAtom m3966 = 		SymbolTable.getSymbol(":object");
	public static  SymbolAtom z13969 = 		SymbolTable.getSymbol("*left-side-type*");
	public static  SymbolAtom z13971 = 		SymbolTable.getSymbol("idx");
	public static  SymbolAtom m3978 = 		SymbolTable.getSymbol("&unresolved-type");
	public static  SymbolAtom z13981 = 		SymbolTable.getSymbol("&ambiguous-scalar");
	public static  SymbolAtom m3986 = 		SymbolTable.getSymbol("&void-arg");
	public static  SymbolAtom m3998 = 		SymbolTable.getSymbol("*current-expression*");
	/// <summary>
	/// "&amp;=" here, ":=" in m4090 and "=" in z13745 are three assignment- or equality-style
	/// strings. Each one resolves to its own atom.
	/// </summary>
	public static  SymbolAtom m4002 = 		SymbolTable.getSymbol("&=");
	public static  SymbolAtom z14005 = 		SymbolTable.getSymbol("*current-statement*");
	public static  SymbolAtom z14011 = 		SymbolTable.getSymbol("map-segment");
	public static  SymbolAtom z14021 = 		SymbolTable.getSymbol("callxoperator");
	public static  SymbolAtom z14035 = 		SymbolTable.getSymbol("filename");
	public static  SymbolAtom m4040 = 		SymbolTable.getSymbol("arg-size");
	public static  SymbolAtom m4044 = 		SymbolTable.getSymbol("logm-function-parameter-removed");
	public static  SymbolAtom z14047 = 		SymbolTable.getSymbol("arg-colordepth");
	public static  SymbolAtom m4052 = 		SymbolTable.getSymbol("arg-x");
	public static  SymbolAtom m4056 = 		SymbolTable.getSymbol("arg-y");
	public static  SymbolAtom z14087 = 		SymbolTable.getSymbol("z");
	public static  SymbolAtom m4090 = 		SymbolTable.getSymbol(":=");
	public static  SymbolAtom m4094 = 		SymbolTable.getSymbol("standard-field-options");
	public static  SymbolAtom z14137 = 		SymbolTable.getSymbol("standard-sub-options");
	public static  SymbolAtom m4144 = 		SymbolTable.getSymbol("err-number");
	/// <summary>
	/// "functor" is the last symbol fetched. Adding a symbol means adding one more public static
	/// SymbolAtom field whose initializer calls getSymbol with the new string.
	/// </summary>
	public static  SymbolAtom z14147 = 		SymbolTable.getSymbol("functor");
}
}
