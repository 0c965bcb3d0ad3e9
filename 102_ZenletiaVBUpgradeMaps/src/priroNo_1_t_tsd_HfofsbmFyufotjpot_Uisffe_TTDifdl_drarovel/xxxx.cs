/*
 * Resolves a fixed set of symbol names through SymbolTable.getSymbol and keeps each resulting
 * SymbolAtom in a public static field of xxxx, so other code can use the atoms directly instead of
 * looking the names up again. The lookups run during the type's static initialization, before any
 * of these fields is first read, and each field is set once by its own initializer. The class has
 * no instance state, so its fields act as a shared table that is read through the type name.
 */
using System;
using System.Runtime.CompilerServices;

namespace Zenletia.VBUpgrade.Maps.priroNo_1_t_tsd_HfofsbmFyufotjpot_Uisffe_TTDifdl_drarovel
{
	using Zenletia.Kablok.Runtime.parser;
	using Zenletia.Kablok.Runtime.parser.sexpressions;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;


	/// <summary>
	/// Serializable affects only instance data, and xxxx has none, so the static atoms are never
	/// part of a serialized instance.
	/// </summary>
	[System.Serializable()]
	public class xxxx
	{
			/// <summary>
			/// The static initializers run in the order they appear, one getSymbol call per field
			/// from top to bottom. The numbers in the field names do not affect that order or which
			/// symbol a field holds.
			/// </summary>
			public static SymbolAtom m1288 = SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
			public static SymbolAtom z11285 = SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
			public static SymbolAtom z11277 = SymbolTable.getSymbol("rubycalleventkeyup&down-correction");
			public static SymbolAtom m1274 = SymbolTable.getSymbol("rubyeventkeyup&down-correction");
			public static SymbolAtom m1266 = SymbolTable.getSymbol("rubycalleventthreedsscheckclick-correction");
			/// <summary>
			/// Field names do not follow the symbol text. Check a reference against the string
			/// passed here rather than inferring it from the field name.
			/// </summary>
			public static SymbolAtom z11265 = SymbolTable.getSymbol("default-rubycalleventfun");
			public static SymbolAtom m1264 = SymbolTable.getSymbol(">>apply-event-call");
			public static SymbolAtom z11261 = SymbolTable.getSymbol("rubyeventthreedsscheckclick-correction");
			public static SymbolAtom m1260 = SymbolTable.getSymbol("default-rubyeventmigrationfun");
			/// <summary>
			/// Short or punctuation-led names such as list, null?, :cast and &amp;integer go to
			/// getSymbol exactly as written. Editing the text changes which atom the field holds.
			/// </summary>
			public static SymbolAtom z11259 = SymbolTable.getSymbol("list");
			public static SymbolAtom m1258 = SymbolTable.getSymbol(">>apply-event-decl");
			public static SymbolAtom z11253 = SymbolTable.getSymbol("kind");
			public static SymbolAtom z11245 = SymbolTable.getSymbol("null?");
			public static SymbolAtom m1242 = SymbolTable.getSymbol("getmapallsources");
			public static SymbolAtom z11241 = SymbolTable.getSymbol("m");
			public static SymbolAtom z11235 = SymbolTable.getSymbol("&integer");
			public static SymbolAtom m1234 = SymbolTable.getSymbol(":cast");
			public static SymbolAtom z11197 = SymbolTable.getSymbol("is-ref-to?");
			public static SymbolAtom m1196 = SymbolTable.getSymbol("ref");
			public static SymbolAtom z11183 = SymbolTable.getSymbol("force-type");
			public static SymbolAtom z11163 = SymbolTable.getSymbol("&boolean");
			public static SymbolAtom m1162 = SymbolTable.getSymbol("*symbol-table*");
			public static SymbolAtom z11161 = SymbolTable.getSymbol("get-type");
			public static SymbolAtom m1160 = SymbolTable.getSymbol("get-inner-type");
			public static SymbolAtom z11159 = SymbolTable.getSymbol("equal?");
			public static SymbolAtom m1154 = SymbolTable.getSymbol("dot");
			/// <summary>
			/// Names wrapped in asterisks are looked up like any other string, and nothing here
			/// treats them differently.
			/// </summary>
			public static SymbolAtom m1140 = SymbolTable.getSymbol("*is-design-mode*");
			public static SymbolAtom z11139 = SymbolTable.getSymbol("*statements-control*");
			public static SymbolAtom m1138 = SymbolTable.getSymbol("remove-current-statement");
			public static SymbolAtom z11137 = SymbolTable.getSymbol("rs-getpme");
			public static SymbolAtom m1136 = SymbolTable.getSymbol("rs-getobjectname");
			public static SymbolAtom z11135 = SymbolTable.getSymbol("rs-getobjecttype");
			public static SymbolAtom m1134 = SymbolTable.getSymbol("logm-error-control-mouseicon");
			public static SymbolAtom z11109 = SymbolTable.getSymbol("logm-error-behavior-different");
			public static SymbolAtom m1108 = SymbolTable.getSymbol("log-ewi");
			public static SymbolAtom z11095 = SymbolTable.getSymbol("cur");
			public static SymbolAtom z11079 = SymbolTable.getSymbol(":funcall");
			public static SymbolAtom z11055 = SymbolTable.getSymbol("&id");
			public static SymbolAtom m1034 = SymbolTable.getSymbol("standard-field-options");
			public static SymbolAtom z11033 = SymbolTable.getSymbol("e");
			public static SymbolAtom z11029 = SymbolTable.getSymbol(":=");
			public static SymbolAtom z11027 = SymbolTable.getSymbol("else");
			public static SymbolAtom m1020 = SymbolTable.getSymbol("value");
			public static SymbolAtom m1018 = SymbolTable.getSymbol("&=");
			public static SymbolAtom z11015 = SymbolTable.getSymbol("z");
			public static SymbolAtom z11009 = SymbolTable.getSymbol(":id");
			public static SymbolAtom m1008 = SymbolTable.getSymbol("->res");
			/// <summary>
			/// Prefixed and bare forms are separate strings. For example, :dot, &amp;dot and dot
			/// come from three separate calls and are stored in three fields: z11007, m1006 and
			/// m1154.
			/// </summary>
			public static SymbolAtom z11007 = SymbolTable.getSymbol(":dot");
			public static SymbolAtom m1006 = SymbolTable.getSymbol("&dot");
			public static SymbolAtom z11003 = SymbolTable.getSymbol("y");
			public static SymbolAtom m1000 = SymbolTable.getSymbol("expression");
			public static SymbolAtom z1995 = SymbolTable.getSymbol(":constructor");
			public static SymbolAtom z1993 = SymbolTable.getSymbol("&type");
			public static SymbolAtom m990 = SymbolTable.getSymbol("epair");
			public static SymbolAtom z1989 = SymbolTable.getSymbol("extend");
			public static SymbolAtom z1985 = SymbolTable.getSymbol("segment");
			public static SymbolAtom m984 = SymbolTable.getSymbol("callxoperator");
			public static SymbolAtom z1979 = SymbolTable.getSymbol("original-structure");
			public static SymbolAtom m972 = SymbolTable.getSymbol("functor");
			public static SymbolAtom z1971 = SymbolTable.getSymbol("rest");
			public static SymbolAtom z1967 = SymbolTable.getSymbol("map-segment");
			public static SymbolAtom m966 = SymbolTable.getSymbol("new-rest");
			public static SymbolAtom m962 = SymbolTable.getSymbol("x");
			public static SymbolAtom z1961 = SymbolTable.getSymbol("eval");
			public static SymbolAtom m960 = SymbolTable.getSymbol("result");
			public static SymbolAtom z1957 = SymbolTable.getSymbol("eval-depth-first");
			public static SymbolAtom m956 = SymbolTable.getSymbol("*deff-identation*");
			/// <summary>
			/// The constructor creates an instance with no state, since the atoms are reached
			/// through the type. Creating the first instance also triggers static initialization if
			/// it has not already run.
			/// </summary>
			public xxxx(){}
	}
}
