/*
 * Caches, in 239 public static fields, the SymbolAtom objects that Kablok's SymbolTable.getSymbol
 * returns for a fixed list of names, so other code can reach those atoms through a C# field rather
 * than a string lookup. The class has no instance state: the constructor is empty and every member
 * is static, so callers read VsFlexGridSymbols.SomeField directly. The runtime runs all the
 * initializers once, top to bottom, at or before the first read of any field, so the whole list is
 * looked up together. If one getSymbol call throws, the type fails to initialize and every later
 * access throws TypeInitializationException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.ExtensibilityRules
{
	/// <summary>
	/// Serialization covers instance fields only, and this class declares none, so a serialized
	/// instance carries no symbols; a process that loads the type fills the static fields by
	/// running the getSymbol calls itself.
	/// </summary>
	[Serializable()]
	public class VsFlexGridSymbols
	{
		/// <summary>
		/// Nothing is set up here: the atoms live in static fields and are read through the class
		/// name, so no instance is needed to reach them and constructing one adds no state.
		/// </summary>
		public VsFlexGridSymbols()
		{
		}

		/// <summary>
		/// Each field holds the atom returned for the string literal passed to getSymbol. The
		/// lookup uses that string, not the field name, so code that matches symbols by text has to
		/// spell them exactly as written in this list: all lower case, with any asterisks, colons,
		/// ampersands, arrows, underscores or question marks kept. The asterisks around this first
		/// name are part of it.
		/// </summary>
		public static SymbolAtom CommandLineArgumentsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*command-line-arguments*");
		/// <summary>
		/// Static initializers run under the runtime's type-initialization lock, so another thread
		/// that reads any field during the first use waits until all the lookups are done instead
		/// of finding an unset field. The field AtomS is looked up as the bare string "s".
		/// </summary>
		public static SymbolAtom AtomS = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		/// <summary>
		/// Field names and strings do not map letter for letter: RNumber stands for "r-number" and
		/// RString below for "r-string", so search by the hyphenated string to find every place the
		/// same name is spelled out.
		/// </summary>
		public static SymbolAtom RNumber = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-number");
		/// <summary>
		/// Punctuation such as "/" here and "+" a few lines down is passed to getSymbol like any
		/// other name, so each of these operators has its own field just as the word names do.
		/// </summary>
		public static SymbolAtom Slash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("/");
		public static SymbolAtom Round = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("round");
		/// <summary>
		/// Twips and TwipsToPixelsX map to "twips" and "twips-to-pixelsx"; the second string ends
		/// in "pixelsx" with no hyphen before the x, so a matching rule has to use that exact
		/// spelling.
		/// </summary>
		public static SymbolAtom Twips = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("twips");
		public static SymbolAtom TwipsToPixelsX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("twips-to-pixelsx");
		public static SymbolAtom RString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-string");
		/// <summary>
		/// "column-info-value" here, "column-headers-info" and "get-design-res-column-info-value"
		/// below are three separate names even though they share words, and each has its own field.
		/// </summary>
		public static SymbolAtom ColumnInfoValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column-info-value");
		public static SymbolAtom Plus = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
		/// <summary>
		/// ColHeaderName holds "col-header-name", which is abbreviated and singular;
		/// "column-header-names" further on is a different name with its own field,
		/// ColumnHeaderNames.
		/// </summary>
		public static SymbolAtom ColHeaderName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col-header-name");
		public static SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static SymbolAtom ColumnIndex = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column-index");
		public static SymbolAtom ColumnHeadersInfo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column-headers-info");
		/// <summary>
		/// Six names in this run end in "-value-string": cell-width, col-width-max, col-width-min,
		/// frozen-cols, fixed-cols and cols-count. "format-string-value" further down has a
		/// different ending and is not one of them.
		/// </summary>
		public static SymbolAtom CellWidthValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cell-width-value-string");
		public static SymbolAtom ColWidthMaxValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col-width-max-value-string");
		/// <summary>
		/// The "-&gt;" at the start is part of the name, so "-&gt;res-literal-twips-to-pixels" is
		/// looked up whole; the shorter "-&gt;res" near the end of the list is a separate name with
		/// its own field, ResArrow.
		/// </summary>
		public static SymbolAtom ResLiteralTwipsToPixels = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res-literal-twips-to-pixels");
		public static SymbolAtom ColWidthMinValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col-width-min-value-string");
		public static SymbolAtom FrozenColsValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("frozen-cols-value-string");
		public static SymbolAtom FixedColsValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-cols-value-string");
		/// <summary>
		/// "get-design-property-value" and "get-design-res-column-info-value" further down are
		/// separate names despite the shared "get-design-" start.
		/// </summary>
		public static SymbolAtom GetDesignPropertyValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-design-property-value");
		/// <summary>
		/// "number-&gt;string" carries its arrow in the middle of the name, so the whole string,
		/// arrow included, is the lookup key.
		/// </summary>
		public static SymbolAtom NumberToString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		public static SymbolAtom ColsCountValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cols-count-value-string");
		/// <summary>
		/// "segment-remove-last-item-if-empty-string" is one long name passed whole; "split-string"
		/// and "segment-ref" after it are separate entries.
		/// </summary>
		public static SymbolAtom SegmentRemoveLastItemIfEmptyString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-remove-last-item-if-empty-string");
		public static SymbolAtom SplitString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("split-string");
		public static SymbolAtom SegmentRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
		public static SymbolAtom ColumnHeaderNames = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("column-header-names");
		public static SymbolAtom FormatStringValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format-string-value");
		/// <summary>
		/// "&amp;string" keeps its leading ampersand. "&amp;dot", "&amp;type", "&amp;id" and
		/// "&amp;type-dot" further down take the same form and are distinct from ":dot", ":id",
		/// "type" and "string", which have fields of their own.
		/// </summary>
		public static SymbolAtom AmpersandString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static SymbolAtom ForceTypeExtMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type-ext-method");
		public static SymbolAtom Instance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
		/// <summary>
		/// "*helpers*" is looked up with its asterisks, as are "*command-line-arguments*",
		/// "*generate-csharp*", "*library-type-member-corrections*" and "*deff-identation*"
		/// elsewhere in the list.
		/// </summary>
		public static SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		/// <summary>
		/// "sc+extension-method-call" has a plus sign inside it; the whole string is one name,
		/// separate from the bare "+" held in Plus.
		/// </summary>
		public static SymbolAtom ScPlusExtensionMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
		public static SymbolAtom GetDesignResColumnInfoValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-design-res-column-info-value");
		/// <summary>
		/// From here on most event names come in threes: a "rubycallevent…-correction" name, a
		/// "rubyevent…-correction" name and a "rubyevent…-correction-parametercorrection" name,
		/// each in its own field. The three for one event sit near each other, though not always in
		/// the same order, and other names are mixed in between them.
		/// </summary>
		public static SymbolAtom RubyCallEventVsFlexAfterUserResizeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexafteruserresize-correction");
		public static SymbolAtom RubyEventVsFlexAfterUserResizeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafteruserresize-correction");
		public static SymbolAtom RubyEventVsFlexAfterUserResizeParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafteruserresize-correction-parametercorrection");
		/// <summary>
		/// "compname" here and "comp-name" below differ only by the hyphen and are held in separate
		/// fields, CompName and CompHyphenName.
		/// </summary>
		public static SymbolAtom CompName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compname");
		public static SymbolAtom RubyCallEventVsFlexBeforeScrollCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforescroll-correction");
		public static SymbolAtom RubyEventVsFlexBeforeScrollCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforescroll-correction");
		public static SymbolAtom RubyEventVsFlexBeforeScrollParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforescroll-correction-parametercorrection");
		/// <summary>
		/// "rubycalleventvsflexscroll_cellrange" uses an underscore where the neighbouring event
		/// names use hyphens, and this class has no "rubyevent…" or "-parametercorrection" entry to
		/// go with it.
		/// </summary>
		public static SymbolAtom RubyCallEventVsFlexScrollCellRange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexscroll_cellrange");
		public static SymbolAtom Default = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
		/// <summary>
		/// StringType holds the plain name "string"; "&amp;string" and "string?" elsewhere are
		/// different names.
		/// </summary>
		public static SymbolAtom StringType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static SymbolAtom CompHyphenName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comp-name");
		public static SymbolAtom RubyCallEventVsFlexAfterScrollCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexafterscroll-correction");
		public static SymbolAtom RubyEventVsFlexAfterScrollCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafterscroll-correction");
		/// <summary>
		/// "newleftcol", "newtoprow", "oldleftcol" and "oldtoprow" are written as single words with
		/// no separators; "newcol", "newrow", "oldcol", "oldrow", "newcellrange" and "oldcellrange"
		/// later on follow the same style.
		/// </summary>
		public static SymbolAtom NewLeftCol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newleftcol");
		public static SymbolAtom NewTopRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newtoprow");
		public static SymbolAtom OldLeftCol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldleftcol");
		public static SymbolAtom OldTopRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldtoprow");
		/// <summary>
		/// This third after-scroll name is split from its two siblings by the four row and column
		/// names above.
		/// </summary>
		public static SymbolAtom RubyEventVsFlexAfterScrollParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafterscroll-correction-parametercorrection");
		/// <summary>
		/// The draw-cell call and event names come first, and their parametercorrection name
		/// appears only after the numbered names, the edge names and "hdc".
		/// </summary>
		public static SymbolAtom RubyCallEventVsFlexDrawCellCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexdrawcell-correction");
		public static SymbolAtom RubyEventVsFlexDrawCellCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexdrawcell-correction");
		public static SymbolAtom Done = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("done");
		/// <summary>
		/// "type8" and "f8" begin a series running down to "type1" and "f1", declared as
		/// typeN-then-fN pairs in descending order and scattered through the rest of the list.
		/// </summary>
		public static SymbolAtom Type8 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type8");
		public static SymbolAtom F8 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f8");
		/// <summary>
		/// "bottom", "right", "top" and "left" are plain lower-case words, each with its own field,
		/// placed between the numbered pairs.
		/// </summary>
		public static SymbolAtom Bottom = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bottom");
		public static SymbolAtom Type7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type7");
		public static SymbolAtom F7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f7");
		public static SymbolAtom Right = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("right");
		public static SymbolAtom Type6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type6");
		public static SymbolAtom F6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f6");
		public static SymbolAtom Top = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top");
		public static SymbolAtom Left = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left");
		public static SymbolAtom Hdc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hdc");
		public static SymbolAtom RubyEventVsFlexDrawCellParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexdrawcell-correction-parametercorrection");
		/// <summary>
		/// ":char" is the first of the colon names; each such field ends in Keyword, and the colon
		/// is part of the string, so ":param" and "param", ":id" and "&amp;id", ":dot" and
		/// "&amp;dot" are three pairs of distinct names.
		/// </summary>
		public static SymbolAtom CharKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char");
		/// <summary>
		/// GetTypeSymbol holds "get-type", while TypeSymbol further down holds plain "type"; choose
		/// between them by the string, not by the field name.
		/// </summary>
		public static SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		/// <summary>
		/// Names ending in "?" ("equal?", "number?", "starts-with?", "string?", "string-ci=?") keep
		/// the question mark in the lookup.
		/// </summary>
		public static SymbolAtom EqualP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static SymbolAtom ThirdParam = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("third-param");
		public static SymbolAtom RubyCallEventVsFlexKeyPressEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexkeypressedit-correction");
		public static SymbolAtom RubyEventVsFlexKeyPressEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexkeypressedit-correction");
		/// <summary>
		/// "*generate-csharp*" sits between the key-press names; its asterisks are part of the
		/// string.
		/// </summary>
		public static SymbolAtom GenerateCSharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static SymbolAtom KeyAscii = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("keyascii");
		/// <summary>
		/// All three key-press strings say "keypressedit", but this field's name has no "Edit" in
		/// it; link it to RubyCallEventVsFlexKeyPressEditCorrection and
		/// RubyEventVsFlexKeyPressEditCorrection by the string.
		/// </summary>
		public static SymbolAtom RubyEventVsFlexKeyPressParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexkeypressedit-correction-parametercorrection");
		public static SymbolAtom RubyCallEventVsFlexAfterRowColChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexafterrowcolchange-correction");
		public static SymbolAtom RubyEventVsFlexAfterRowColChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafterrowcolchange-correction");
		public static SymbolAtom RubyEventVsFlexAfterRowColChangeParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafterrowcolchange-correction-parametercorrection");
		/// <summary>
		/// "rangeargs", "rowcolargs", "beforemousedownargs", "mouseargs", "theargs" and "args" are
		/// six separate names, each in its own field.
		/// </summary>
		public static SymbolAtom RangeArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rangeargs");
		public static SymbolAtom NewCellRange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newcellrange");
		public static SymbolAtom OldCellRange = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldcellrange");
		public static SymbolAtom RubyCallEventVsFlexBeforeRowColChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforerowcolchange-correction");
		public static SymbolAtom RubyEventVsFlexBeforeRowColChangeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforerowcolchange-correction");
		public static SymbolAtom NewCol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newcol");
		public static SymbolAtom NewRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newrow");
		public static SymbolAtom OldCol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldcol");
		public static SymbolAtom OldRow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldrow");
		/// <summary>
		/// The string says "beforerowcolchange", while this field's name drops "Change"; it is the
		/// third name of the before-row-col-change group declared a few lines above.
		/// </summary>
		public static SymbolAtom RubyEventVsFlexBeforeRowColParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforerowcolchange-correction-parametercorrection");
		public static SymbolAtom RubyCallEventVsFlexCellButtonClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexcellbuttonclick-correction");
		public static SymbolAtom RubyEventVsFlexCellButtonClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexcellbuttonclick-correction");
		public static SymbolAtom RubyEventVsFlexCellButtonClickParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexcellbuttonclick-correction-parametercorrection");
		public static SymbolAtom GetEventComponent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-event-component");
		public static SymbolAtom RubyCallEventVsFlexValidateEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexvalidateedit-correction");
		public static SymbolAtom RubyEventVsFlexValidateEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexvalidateedit-correction");
		public static SymbolAtom RubyEventVsFlexValidateEditParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexvalidateedit-correction-parametercorrection");
		public static SymbolAtom RubyCallEventVsFlexBeforeUserResizeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforeuserresize-correction");
		public static SymbolAtom RubyEventVsFlexBeforeUserResizeCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforeuserresize-correction");
		public static SymbolAtom RubyEventVsFlexBeforeUserResizeParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforeuserresize-correction-parametercorrection");
		public static SymbolAtom RubyCallEventVsFlexStartEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexstartedit-correction");
		public static SymbolAtom RubyEventVsFlexStartEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexstartedit-correction");
		public static SymbolAtom RubyEventVsFlexStartEditParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexstartedit-correction-parametercorrection");
		/// <summary>
		/// ":*", ":bit-or", ":paren", ":bit-and" and ":-" combine the colon with an operator or
		/// word; "&gt;" below has no colon and is a separate kind of entry.
		/// </summary>
		public static SymbolAtom StarKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":*");
		public static SymbolAtom BitOrKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-or");
		public static SymbolAtom GreaterThan = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		public static SymbolAtom ParenKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":paren");
		/// <summary>
		/// "val" is its own name, separate from ":valinarray" further down.
		/// </summary>
		public static SymbolAtom Val = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		public static SymbolAtom NumberP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		public static SymbolAtom StartsWithP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("starts-with?");
		/// <summary>
		/// AtomK is looked up as "k"; the Atom prefix, also used by AtomS, AtomS1, AtomS2 and
		/// AtomX, is never part of the string. "keys" on the next line is a separate name.
		/// </summary>
		public static SymbolAtom AtomK = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("k");
		public static SymbolAtom Keys = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("keys");
		public static SymbolAtom RubyCallEventVsFlexKeyUpDownEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexkeyupdownedit-correction");
		public static SymbolAtom RubyEventVsFlexKeyUpDownEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexkeyupdownedit-correction");
		public static SymbolAtom KeyCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("keycode");
		/// <summary>
		/// As with the key-press group, the string reads "keyupdownedit" while the field name
		/// leaves out "Edit".
		/// </summary>
		public static SymbolAtom RubyEventVsFlexKeyUpDownParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexkeyupdownedit-correction-parametercorrection");
		public static SymbolAtom RowColArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rowcolargs");
		public static SymbolAtom RubyCallEventVsFlexComboCloseUpCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexcombocloseup-correction");
		public static SymbolAtom RubyEventVsFlexComboCloseUpCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexcombocloseup-correction");
		/// <summary>
		/// "finishedit" is one run-together word, not a hyphenated name.
		/// </summary>
		public static SymbolAtom FinishEdit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finishedit");
		public static SymbolAtom RubyEventVsFlexComboCloseUpParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexcombocloseup-correction-parametercorrection");
		/// <summary>
		/// "map-mouse-button-constant" is declared just before the mouse argument names but is a
		/// separate hyphenated name.
		/// </summary>
		public static SymbolAtom MapMouseButtonConstant = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-mouse-button-constant");
		public static SymbolAtom BeforeMouseDownArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("beforemousedownargs");
		public static SymbolAtom MouseArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mouseargs");
		public static SymbolAtom RubyCallEventVsFlexBeforeMouseMoveCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforemousemove-correction");
		public static SymbolAtom RubyEventVsFlexBeforeMouseMoveCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforemousemove-correction");
		/// <summary>
		/// ":double" and ":bit-and" are colon names like ":integer" and ":boolean" elsewhere, each
		/// with a Keyword field.
		/// </summary>
		public static SymbolAtom DoubleKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
		public static SymbolAtom BitAndKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":bit-and");
		public static SymbolAtom Type5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type5");
		public static SymbolAtom F5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f5");
		public static SymbolAtom Y = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static SymbolAtom Type4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type4");
		public static SymbolAtom F4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f4");
		public static SymbolAtom Shift = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shift");
		public static SymbolAtom Button = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("button");
		public static SymbolAtom RubyEventVsFlexBeforeMouseMoveParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforemousemove-correction-parametercorrection");
		/// <summary>
		/// "s1", "s2" and "rest2" are separate from "s", "rest" and "new-rest", which have fields
		/// of their own.
		/// </summary>
		public static SymbolAtom AtomS1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static SymbolAtom AtomS2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static SymbolAtom Rest2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest2");
		public static SymbolAtom StringP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		/// <summary>
		/// "string-ci=?" carries both "=" and "?" inside the name.
		/// </summary>
		public static SymbolAtom StringCiEqualP = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-ci=?");
		public static SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
		/// <summary>
		/// In the before-edit group the "rubyevent" name is declared ahead of the "rubycallevent"
		/// name, with "get-new-var-name" and "theargs" between them.
		/// </summary>
		public static SymbolAtom RubyEventVsFlexBeforeEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforeedit-correction");
		public static SymbolAtom GetNewVarName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-var-name");
		public static SymbolAtom TheArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("theargs");
		public static SymbolAtom RubyCallEventVsFlexBeforeEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforeedit-correction");
		public static SymbolAtom RubyEventVsFlexBeforeEditParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforeedit-correction-parametercorrection");
		public static SymbolAtom RubyCallEventVsFlexBeforeSortCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforesort-correction");
		public static SymbolAtom RubyEventVsFlexBeforeSortCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforesort-correction");
		public static SymbolAtom RubyEventVsFlexBeforeSortParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforesort-correction-parametercorrection");
		public static SymbolAtom RubyCallEventVsFlexAfterSortCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexaftersort-correction");
		public static SymbolAtom RubyEventVsFlexAfterSortCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexaftersort-correction");
		/// <summary>
		/// ":cast" is a colon name while "order" on the next line is a plain word; both are
		/// separate entries.
		/// </summary>
		public static SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static SymbolAtom Order = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("order");
		public static SymbolAtom RubyEventVsFlexAfterSortParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexaftersort-correction-parametercorrection");
		/// <summary>
		/// The before-collapse call name comes first; its event name follows only after the ":=",
		/// ":finally", ":catches" and ":try" names and two cancel names, and its
		/// parametercorrection name comes later still.
		/// </summary>
		public static SymbolAtom RubyCallEventVsFlexBeforeCollapseCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexbeforecollapse-correction");
		public static SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static SymbolAtom FinallyKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":finally");
		public static SymbolAtom CatchesKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":catches");
		public static SymbolAtom TryKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":try");
		/// <summary>
		/// "get-cancel-name", "cancelname" and "cancel" are three distinct names with three fields.
		/// </summary>
		public static SymbolAtom GetCancelName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-cancel-name");
		public static SymbolAtom CancelName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancelname");
		public static SymbolAtom RubyEventVsFlexBeforeCollapseCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforecollapse-correction");
		public static SymbolAtom BooleanKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
		public static SymbolAtom Cancel = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cancel");
		public static SymbolAtom Type3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type3");
		public static SymbolAtom F3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f3");
		public static SymbolAtom RubyEventVsFlexBeforeCollapseParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexbeforecollapse-correction-parametercorrection");
		public static SymbolAtom RubyCallEventVsFlexAfterCollapseCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexaftercollapse-correction");
		public static SymbolAtom RubyEventVsFlexAfterCollapseCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexaftercollapse-correction");
		public static SymbolAtom RubyEventVsFlexAfterCollapseParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexaftercollapse-correction-parametercorrection");
		public static SymbolAtom Position = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("position");
		/// <summary>
		/// The cell-changed group has ":valinarray", ":?" and "state" between its event name and
		/// its parametercorrection name.
		/// </summary>
		public static SymbolAtom RubyCallEventVsFlexCellChangedCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexcellchanged-correction");
		public static SymbolAtom RubyEventVsFlexCellChangedCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexcellchanged-correction");
		public static SymbolAtom ValInArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static SymbolAtom QuestionKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":?");
		public static SymbolAtom State = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("state");
		public static SymbolAtom RubyEventVsFlexCellChangedParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexcellchanged-correction-parametercorrection");
		/// <summary>
		/// ":param" here, "params" just below and "param" near the end of the list are three
		/// different names.
		/// </summary>
		public static SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
		public static SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		/// <summary>
		/// "change-calleventparams" is partly hyphenated, while "changerubyeventparamstowfcevents"
		/// below is a single word with no hyphens.
		/// </summary>
		public static SymbolAtom ChangeCallEventParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("change-calleventparams");
		public static SymbolAtom CallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static SymbolAtom FunctionRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("function-ref");
		public static SymbolAtom Params = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static SymbolAtom Exp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		/// <summary>
		/// The after-edit group is the most spread out: its call name here, its event name after
		/// the sub-declaration names, and its parametercorrection name after the row, column and
		/// numbered names.
		/// </summary>
		public static SymbolAtom RubyCallEventVsFlexAfterEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventvsflexafteredit-correction");
		public static SymbolAtom HandlesName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handles-name");
		public static SymbolAtom Imps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("imps");
		public static SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static SymbolAtom Modifiers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifiers");
		/// <summary>
		/// ":vb-sub-decl", ":constructor" and ":vb-arg" keep both the colon and the hyphens in the
		/// lookup.
		/// </summary>
		public static SymbolAtom VbSubDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
		public static SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static SymbolAtom ChangeRubyEventParamsToWfcEvents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changerubyeventparamstowfcevents");
		public static SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
		/// <summary>
		/// "get-component-id" and "component-name" are separate from "compname" and "comp-name"
		/// above.
		/// </summary>
		public static SymbolAtom GetComponentId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-component-id");
		public static SymbolAtom ComponentName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("component-name");
		public static SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static SymbolAtom Body = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("body");
		public static SymbolAtom RubyEventVsFlexAfterEditCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafteredit-correction");
		public static SymbolAtom EventParamName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eventparamname");
		public static SymbolAtom IntegerKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
		public static SymbolAtom Col = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("col");
		public static SymbolAtom Type2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type2");
		public static SymbolAtom F2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f2");
		public static SymbolAtom VbArgKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
		public static SymbolAtom Row = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("row");
		public static SymbolAtom Type1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type1");
		public static SymbolAtom F1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f1");
		public static SymbolAtom Args = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		public static SymbolAtom RubyEventVsFlexAfterEditParameterCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventvsflexafteredit-correction-parametercorrection");
		/// <summary>
		/// "vsflexgrid_clear_rule_what" and "vsflexgrid_clear_rule_where" use underscores
		/// throughout, unlike the hyphenated names around them.
		/// </summary>
		public static SymbolAtom VsFlexGridClearRuleWhat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vsflexgrid_clear_rule_what");
		/// <summary>
		/// ResArrow holds the short "-&gt;res", which is not the same name as
		/// "-&gt;res-literal-twips-to-pixels" near the top.
		/// </summary>
		public static SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static SymbolAtom Wc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wc");
		/// <summary>
		/// ":-", ":id", ":dot" and ":funcall" are colon names; ":id" and ":dot" each have an
		/// ampersand counterpart just below.
		/// </summary>
		public static SymbolAtom MinusKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
		public static SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static SymbolAtom Grid = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("grid");
		public static SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// AmpersandDot holds "&amp;dot"; AmpersandTypeDot further down holds "&amp;type-dot", a
		/// separate name.
		/// </summary>
		public static SymbolAtom AmpersandDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static SymbolAtom Version = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("version");
		public static SymbolAtom Param = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		public static SymbolAtom VsFlexGridClearRuleWhere = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vsflexgrid_clear_rule_where");
		public static SymbolAtom AmpersandType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static SymbolAtom AmpersandId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static SymbolAtom AmpersandTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		/// <summary>
		/// "*library-type-member-corrections*" is looked up with its asterisks, like the other
		/// starred names in this list.
		/// </summary>
		public static SymbolAtom LibraryTypeMemberCorrections = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*library-type-member-corrections*");
		public static SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		/// <summary>
		/// "rest" and "new-rest" are separate from "rest2" above.
		/// </summary>
		public static SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static SymbolAtom AtomX = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// "eval" and "eval-depth-first" are two distinct names.
		/// </summary>
		public static SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// "*deff-identation*" is spelled exactly as shown, asterisks included; a lookup with any
		/// other spelling passes a different string.
		/// </summary>
		public static SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
