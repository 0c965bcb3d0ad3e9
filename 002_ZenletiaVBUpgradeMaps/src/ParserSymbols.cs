/*
 * Holds a fixed set of symbol atoms in public static fields. Each atom is fetched once by its text
 * name from the Kablok parser's SymbolTable, so other code can refer to it by field rather than
 * repeating the string. All the initializers belong to one type initializer, run in the order
 * written and finish no later than the first read of any field. If any getSymbol call throws, that
 * initializer fails: the first read raises TypeInitializationException, and every later read of
 * any field raises it too.
 */
namespace Zenletia.VBUpgrade.Maps {
    using System;
    
    
    /// <summary>
    /// The class declares no instance fields and every atom is static, so a serialized instance
    /// carries no data; static fields are not part of an instance's serialized state.
    /// </summary>
    [Serializable()]
    public class ParserSymbols {
        
        /// <summary>
        /// Instances hold nothing; every value is reached through the type, so constructing one is
        /// never needed to read a field.
        /// </summary>
        public ParserSymbols() {
        }
        
        /// <summary>
        /// The string passed to getSymbol, not the field name, decides which atom a field holds.
        /// Renaming a field leaves the atom unchanged, while editing the string changes it for
        /// every reader. The fields are not readonly, so a reader sees whatever was last stored.
        /// This string has an ampersand inside the name rather than at the start.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyKeyUpDownCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventkeyup&down-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyKeyPressCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventkeypress-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyActiveBarToolClickCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventactivebartoolclick-correction");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventDefaultCorrection = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycalleventdefault-correction");
        
        /// <summary>
        /// The field name and its string differ a good deal; the string is much longer, so a text
        /// search for the field name will not find the symbol's spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventCorrectionDefaultArguments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-justchangetodefaultwfcarguments");
        
        /// <summary>
        /// Differs from the string at the DefaultRubyEventMigrationFun field further down only by
        /// the trailing "-new", so the two calls pass different names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyEventMigrationFunNew = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun-new");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyCallEventAssignParamsAsProperties = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubycallevent-assignparamsasproperties");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyCallEventFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubycalleventfun");
        
        /// <summary>
        /// Begins with two greater-than signs, as does the string for ApplyEventDeclMarker; they
        /// differ only in the last word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventCallMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-call");
        
        /// <summary>
        /// Strings beginning with a colon appear here through IfKeyword and again from SeqKeyword
        /// to FuncallKeyword and at ConstructorKeyword. Several have an ampersand-prefixed
        /// counterpart, such as ":boolean" and "&amp;boolean", ":dot" and "&amp;dot", ":id" and
        /// "&amp;id", ":=" and "&amp;=". Each pair uses two different strings in two separate
        /// calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":boolean");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":upgrade-todo");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":return");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":nothing");
        
        /// <summary>
        /// The name after the colon is made of punctuation only; it is passed to getSymbol as
        /// written.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InequalityKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":<>");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":or");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
        
        /// <summary>
        /// Shares the "rubyeventcorrection-" start with the string for
        /// RubyEventCorrectionDefaultArguments; only the suffix tells them apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyEventCorrectionAddStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rubyeventcorrection-addstatements");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefaultRubyEventMigrationFun = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("default-rubyeventmigrationfun");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("list");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyEventDeclMarker = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">>apply-event-decl");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom KindSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("kind");
        
        /// <summary>
        /// Strings beginning with an ampersand start here; the others are at ParamListModifier,
        /// IntegerModifier, ObjectModifier, BooleanModifier, AssignModifier, DotModifier,
        /// IdModifier, TypeDotModifier and TypeModifier.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&call");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementOpt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement-opt");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamListModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&param-list");
        
        /// <summary>
        /// Differs from the string at LogWasNotUpgraded only by the "-func" suffix; the two fields
        /// hold atoms from separate calls.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgradedFunc = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded-func");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&integer");
        
        /// <summary>
        /// The asterisks are part of the name passed to getSymbol, as in the strings at
        /// HelpersGlobal, ExtenderManagerGlobal and DeffIdentationGlobal.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&object");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StandardFieldOptions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("standard-field-options");
        
        /// <summary>
        /// A one-character name, like the string at XSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ESymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("e");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&boolean");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForceType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("force-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogWasNotUpgraded = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-was-not-upgraded");
        
        /// <summary>
        /// The string is "-&gt;res", not "result"; the atom for "result" is in ResultSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrowResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromOleColor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-ole-color");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&=");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelpersGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        
        /// <summary>
        /// The plus sign is part of the looked-up name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScClassRefStr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+class-ref-str");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManagerGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extender-manager*");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeExtenderProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("upgrade-extender-prop");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MemberName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("member-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FuncallKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":funcall");
        
        /// <summary>
        /// Shares the "add-initializecomponent-" start with the string at
        /// AddInitializeComponentBeginInitStatements.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInitializeComponentObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-initializecomponent-object");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PositionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("position");
        
        /// <summary>
        /// "segment" also appears in the strings at BardockPositionsSegment, SegmentSymbol and
        /// MapSegment; each is a different full name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-result");
        
        /// <summary>
        /// The five "bardock-" strings start here and end at BardockControlName; four of them share
        /// "bardock-control-name", and three of those add an "-item-" suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BardockPositionsSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bardock-positions-segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BardockControlNameItemParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bardock-control-name-item-params");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BardockControlNameItemType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bardock-control-name-item-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BardockControlNameItemName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bardock-control-name-item-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BardockControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bardock-control-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInitializeComponentBeginInitStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-initializecomponent-begin-init-statements");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRescueInstanceName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-rescue-instance-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BaseToolType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("base-tool-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CreateNewLibraryType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("create-new-library-type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDotModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BaseBandType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("base-band-type");
        
        /// <summary>
        /// Differs from the string at LibraryNameSymbol only by the "get-" prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetLibraryName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-library-name");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LibraryNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("library-name");
        
        /// <summary>
        /// Like its neighbor, this field holds a symbol atom looked up by name, not a number; any
        /// version value must come from wherever that atom is bound.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DevExpressMinorVersion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("devexpress-minor-version");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DevExpressMajorVersion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("devexpress-major-version");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddProjectReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-project-reference");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ItemSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("item");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EPair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extend");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        
        /// <summary>
        /// Field and string agree here: "original-structure".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        
        /// <summary>
        /// Pairs by spelling with RestSymbol's "rest", but the two are separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        
        /// <summary>
        /// Shares "eval" with the string at EvalSymbol; the full names differ.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        
        /// <summary>
        /// The field name and the string share the same spelling, so a search for either finds the
        /// other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationGlobal = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
    }
}
