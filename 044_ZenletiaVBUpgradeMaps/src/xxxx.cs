/*
 * Holds a fixed set of parser symbols as public static fields of xxxx, each set once by passing a
 * literal name to SymbolTable.getSymbol. The runtime runs these initializers top to bottom, once,
 * before the first access to any static member of xxxx. Other code reads the fields, which costs
 * no further lookup; nothing in this class reads them itself. The fields are public and not
 * readonly, so they are shared mutable state: a reassignment anywhere is seen by every later
 * reader. The directive below turns off all warnings for the rest of the file, and the class has
 * no instance state or methods.
 */
#pragma warning disable
using System;
namespace Zenletia.VBUpgrade.Maps
{
	/// <summary>
	/// Only instance state is written when an object is serialized, and xxxx declares none. The
	/// static symbol fields belong to the type, not to an object, so serializing an xxxx carries
	/// none of them, and deserializing one neither restores nor resets them.
	/// </summary>
	[Serializable()]
	public class xxxx
	{
		/// <summary>
		/// Every initializer in this list has the same form: a single getSymbol call with a string
		/// literal, with no use of any other field. Moving a line up or down therefore changes only
		/// the order of the getSymbol calls, not any field's value. If any one call throws, the
		/// whole type initializer fails. After that, every access to any member of xxxx throws
		/// TypeInitializationException, so one bad entry blocks all of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18295 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("redraw-settings-type");
		/// <summary>
		/// Field identifiers carry no part of the looked-up name. To find the field for a given
		/// symbol, search for its string literal, not for a likely identifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8210 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-grid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m8156 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowstatus-settings-type");
		/// <summary>
		/// The y and x axis names are two separate literals, "axis-y" here in z18117 and "axis-x"
		/// in m3074 further down. Code that handles both axes has to read two different fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18117 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z18093 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mig-row");
		/// <summary>
		/// The bare operator names ("=" here, "+" in m7594) and their colon-prefixed forms (":+",
		/// ":-", ":=", ":==" further down) are different strings. Each yields its own field, so
		/// code must pick the field whose literal matches the form it compares against.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7842 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("=");
		/// <summary>
		/// The names starting with a colon, such as ":new" here and ":nothing" and ":call" below,
		/// are looked up exactly as written, colon included. Dropping the colon would request a
		/// different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7840 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7702 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-numeric-type?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17701 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expanded-index-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17623 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
		/// <summary>
		/// This "+" is the bare form. The colon form ":+" has its own field, z17247, five lines
		/// below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7594 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17589 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7588 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7584 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("opt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7466 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-data-source");
		/// <summary>
		/// This is the colon form of "+", separate from the bare "+" held in m7594.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17247 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17145 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-type");
		/// <summary>
		/// "vb-numeric-type" here and "is-vb-numeric-type?" in m7702 are two distinct literals. The
		/// trailing question mark is part of the name, so each needs its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17143 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m7140 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z17139 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expanded-index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6852 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-literal-value");
		/// <summary>
		/// Asterisks around a name, as in "*generate-csharp*" here and "*symbol-table*",
		/// "*statements-control*", "*helpers*", "*is-design-mode*" and "*deff-identation*" below,
		/// are characters of the literal. They are passed to getSymbol unchanged.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16849 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6846 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gettype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16759 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6734 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16717 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-index");
		/// <summary>
		/// Very short names such as "w" here, and "a", "b", "e", "x", "y", "z", "r1", "c1"
		/// elsewhere, are held like any other entry. Each literal still maps to exactly one field
		/// in this class.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z16697 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("w");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6346 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cellchecked-settings-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6324 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-ole-color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m6308 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-library-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15851 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("picture-alignment-settings-type");
		/// <summary>
		/// Names beginning with an ampersand ("&amp;single" here, and "&amp;variant", "&amp;long",
		/// "&amp;string", "&amp;integer", "&amp;boolean", "&amp;type", "&amp;dot", "&amp;id"
		/// elsewhere) keep the ampersand in the literal. They are distinct from any name without
		/// it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5762 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&single");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5636 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5626 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5558 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("alignment-settings-type");
		/// <summary>
		/// The order of fields in this class follows no alphabetical or grouping rule. New entries
		/// can go anywhere without changing how the existing ones are initialized.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15529 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("operation");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5488 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("boolean?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15487 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-value");
		/// <summary>
		/// "original-exp" here and "original-structure" in m2350 differ only after the hyphen. They
		/// are separate lookups and separate fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5480 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5454 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15451 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5450 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("subtotal-settings-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15449 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5448 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15447 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5446 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-left-side");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15445 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name");
		/// <summary>
		/// "totalonly" and, below, "totalon" and "groupon" are plain lowercase literals. Any change
		/// of case or spelling asks getSymbol for another name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5440 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("totalonly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5434 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("matchform");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15433 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		/// <summary>
		/// The run of plain names from here to "groupon" ("caption", "fontbold", "forecolor",
		/// "backcolor", "formatstr", "totalon") sits together in the file. Each still has its own
		/// independent initializer.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15427 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("caption");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15419 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fontbold");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15413 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("forecolor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15407 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("backcolor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15401 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("formatstr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15393 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("totalon");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15387 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("groupon");
		/// <summary>
		/// "migrate-params" here, "params" in z15119, "param" in m5132, and "param1"/"param2" in
		/// m4984/m4996 are five different literals. Each gives its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15381 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5374 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15343 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("colsel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5342 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowsel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15267 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("level");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15233 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-is-out-param");
		/// <summary>
		/// Identifier order does not follow literal order here: m5226 holds "c2" while m5224 holds
		/// "c1", and z15225 holds "r2" while z15223 holds "r1". Check the literal before using any
		/// of these four fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5226 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15225 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5224 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15223 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15191 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-fun-options");
		/// <summary>
		/// These two literals use underscores, unlike most names in this class, which use hyphens.
		/// They must stay character for character as written to name the same symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5170 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vsflexgrid_clear_rule_where");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15165 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vsflexgrid_clear_rule_what");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5154 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mig-grid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5132 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		/// <summary>
		/// "force-type-ext-method" here and "force-type" in z12785 are separate literals. The
		/// longer one does not include or imply the shorter one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15127 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type-ext-method");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5120 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("color");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15119 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15091 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("twips-to-pixelsx");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5088 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extra-space");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5066 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5064 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		/// <summary>
		/// "log-different-behavior-ewi" here and, below, "log-was-not-upgraded",
		/// "log-was-not-upgraded-func" and "log-const-not-upgraded-func" are four distinct names.
		/// Each yields a separate field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15063 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5058 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal-sized");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5046 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m5034 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z15019 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4996 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4984 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param1");
		/// <summary>
		/// From here through m4360 the literals come mostly in pairs that share an event word, one
		/// spelled with "rubycallevent" and one with "rubyevent". This first pair ends in
		/// "-no-migrate-towfc" rather than "-correction".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4722 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventfun-no-migrate-towfc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14719 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmigrationfun-no-migrate-towfc");
		/// <summary>
		/// In each "-correction" pair from here down, the "rubycallevent..." name comes first and
		/// the "rubyevent..." name second. Adding a new event means adding two fields, one for each
		/// spelling, or code that expects both will find one missing.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14711 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexdrawcell-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4708 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexdrawcell-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4700 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexafterrowcolchange-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14697 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafterrowcolchange-correction");
		/// <summary>
		/// The ampersands further down, as in "mouseup&amp;down&amp;move" and "keyup&amp;down", are
		/// part of those literals, the same as the hyphens here.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4680 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexkeyupdownedit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14677 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexkeyupdownedit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14669 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexkeypressedit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4666 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexkeypressedit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4658 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexcombocloseup-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14655 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexcombocloseup-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14647 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforemousemove-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4644 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforemousemove-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14627 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforerowcolchange-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4624 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforerowcolchange-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14607 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexcellbuttonclick-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4604 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexcellbuttonclick-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4596 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexaftersort-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14593 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexaftersort-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14585 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforesort-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4582 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforesort-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4574 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforescroll-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14571 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforescroll-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14563 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexafterscroll-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4560 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafterscroll-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4552 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforecollapse-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14549 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforecollapse-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14541 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexaftercollapse-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4538 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexaftercollapse-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4530 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexcellchanged-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14527 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexcellchanged-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14501 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexstartedit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4498 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexstartedit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4490 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforeedit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14487 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforeedit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14479 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexafteredit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4476 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafteredit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4468 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexvalidateedit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14465 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexvalidateedit-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14457 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexafteruserresize-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4454 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafteruserresize-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4446 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforeuserresize-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14443 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforeuserresize-correction");
		/// <summary>
		/// Here the event words are not prefixed with "vsflex", unlike the pairs above. These are
		/// the literals "rubycalleventmouseup&amp;down&amp;move-correction" and
		/// "rubyeventmouseup&amp;down&amp;move-correction", with ampersands inside the names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14417 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventmouseup&down&move-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4414 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventmouseup&down&move-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14397 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventkeyup&down-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4394 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventkeyup&down-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4386 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventkeypress-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14383 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventkeypress-correction");
		/// <summary>
		/// After the last "-correction" pair the pattern changes. "default-rubycalleventfun",
		/// "&gt;&gt;apply-event-call", "rubyeventcorrection-justchangetodefaultwfcarguments",
		/// "default-rubyeventmigrationfun", "list" and "&gt;&gt;apply-event-decl" are single
		/// entries, not call/event pairs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4366 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14365 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
		/// <summary>
		/// The leading "&gt;&gt;" is part of the literal, so "&gt;&gt;apply-event-call" and
		/// "&gt;&gt;apply-event-decl" are looked up with those two characters included.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4364 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14361 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4360 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
		/// <summary>
		/// "list" is an ordinary entry here, looked up by the same getSymbol call as the rest.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14359 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m4358 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z14353 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
		/// <summary>
		/// "add-pre-stats" and "log-was-not-upgraded" follow as ordinary entries after this
		/// asterisk-marked name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13671 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3670 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-pre-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13643 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3632 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expresion");
		/// <summary>
		/// The colon names here, ":bit-or", ":cast", ":seq", ":==" and ":paren", together with
		/// ":not", ":valinarray", ":nop", ":funcall", ":id", ":dot", ":boolean", ":constructor" and
		/// ":?" further down, are kept as separate literals. ":valinarray" and "&amp;valinarray"
		/// differ only in their first character and still give two fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13603 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-or");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3602 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13599 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3542 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13541 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
		/// <summary>
		/// "wc" and "statement-opt" are plain names, initialized in textual order like the others.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13529 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13513 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13503 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-design-res-column-info-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3490 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		/// <summary>
		/// "b" is initialized before "a" because the initializers run in file order. No entry
		/// depends on another, so this order has no effect on any value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3458 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("b");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13457 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a");
		/// <summary>
		/// The "dot-x-" literals from here on ("stylesnormalimagealign", "stylesfixedtexteffect",
		/// "keyactiontab" and so on) are scattered between unrelated entries rather than grouped. A
		/// search for "dot-x-" finds all of them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3412 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-stylesnormalimagealign");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13385 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-stylesfixedtexteffect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13359 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-stylesnormaltexteffect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13343 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13303 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-keyactiontab");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13281 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-subtotalposition");
		/// <summary>
		/// ":?" is a two-character literal: a colon followed by a question mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13265 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13251 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-showbuttons");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13225 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-selectionmode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3196 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		/// <summary>
		/// "sc+extension-method-call" contains a plus sign inside the name. It is one literal, not
		/// an expression.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13195 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13177 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-scrollbars");
		/// <summary>
		/// "new" here and "old" in z13147 are bare words, distinct from the colon form ":new" held
		/// in m7840.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3152 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13147 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3144 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grid");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13143 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13117 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13091 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
		/// <summary>
		/// "map-horizontal-twips", "evaltwipstopixels" and "twips-to-pixelsx" (z15091, further up)
		/// are three separate literals with different spellings. Each gives its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3090 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-horizontal-twips");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3088 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("evaltwipstopixels");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3074 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("axis-x");
		/// <summary>
		/// "get-scalemode", "coord-pixel" and "coord-conv" are separate lookups.
		/// "standard-field-options-coord-conv" in m2796 is yet another, longer literal, not a
		/// combination of these.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13073 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-scalemode");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3072 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-pixel");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13069 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("coord-conv");
		/// <summary>
		/// "&amp;call" here and ":call" in z17589 differ only in the first character. They produce
		/// two distinct fields.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3038 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13035 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flags");
		/// <summary>
		/// "&amp;param-list" and "the-params" are single literals, each needing its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z13033 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m3030 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12999 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
		/// <summary>
		/// "value", "member-name" and "instance" are plain lowercase names, taken exactly as
		/// written.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2994 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2986 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12985 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
		/// <summary>
		/// "dot-x-allowmerging", "dot-x-highlight", "dot-x-focusrect" and "dot-x-trimming" continue
		/// the "dot-x-" entries, interleaved with other names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2960 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-allowmerging");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2936 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-highlight");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12861 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-focusrect");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12819 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-trimming");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2796 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options-coord-conv");
		/// <summary>
		/// "removeparenthesissimple" is written as one run of letters with no hyphens. A hyphenated
		/// spelling would name a different symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12787 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("removeparenthesissimple");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2786 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12785 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// "equal?" here and "equal-sized" in m5058 are two distinct literals, the first ending in
		/// a question mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2768 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12767 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
		/// <summary>
		/// "simplify-arithmetic-expression" sits between two colon names. Its position has no
		/// bearing on its value.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2766 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12765 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2764 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nop");
		/// <summary>
		/// "idname", "&amp;valinarray", "row" and "col" follow. "row" and "col" are also distinct
		/// from "rowsel", "colsel", "col1" and "col2" held elsewhere.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12749 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12747 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2744 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("row");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12743 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12727 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-borderstyle");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2690 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-color-prop");
		/// <summary>
		/// "dot-x-allowresizing" here and "dot-x-allow-resizing" in m2608 differ by one hyphen.
		/// They are two separate lookups, so code matching one spelling will not match the other.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2682 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-allowresizing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12659 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12643 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-autosearch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12627 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12625 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
		/// <summary>
		/// This is the hyphenated counterpart of the "dot-x-allowresizing" literal in m2682, and
		/// "dot-x-allow-freezing" follows the same hyphenated pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2608 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-allow-resizing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2592 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		/// <summary>
		/// ":=" and "&amp;=" are separate two-character literals, as is "=" in m7842.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2582 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2578 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dot-x-allow-freezing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2576 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12573 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12567 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// "-&gt;res" includes the arrow characters in the literal, and "res-grid" in m8210 is a
		/// different name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2566 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12565 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2564 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12561 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2558 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// "log-const-not-upgraded-func" is separate from "log-was-not-upgraded-func" in z12999,
		/// though both end in "-not-upgraded-func".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12427 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-const-not-upgraded-func");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2426 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
		/// <summary>
		/// ":boolean" here and "&amp;boolean" in z12627 differ only in the first character.
		/// "boolean?" in m5488 is a third, separate literal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2398 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2366 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2364 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		/// <summary>
		/// "epair", "extend", "segment" and "callxoperator" are plain names. "segment" is distinct
		/// from "segment-length" in m5636 and "map-segment" in m2338.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12361 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2360 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2356 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12355 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2350 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		/// <summary>
		/// "functor", "rest" and "new-rest" are separate entries. "rest" does not stand for
		/// "new-rest" or the reverse.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12343 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2342 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2338 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12337 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12333 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// "eval" and "eval-depth-first" are two literals. The second is not derived from the
		/// first.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2332 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12331 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m2328 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// "*deff-identation*" is the last entry with a descriptive literal. The remaining entries
		/// pass a literal that matches their own field identifier.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z12327 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
		/// <summary>
		/// From here to the end, each field's literal is identical to its own identifier, for
		/// example z11765 holds the name "z11765". Renaming one of these fields without changing
		/// its literal breaks that match.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11765 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z11765");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1768 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m1768");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1764 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m1764");
		/// <summary>
		/// m1770 comes after m1764 and m1768 even though its number is larger, which confirms that
		/// the file keeps no numeric order. Initialization order is still simply top to bottom.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom m1770 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("m1770");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11737 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z11737");
		/// <summary>
		/// This is the last initializer to run. The type initializer completes, and the fields
		/// become readable, only after this getSymbol call returns.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom z11775 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("z11775");
	}
}
