/*
 * Exposes, as public static fields of one class, the SymbolAtom objects that the parser's
 * SymbolTable.getSymbol returns for a fixed list of texts, so other C# code can name each symbol
 * through a field instead of repeating its text. No method or constructor body is declared, so all
 * the work is done by the static field initializers. C# runs these once per loaded type, in
 * declaration order, at some point before the first read of any of these fields. No initializer
 * reads another field, so the only order among them is the order of the getSymbol calls. Field
 * names and texts often differ, because markers such as a leading colon or ampersand, a trailing
 * question mark or surrounding asterisks are either spelled out or dropped in the name, so the
 * string argument, not the field name, says which symbol a field holds.
 */
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Zenletia.VBUpgrade.Closures11
{
	/// <summary>
	/// The attribute lets instances be serialized, but every field here is static and this kind of
	/// serialization carries only instance fields, so no atom is ever part of serialized data; a
	/// process that deserializes gets the atoms from its own run of the initializers.
	/// </summary>
	[Serializable]
	public class KeywordSymbols
	{
		/// <summary>
		/// First initializer in declaration order, so this getSymbol call comes before all the
		/// others. If any initializer in the class throws, the runtime reports it as a
		/// TypeInitializationException, and every later read of any field of this class in the same
		/// process throws that again.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Interval =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("interval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stop =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stop");
		/// <summary>
		/// The bare text "number" is distinct from "number?" in NumberQuery and from
		/// "number-&gt;string" in NumberToString, so choosing among the three fields means choosing
		/// among those exact strings.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Number =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pmt =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pmt");
		/// <summary>
		/// Like OldPathname and Pathname, the text is one run of lower-case letters with no hyphen
		/// ("newpathname"), even though the field name splits it into words; a hyphenated spelling
		/// would be a different text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewPathname =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("newpathname");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldPathname =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("oldpathname");
		/// <summary>
		/// The text starts with a colon, yet this field lacks the Keyword suffix that other colon
		/// texts get, such as ":integer" in IntegerKeyword or ":new" in NewKeyword, so a search by
		/// suffix misses it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Constructor =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		/// <summary>
		/// A trailing question mark in the text becomes a Query suffix on the field name.
		/// ButtonsQuery ("buttons?") and Buttons ("buttons") differ only by that mark, and so do
		/// the context, helpfile, size, colordepth, x and y pairs.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ButtonsQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buttons?");
		/// <summary>
		/// The text "default?" pairs with DefaultName, which holds the plain "default", not with a
		/// field named Default.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpfileQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("helpfile?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContextQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("context?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Context =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("context");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpfile =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("helpfile");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Buttons =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buttons");
		/// <summary>
		/// The whole phrase, hyphens and trailing question mark included, is the text, and any
		/// change in its spelling hands getSymbol a different string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentMigrationToNetCoreQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("current-migration-to-net-core?");
		/// <summary>
		/// A leading ampersand in the text usually becomes a Type suffix on the field name, as with
		/// "&amp;boolean" here. BooleanQuery holds "&amp;boolean?", and VbBooleanType holds
		/// "vb-boolean-type", which has no ampersand.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
		/// <summary>
		/// The text is "abrev", shorter than the field name suggests, so a lookup by the full word
		/// would not reach this symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Abbreviation =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("abrev");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Month =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("month");
		/// <summary>
		/// Four date texts exist side by side: "date" here, "&amp;date" in DateType, "&amp;date?"
		/// in DateQuery and "vb-date-type" in VbDateType; only the markers tell them apart.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Date =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Path =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("path");
		/// <summary>
		/// Hyphenated texts map to field names by dropping each hyphen and capitalizing the word
		/// after it, so "reinvest-rate" becomes ReinvestRate and "finance-rate" becomes
		/// FinanceRate.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReinvestRate =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reinvest-rate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinanceRate =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("finance-rate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Values =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("values");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Time =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("time");
		/// <summary>
		/// Its text is "is-vb-numeric-type?". VbNumericType holds "vb-numeric-type" and
		/// RNumericType holds "r-numeric-type", making three distinct strings around the same stem.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbNumericTypeQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-numeric-type?");
		/// <summary>
		/// Value ("value"), Val ("val"), ConstValue ("const-value") and ItemValue ("item-value")
		/// are separate texts, since each initializer passes its own string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
		/// <summary>
		/// Texts starting with "str" are spelled two ways: hyphenated in "str-pattern", "str-ref"
		/// and "str-res", and run together in "str1", "str2", "strmatch" and "strcheck". The field
		/// names hide this difference, so copy the string itself when a new reference is needed.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrPattern =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-pattern");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrRef =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-ref");
		/// <summary>
		/// The text "len-opt" is one of three len texts, alongside "len" in Len and "len-res" in
		/// LenRes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LenOpt =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("len-opt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheId =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-id");
		/// <summary>
		/// Integer appears in four texts: ":integer" here, "&amp;integer" in IntegerType,
		/// "integer?" in IntegerQuery and "&amp;integer?" in IntegerTypeQuery.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Res =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res");
		/// <summary>
		/// Holds "log-was-not-upgraded". LogmWasNotUpgraded holds "logm-was-notupgrated", which
		/// differs from this text beyond the extra m, so the two names do not map to their texts by
		/// one rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		/// <summary>
		/// Four related texts stay distinct: "exp-orig" here, "exp" in Exp, "expr" in Expr and
		/// "expression" in Expression.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpOrig =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp-orig");
		/// <summary>
		/// A plus sign inside the text, as in "sc+field-ref", is dropped from the field name like a
		/// hyphen. ScExtensionMethodCall, ScMethodCall and ScFunCall follow the same "sc+" pattern.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFieldRef =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+field-ref");
		/// <summary>
		/// The const group uses three forms of one stem: "is-const?" here, "get-const-value" in
		/// GetConstValue and "const-value" in ConstValue.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsConstQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-const?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstValue =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-const-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstValue =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-value");
		/// <summary>
		/// An arrow inside the text is written as To in the field name, so "number-&gt;string"
		/// gives NumberToString and "-&gt;res" gives ToRes.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberToString =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number->string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string?");
		/// <summary>
		/// Prefix holds the single word "prefix", while GetResPicturePrefix holds
		/// "getrespictureprefix", a run of letters with no hyphens.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prefix =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prefix");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("integer?");
		/// <summary>
		/// Only the first word of "is-loadresconstants?" is set off by a hyphen; the rest runs
		/// together, so the capitals in the field name have no hyphens behind them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsLoadResConstantsQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-loadresconstants?");
		/// <summary>
		/// The text is "is-avalidrespicturevalue?", which has an "a" before "valid" that the field
		/// name leaves out; getSymbol receives the string, not the name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsValidResPictureValueQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-avalidrespicturevalue?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetResPicturePrefix =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getrespictureprefix");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":curly");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":string");
		/// <summary>
		/// The dimension texts are ":dimensions" here, "dimensions" in Dimensions and the singular
		/// "dimension" in Dimension.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionsKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dimensions");
		/// <summary>
		/// Three array texts differ by marker: ":array" here, "&amp;array" in AmpArray, and
		/// "array-type" in ArrayType, which has no ampersand despite its name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeLoadPicture =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-load-picture");
		/// <summary>
		/// The text is "mark-current-file-as-shared-file-with-resources-if-needed". The field name
		/// stops after SharedFile, so the closing words exist only in the string.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MarkCurrentFileAsSharedFile =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mark-current-file-as-shared-file-with-resources-if-needed");
		/// <summary>
		/// The "get-" prefix is the only difference between this text and the one held by
		/// ResourcesNameFinal.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetResourcesNameFinal =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-resources-name-final");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResourcesNameFinal =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("resources-name-final");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Format =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("format");
		/// <summary>
		/// Index holds "index" and Idx holds "idx"; these are two separate texts, not one text
		/// spelled two ways.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Filename =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filename");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SizeQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size?");
		/// <summary>
		/// Both "colordepth?" and "colordepth" are written without a hyphen, even though the field
		/// names capitalize Depth.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorDepthQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("colordepth?");
		/// <summary>
		/// XQuery, YQuery, X and Y hold one-letter texts with or without the question mark. Xpos
		/// and Ypos hold "xpos" and "ypos", which are further texts, not forms of these.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Y =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ColorDepth =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("colordepth");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Size =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("size");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PresumedControlArrayName =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("presumed-control-array-name");
		/// <summary>
		/// Texts starting with "sw-feature+" appear here and in SwFeatureMidLeftRightSubstring,
		/// SwFeatureMidLeftRightHelpers and SwFeatureAdodb; their field names drop the plus signs
		/// and shorten the rest.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureLoadByHelper =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+load-by-helper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScExtensionMethodCall =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
		/// <summary>
		/// Texts wrapped in asterisks, such as "*statements-control*", map to field names that drop
		/// the asterisks and add no suffix. OptionsBase, SwitchableFeatureManager, SymbolTable,
		/// GenerateCsharp, SelectiveRulesManager, Helpers, MapsTable and DeffIdentation follow the
		/// same rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementsControl =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentCurrentStatement =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comment-current-statement");
		/// <summary>
		/// Some texts start with "logm-" and others with "log-". This field,
		/// LogmNullBehaviorChange, LogmErrorBehaviorDifferent, LogmFunctionNotSupported and
		/// LogmFunctionParameterRemoved hold the "logm-" texts, which their names mark with Logm.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmWasNotUpgraded =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-was-notupgrated");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetOnlyType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-only-type");
		/// <summary>
		/// The text "is-a-form?" keeps the single letter "a" as its own hyphenated word, shown as A
		/// in the field name; Form holds the plain "form".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsAFormQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-a-form?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Form =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Container =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("container");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BangType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&bang");
		/// <summary>
		/// N is one of the fields whose text is a single lower-case letter; R, S, T, L, X and Y are
		/// the others. Each of their field names is that letter in upper case.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom N =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayName =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-name");
		/// <summary>
		/// Ctrl ("ctrl"), CtrlArray ("ctrl-array") and FixedCtrlArray ("fixed-ctrl-array") keep the
		/// short "ctrl" form in both the text and the name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ctrl =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FixedCtrlArray =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixed-ctrl-array");
		/// <summary>
		/// A Type suffix on a field name does not always mean an ampersand text. This field holds
		/// "control-type", and ParamType, ArrayType, AType and MigratedType likewise hold
		/// hyphenated texts without a marker.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-type");
		/// <summary>
		/// In expressions inside this class, the simple name Type binds to this field, not to
		/// System.Type from the using directive; System.Type is still reached in type positions or
		/// by its full name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Type =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CtrlArray =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ctrl-array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Idx =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("idx");
		/// <summary>
		/// The text "sw-feature+mid+left+right+to+substring" matches the one in
		/// SwFeatureMidLeftRightHelpers up to its last segment, which is "substring" here and
		/// "helpers" there; the field names drop the "to" part.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureMidLeftRightSubstring =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+mid+left+right+to+substring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateSubstring =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-substring");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureMidLeftRightHelpers =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+mid+left+right+to+helpers");
		/// <summary>
		/// LenRes and StrRes hold "len-res" and "str-res", while ResP1 holds "res-p1" and Res holds
		/// "res", so "res" comes both after and before the hyphen across these texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LenRes =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("len-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrRes =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str-res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Len =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("len");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("number?");
		/// <summary>
		/// Operator texts such as "&gt;", "&lt;=" and "-" take a Symbol suffix on the field name.
		/// The colon forms ":-", ":+" and ":==" belong to MinusKeyword, PlusKeyword and
		/// EqualsKeyword instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanSymbol =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
		/// <summary>
		/// The segment texts are "segment-length", "segment-ref", "empty-segment?",
		/// "segment-first", "segment-includes?", "segment" and "map-segment", each a separate
		/// string with its own field.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentLength =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-length");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessOrEqualSymbol =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusSymbol =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentRef =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimensions =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimensions");
		/// <summary>
		/// Because it is wrapped in asterisks, "*options-base*" is distinct from the plain
		/// "options" held by Options.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OptionsBase =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*options-base*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("a-type");
		/// <summary>
		/// The ampersand text "&amp;param-array" differs from "parrayt" in Parrayt and from
		/// "&amp;param-list" in ParamListType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamArrayType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Parrayt =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("parrayt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rr =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rr");
		/// <summary>
		/// The longest ampersand text, "&amp;array-inconsistent-dimensions", still follows the rule
		/// of a Type suffix on the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayInconsistentDimensionsType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array-inconsistent-dimensions");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayRef =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dimension =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dimension");
		/// <summary>
		/// Object appears as ":object" here, "&amp;object" in ObjectType and the shorter "&amp;obj"
		/// in ObjType, so ObjType and ObjectType hold different texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":object");
		/// <summary>
		/// The id texts are ":generic-id" here, ":id" in IdKeyword, "&amp;id" in IdType, "the-id"
		/// in TheId, "fun-id" in FunId and "res-fun-id" in ResFunId.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenericIdKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":generic-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddImport =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-import");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResFunId =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-fun-id");
		/// <summary>
		/// In expressions inside this class, the simple name Dictionary without type arguments
		/// binds to this field rather than to the generic collection type imported above.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dictionary =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dictionary");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunId =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fun-id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pathname =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pathname");
		/// <summary>
		/// S1 holds "s1" with no hyphen, while S1c holds "s-1c" with a hyphen after the s; S2 holds
		/// "s2".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&to");
		/// <summary>
		/// VbPrimitiveType holds "vb-primitive-type" and IsVbPrimitiveTypeQuery holds
		/// "is-vb-primitive-type?", the same stem with and without the is- and ? markers.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbPrimitiveType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-primitive-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetInnerType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-inner-type");
		/// <summary>
		/// P1, P2, P2Query and P3 hold "p1", "p2", "p2?" and "p3", while ResP1 holds the hyphenated
		/// "res-p1".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResP1 =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-p1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2Query =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirst =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-first");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom R =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmNullBehaviorChange =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-null-behavior-change");
		/// <summary>
		/// A text with both a leading ampersand and a trailing question mark, such as
		/// "&amp;currency?", gives a field with a Query suffix and no Type. LongQuery, DateQuery
		/// and BooleanQuery match this; IntegerTypeQuery keeps Type, which leaves IntegerQuery for
		/// "integer?".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrencyQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&currency?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&date?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTypeQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureAdodb =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+adodb");
		/// <summary>
		/// With "is-feature-on?" in IsFeatureOnQuery, this asterisk text sits beside the
		/// "sw-feature+" texts; the code here only fetches the atoms and sets up no link between
		/// them.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOnQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Else =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("else");
		/// <summary>
		/// Like most colon texts, ":valinarray" maps to a Keyword suffix, but its words run
		/// together without hyphens.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":valinarray");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemValue =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Item =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
		/// <summary>
		/// The full text "get-first-element-from-with-expression-stack" maps word for word to the
		/// field name under the usual hyphen rule.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetFirstElementFromWithExpressionStack =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-first-element-from-with-expression-stack");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Dbfield =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dbfield");
		/// <summary>
		/// The ampersand texts "&amp;dot", "&amp;dot-with" and "&amp;type-dot" are held by DotType,
		/// DotWithType and TypeDotType, and ":dot" in DotKeyword is a fourth.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotWithType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
		/// <summary>
		/// Although the name ends in Type, the text "leftobjtype" has no ampersand and no hyphen.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftObjType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leftobjtype");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetFunctionName =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-function-name");
		/// <summary>
		/// The text "expdefprop" has no hyphens, unlike "exp-orig" in ExpOrig.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpDefProp =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expdefprop");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsVbPrimitiveTypeQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-vb-primitive-type?");
		/// <summary>
		/// The text is ":==" with two equal signs; EqualQuery holds the word text "equal?" instead.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultValue =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmErrorBehaviorDifferent =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-error-behavior-different");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Arg =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg");
		/// <summary>
		/// The ampersand text "&amp;void-arg" is separate from "arg" in Arg, "args" in Args and
		/// "arg-type" in ArgType.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidArgType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&void-arg");
		/// <summary>
		/// GetType holds "get-type", and the two texts only share a prefix.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeBeforeTyping =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type-before-typing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
		/// <summary>
		/// Ref ("ref"), Ref1 ("ref1"), Vb6Ref ("vb6-ref") and IsRefToQuery ("is-ref-to?") are four
		/// separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref");
		/// <summary>
		/// The text ":vb+is" uses both kinds of separator, a colon at the start and a plus sign
		/// inside.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is");
		/// <summary>
		/// The colon text ":nothing" is unrelated in spelling to "null?" in NullQuery.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&obj");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariantType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&variant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
		/// <summary>
		/// ForceType and ForceTypes hold "force-type" and "force-types", which differ only by the
		/// final s.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceToScalar =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-to-scalar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbDateType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-date-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbBooleanType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-boolean-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbNumericType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-numeric-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
		/// <summary>
		/// The text "getdefaultpropallsources" runs together without hyphens, while
		/// GetDefaultPropsToScalar holds the hyphenated "get-default-props-to-scalar", with "props"
		/// in the plural.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropAllSources =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getdefaultpropallsources");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultProperty =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-property");
		/// <summary>
		/// TypeType holds "&amp;type", Type holds the bare "type", and FunTypeType holds
		/// "&amp;fun-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunTypeType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&fun-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom T =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("t");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("arg-type");
		/// <summary>
		/// Param ("param"), Params ("params"), ParamsClean ("params-clean"), RestParams
		/// ("rest-params") and TargetParam ("target-param") are all separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Param =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetDefaultPropsToScalar =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-default-props-to-scalar");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Exp =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exp");
		/// <summary>
		/// The text "&amp;array" departs from the Type-suffix rule: it sits in AmpArray, while the
		/// name ArrayType belongs to "array-type".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpArray =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&array");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MakeParamByref =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("make-param-byref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Num =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("num");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Guess =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("guess");
		/// <summary>
		/// ConvertDueToDueDate and ConvertToDoubleOrZero hold run-together texts,
		/// "convertduetoduedate" and "converttodoubleorzero", with no hyphens.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertDueToDueDate =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convertduetoduedate");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertToDoubleOrZero =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("converttodoubleorzero");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Due =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("due");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fv =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Pv =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("pv");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Nper =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("nper");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Per =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("per");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rate =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rate");
		/// <summary>
		/// The double texts differ by marker alone: "&amp;double" here and ":double" in
		/// DoubleKeyword.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RNumericType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-numeric-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":double");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TargetParam =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("target-param");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratedType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrated-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Val =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("val");
		/// <summary>
		/// LogDifferentBehaviorEwi holds "log-different-behavior-ewi" and LogEwi holds "log-ewi";
		/// both start with "log-", not "logm-".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogDifferentBehaviorEwi =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherCase =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-case");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsRefToQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-ref-to?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6Ref =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-ref");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ref1 =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ref1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NegType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&neg");
		/// <summary>
		/// MinusKeyword holds ":-" and NegType holds "&amp;neg", and neither is the bare "-" in
		/// MinusSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":-");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SimplifyArithmeticExpression =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("simplify-arithmetic-expression");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P3 =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p3");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mode =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mode");
		/// <summary>
		/// FindStr and OriginalStr end in a hyphenated "-str", unlike the run-together "str1" and
		/// "str2".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindStr =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStr =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-str");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestParams =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmFunctionNotSupported =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-not-supported");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmFunctionParameterRemoved =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-function-parameter-removed");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogEwi =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		/// <summary>
		/// CompareMethod holds "comparemethod" with no hyphen, and CompareMethodOpt holds
		/// "compare-method-opt" with hyphens, so the names look alike but the texts do not.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompareMethod =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comparemethod");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFunCall =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+fun-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrMatch =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strmatch");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StrCheck =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("strcheck");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveLastDefaultValues =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-last-default-values");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamsClean =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params-clean");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceTypes =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-types");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Start =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("start");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str1 =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Str2 =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("str2");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CompareMethodOpt =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("compare-method-opt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom L =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("l");
		/// <summary>
		/// Char texts come as "&amp;char" here, "vb-to-char-type" in VbToCharType, ":char-constant"
		/// in CharConstantKeyword and "one-char" in OneChar.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&char");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbToCharType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb-to-char-type");
		/// <summary>
		/// Inside this class the simple name SymbolTable binds to this field, whose type is
		/// SymbolAtom, not to the parser class, so every initializer spells out the parser
		/// namespace in order to call that class's getSymbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTable =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
		/// <summary>
		/// This field shares its name with object.GetType. Inside this class, and through the type
		/// name KeywordSymbols, the name GetType binds to this field rather than to the inherited
		/// method.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P2 =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p2");
		/// <summary>
		/// The text "s-1c" has a hyphen after the s, unlike "s1" in S1.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1c =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s-1c");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OneChar =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("one-char");
		/// <summary>
		/// The bare text "string" is held as StringName. StringKeyword, StringType and StringQuery
		/// hold ":string", "&amp;string" and "string?", and StringAppend holds "string-append".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringName =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CharConstantKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":char-constant");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CiArith =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ci-arith");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P1 =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p1");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Args =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("args");
		/// <summary>
		/// The asterisk text uses the plural "rules", while UseRule holds the singular "use-rule".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectiveRulesManager =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*selective-rules-manager*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UseRule =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("use-rule");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuery =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ypos =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ypos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Xpos =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("xpos");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultName =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Title =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("title");
		/// <summary>
		/// The ampersand text "&amp;default-value" differs from "get-default-value" in
		/// GetDefaultValue only in how it starts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultValueType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScMethodCall =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+method-call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Prompt =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prompt");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Params =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IifType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&iif");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToRes =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReportErrorToConsole =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("report-error-to-console");
		/// <summary>
		/// FalseExp, TrueExp and BoolExp hold "false-exp", "true-exp" and "bool-exp", and none of
		/// them carries the ampersand of "&amp;boolean".
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseExp =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("false-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueExp =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("true-exp");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BoolExp =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bool-exp");
		/// <summary>
		/// LongType holds "&amp;long" and LongQuery holds "&amp;long?", so the question mark is the
		/// only difference.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LongType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&long");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		/// <summary>
		/// CallKeyword holds ":call", FuncallKeyword holds ":funcall" and CallType holds
		/// "&amp;call", while "callxoperator" in CallXOperator is a run-together text with no
		/// marker.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListType =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Filenumber =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("filenumber");
		/// <summary>
		/// In expressions inside this class, the simple name Buffer binds to this field rather than
		/// to System.Buffer from the using directive.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Buffer =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("buffer");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// The text starts with "log-", while LogmFunctionNotSupported holds
		/// "logm-function-not-supported"; they share words but not spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogFunNotSupportedInWfcFunc =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-fun-not-supported-in-wfc-func");
		/// <summary>
		/// The single trailing asterisk in "list*" is spelled Star in the field name, unlike the
		/// paired asterisks of texts such as "*maps-table*", which are dropped.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListStar =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapsTable =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*maps-table*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IncludeValuesInTable =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("include-values-in-table");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// Eval holds "eval" and EvalDepthFirst holds "eval-depth-first"; these are separate texts.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// Last initializer in declaration order, so its getSymbol call runs after all the others.
		/// The text "*deff-identation*" is passed exactly as shown, and the field name copies its
		/// spelling.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation =
            Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
	}
}
