/*
 * Keeps a set of symbol atoms for the Outlook mail mappings. Each atom is fetched once through
 * SymbolTable.getSymbol with a fixed name and held in a public static field. Static field
 * initializers run in declaration order when the type is initialized, so getSymbol is called once
 * per field at that point rather than on every use. The names use several spellings kept exactly
 * as given: colon-prefixed such as :funcall, ampersand-prefixed such as &call, star-wrapped such
 * as *current-statement*, and question-suffixed such as null?. The fields are not readonly, so
 * reassigning one changes what every reader sees.
 */
namespace Zenletia.VBUpgrade.Maps.OutlookMailMappings
{
	/// <summary>
	/// Static fields are not serialized by .NET serialization, and there are no instance fields, so
	/// a serialized instance carries no data.
	/// </summary>
	[System.Serializable()]
	public class SymbolAtoms
	{
		/// <summary>
		/// Empty constructor: every symbol is a static field and needs no instance.
		/// </summary>
		public SymbolAtoms()
		{
		}
		
		/// <summary>
		/// Logging symbols: log-was-not-upgraded here, plus logm-param-notupgraded, log-ewi and
		/// log-different-behavior-ewi further down. These texts differ only slightly, so each must
		/// be matched character for character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  LogWasNotUpgraded =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
		/// <summary>
		/// The leading colon is part of the symbol text, so :funcall and funcall are different
		/// names passed to getSymbol. The same holds for :seq, :id, :dot and :constructor.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  FuncallKeyword =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
		/// <summary>
		/// Star-wrapped name: the asterisks belong to the text, as they do in *current-statement*
		/// and *deff-identation* below.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  StatementsControlVar =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*statements-control*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  AddPostStats =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-post-stats");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  SeqKeyword =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Initialization =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("initialization");
		/// <summary>
		/// Predicate-style names end in a question mark, so null? and equal? are distinct from any
		/// name without that mark.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  NullPredicate =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  LogmParamNotUpgraded =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-param-notupgraded");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  LogEwi =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-ewi");
		/// <summary>
		/// The symbol text mapmapiimportance differs from the field name MapImportance. A search
		/// for uses of the symbol itself must look for the text, not the field name.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  MapImportance =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapmapiimportance");
		/// <summary>
		/// settingimportance, settingbody, settingsubject and, further down, settingmessageclass
		/// are each a single lowercase word with no separators.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  SettingImportance =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("settingimportance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  SettingBody =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("settingbody");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  SettingSubject =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("settingsubject");
		/// <summary>
		/// Ampersand-prefixed names keep the &amp; in the text passed to getSymbol. This applies
		/// here and to &amp;string, &amp;set, &amp;dot-with, &amp;id, &amp;call, &amp;param-list
		/// and &amp;dot.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  DefaultValueMarker =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&default-value");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  StringMarker =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&string");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  ForceType =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
		/// <summary>
		/// The whole symbol text is := (a colon followed by an equals sign), not a word.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  AssignKeyword =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  SettingMessageClass =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("settingmessageclass");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  LogDifferentBehaviorEwi =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-different-behavior-ewi");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  EqualPredicate =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  SetMarker =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&set");
		/// <summary>
		/// rightside and leftside are a pair of lowercase single-word names with no hyphen.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  RightSide =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rightside");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  LeftSide =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("leftside");
		/// <summary>
		/// Star-wrapped like *statements-control* above, so the asterisks must stay in the text.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  CurrentStatement =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-statement*");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  MessageObject =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("messageobj");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  DotWithMarker =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot-with");
		/// <summary>
		/// id-name is hyphenated. :id and &amp;id further down are two more symbols from the same
		/// word, differing only in their first character.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  IdName =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  StringAppend =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  GenerateNewName =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-new-name");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  IdKeyword =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  ResultArrow =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  DotKeyword =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
		/// <summary>
		/// sessionid, translatedsession, session and sessionobj are four separate symbols. The
		/// shared word session does not link them in the symbol table.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  SessionId =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sessionid");
		/// <summary>
		/// CSymbol, FSymbol, YSymbol and XSymbol each hold a one-letter name, and the field name
		/// only spells out that letter.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  CSymbol =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  TranslatedSession =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("translatedsession");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Session =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("session");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  IdMarker =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  SessionObject =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sessionobj");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  CallMarker =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  FSymbol =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("f");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  ParamListMarker =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
		/// <summary>
		/// subject?, text?, type? and importance? each have a plain twin further down. For example,
		/// ImportancePredicate holds importance? while Importance holds importance, and these are
		/// two different names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  SubjectPredicate =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("subject?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  TextPredicate =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("text?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  TypePredicate =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  ImportancePredicate =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("importance?");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Params =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("params");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Importance =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("importance");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Type =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Text =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("text");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Subject =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("subject");
		/// <summary>
		/// &amp;dot here and &amp;dot-with earlier share a prefix, but each is fetched with its own
		/// full text and is a separate symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  DotMarker =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  YSymbol =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("y");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Expression =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
		/// <summary>
		/// :constructor follows the colon-prefix spelling, while epair, extend and segment after it
		/// are plain lowercase names.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  ConstructorKeyword =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  EpairSymbol =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Extend =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Segment =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
		/// <summary>
		/// callxoperator is one run-together lowercase word, and original-structure is hyphenated.
		/// Each must be written exactly this way to name the same symbol.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  CallXOperator =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  OriginalStructure =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Functor =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Rest =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
		/// <summary>
		/// map-segment and new-rest are hyphenated, unlike segment and rest above, which are plain
		/// words and separate symbols.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  MapSegment =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  NewRest =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  XSymbol =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
		/// <summary>
		/// eval and eval-depth-first are distinct symbols. The longer name is not built from the
		/// shorter one.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Eval =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  Result =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  EvalDepthFirst =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
		/// <summary>
		/// *deff-identation* is spelled as given. A lookup with any other spelling names a
		/// different symbol, so this text must stay as it is while other code refers to it.
		/// </summary>
		public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom  DeffIdentation =  Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
		
		
	}
}
