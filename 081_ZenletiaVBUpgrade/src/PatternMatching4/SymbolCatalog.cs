/*
 * Gives the rest of the program one shared place to get symbol atoms: each public static field
 * holds the atom that `SymbolTable.getSymbol` returns for one literal string. Code that needs such
 * an atom can read the field instead of repeating the lookup and the exact spelling. The C# type
 * initializer fills the fields in textual order, at some point before the first static field is
 * read. After that, every reader sees the same reference until someone assigns a new one. None of
 * the fields is `readonly` or `const`, and the class holds no instance data, so the data flows
 * only through the static fields.
 */
namespace Zenletia.VBUpgrade.PatternMatching4 {
    /// <summary>
    /// The attribute marks the type as serializable, but the type declares no instance fields.
    /// Serializers in .NET write instance state only, so a serialized `SymbolCatalog` carries none
    /// of the atoms. After deserialization, code still reads them from the static fields.
    /// </summary>
    [System.Serializable()]
    public class SymbolCatalog {
        /// <summary>
        /// The empty constructor only lets callers create instances, and those instances hold
        /// nothing. The class declares no static constructor, so C# may run the field initializers
        /// at any time up to the first static field access. Creating an instance therefore does not
        /// by itself guarantee that the `getSymbol` lookups have run.
        /// </summary>
        public SymbolCatalog() {
        }
        /// <summary>
        /// Every field below follows the same pattern: its type is `SymbolAtom` and its value is
        /// whatever `getSymbol` returns for the literal. Only the literal takes part in the lookup;
        /// the C# field name is never passed to it. Renaming a field changes nothing at run time,
        /// but changing one character of a literal fetches a different key. This literal starts and
        /// ends with an asterisk, and the field name drops both, so `DeffIdentation` alone does not
        /// show the asterisks.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*deff-identation*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Result = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("result");
        /// <summary>
        /// Field names come from the literal by capitalizing each hyphen-separated word and joining
        /// the words. For example, "eval-depth-first" splits into eval, depth and first, which
        /// gives `EvalDepthFirst`. That makes a literal easy to find from a field name in most
        /// cases, but the rule is not applied everywhere in this catalog. Check the literal before
        /// you rely on the name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval-depth-first");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom X = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("x");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Eval = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("eval");
        /// <summary>
        /// "new-rest" and the plain "rest" two lines below are separate literals, so each is its
        /// own lookup. Swapping `NewRest` for `Rest` passes a different atom, even though the names
        /// differ only by a prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-rest");
        /// <summary>
        /// "map-segment", "segment", "segment-flatten", "iter-segment", "append-segment",
        /// "empty-segment?" and "segment-includes?" are all separate keys. Each field fetches
        /// exactly one of them, and a shared word in the names implies nothing shared at lookup
        /// time.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Rest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Functor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("functor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructure = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("original-structure");
        /// <summary>
        /// When the literal has no hyphens, the field name only capitalizes the first letter:
        /// "callxoperator" becomes `Callxoperator`. Inner words stay lowercase because nothing in
        /// the literal marks where they begin.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Callxoperator = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("callxoperator");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Segment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment");
        /// <summary>
        /// This literal has no asterisks, while the field on the next line wraps its literal in
        /// them. Both names start with Add or Additional and look alike, so the names alone cannot
        /// tell a plain key from an asterisk-wrapped one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInitializecomponentObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-initializecomponent-object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdditionalPreInitializecomponentDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*additional-pre-initializecomponent-declaration*");
        /// <summary>
        /// A literal that starts with a colon gets the suffix Keyword in its field name; for
        /// example, ":pretranslated" gives `PretranslatedKeyword`. The colon is part of the key, so
        /// ":pretranslated" and "pretranslated" would be two different lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":pretranslated");
        /// <summary>
        /// A literal that starts with a percent sign gets the suffix Directive in its field name.
        /// For example, "%variable-list" gives `VariableListDirective`, so the suffix tells you the
        /// literal starts with %.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableListDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%public");
        /// <summary>
        /// "%variable" here, "%var" on the next line, and the plain "var" and "varname" further
        /// down are four different keys. Choose by the literal, not by how close the field names
        /// look.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VariableDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%var");
        /// <summary>
        /// "name" is the bare word. Keys such as "form-name", "control-name", "def-name",
        /// "array-name", "method-name" and "event-name" each have their own field, so reading
        /// `Name` does not cover any of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Name = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserTypeDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%user-type");
        /// <summary>
        /// The suffix Field is needed here because `TypeName` is already taken, and it holds "type"
        /// rather than "type-name". Whoever swaps these two fields passes a different key while
        /// both names still mention a type name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeNameField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdditionalInitializecomponentObjectCreationStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*additional-initializecomponent-object-creation-statements*");
        /// <summary>
        /// The "-&gt;" in this literal becomes Arrow in the field name, and Name is added even
        /// though the literal has no such word. "res-&gt;", "res-to" and "-&gt;res" each have their
        /// own field, so ResArrowName, ResTo and ResArrow are not interchangeable.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrowName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res->");
        /// <summary>
        /// For colon literals made of operator characters, the field name spells out the operation
        /// instead of copying the characters. ":=" becomes `AssignKeyword`, and the same idea gives
        /// `AddAssignKeyword` for ":+=" and `EqualsKeyword` for ":==".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":=");
        /// <summary>
        /// Several colon keywords have a twin that starts with a percent sign: ":dot" and "%dot",
        /// ":this" and "%this", ":id" and "%id", ":new" and "%new", and ":param" and "%param". Each
        /// twin is a separate lookup, so a Keyword field cannot stand in for the matching Directive
        /// field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":this");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":new");
        /// <summary>
        /// ":constructor" and the plain "constructor-params" and "constructor-name" are three
        /// separate keys. ":constructor-control-array" and ":contructor-control-array-type-&gt;",
        /// further down, are two more.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorParams = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constructor-params");
        /// <summary>
        /// A trailing question mark in the literal usually becomes the suffix Query; for example,
        /// "is-initializecomponent-object?" gives `IsInitializecomponentObjectQuery`. Some fields
        /// further down keep the question mark in their literal without taking the suffix, so check
        /// the literal itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsInitializecomponentObjectQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-initializecomponent-object?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("def-name");
        /// <summary>
        /// "equal?" and ":==" are different strings, and the fields `EqualQuery` and
        /// `EqualsKeyword` hold their two separate lookups. Neither field can stand in for the
        /// other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("constructor-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DefKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":def");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s1");
        /// <summary>
        /// "exists-begininit-sentence?" has a trailing question mark, so the field gets the suffix
        /// Query. "begininit" stays one lowercase word in the literal, which gives Begininit in the
        /// name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExistsBegininitSentenceQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("exists-begininit-sentence?");
        /// <summary>
        /// This asterisk-wrapped literal and the plain
        /// "add-initializecomponent-begin-init-statements" further down share most of their words.
        /// They are still separate keys, each held by its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdditionalInitializecomponentBeginInitStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*additional-initializecomponent-begin-init-statements*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThisDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%this");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call");
        /// <summary>
        /// "*is-design-mode*" and "*is-design-mode-tmp*", the latter held by `IsDesignModeTmp`, are
        /// two keys. Reading one field never gives the other atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignMode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddInitializecomponentBeginInitStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-initializecomponent-begin-init-statements");
        /// <summary>
        /// The asterisk-wrapped literals that start with "additional-initializecomponent-" each
        /// have their own field: object-creation-statements, begin-init-statements and
        /// end-init-statements. `AdditionalPreInitializecomponentDeclaration` holds
        /// "*additional-pre-initializecomponent-declaration*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdditionalInitializecomponentEndInitStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*additional-initializecomponent-end-init-statements*");
        /// <summary>
        /// "add-end-init?" keeps its question mark, and the field adds Query. The lowercase words
        /// end and init each get a capital: `AddEndInitQuery`.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddEndInitQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-end-init?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestChars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-chars");
        /// <summary>
        /// The name `String` would hide the `System.String` type inside this class, and the field
        /// holds the key "string" under the name `StringValue` instead. "%string" and
        /// "string-append" are separate keys, held by `StringDirective` and `StringAppend`.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string");
        /// <summary>
        /// "r-commondialog-type-name" and "r-commondialog-type", the latter held by
        /// `RCommondialogType`, differ only by a trailing word. They are still two lookups, and the
        /// single letter r becomes the capital R at the start of the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommondialogTypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-commondialog-type-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s");
        /// <summary>
        /// ":attribute-list" and "%attribute-list", the latter held by `AttributeListDirective`,
        /// are separate keys. So are "attributes", "atts" and "%attribute".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":attribute-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsActivexQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-activex?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindings = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("data-bindings");
        /// <summary>
        /// This field holds the plain "objects", while `Objects`, further down, holds "*objects*".
        /// The field without the List suffix is therefore the asterisk-wrapped key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectsList = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objects");
        /// <summary>
        /// The literal is one lowercase word, so only its first letter is capitalized. Where the
        /// words inside it begin cannot be seen from the name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Propertiessettingsstatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("propertiessettingsstatements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Declarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Options = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("options");
        /// <summary>
        /// "old-type" and "old-type-complete-name" are two keys. "get-complete-name" has its own
        /// field as well, so sharing the words complete-name links none of them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OldTypeCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("old-type-complete-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Attributes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("attributes");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("const-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Modifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("modifier");
        /// <summary>
        /// ":public-modifier", ":friend-modifier" and ":private-modifier" are the colon keys.
        /// "%public", "%friend" and "%private" are the percent keys, held by fields with the suffix
        /// Directive. Each of the six is its own lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PublicModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":public-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":friend-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetFormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-form-name");
        /// <summary>
        /// "*migrating-standard-exe*" is wrapped in asterisks, and the field name drops them.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigratingStandardExe = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*migrating-standard-exe*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CrsprojectinfoGetoption = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("crsprojectinfo-getoption");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getproject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getproject");
        /// <summary>
        /// This literal ends with "?*". The question mark sits inside the asterisks, and the field
        /// name has no Query suffix. `MyIsMigratingUsercontrol` holds the different key
        /// "*my-is-migrating-usercontrol?*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsMigratingUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-migrating-usercontrol?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetModifier = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("set-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-mod");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetConstDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-const-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Decl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s0");
        /// <summary>
        /// ":cc-const" splits at its hyphen into Cc and Const, and then takes the Keyword suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CcConstKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cc-const");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FlattenCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("flatten-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Code = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("s3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResTo = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("res-to");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertSubOptionalArgs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-sub-optional-args");
        /// <summary>
        /// The trailing "-&gt;" in ":wfc-object-&gt;" becomes Arrow. ":wfc-object" and the plain
        /// "wfc-object", held by `WfcObjectKeyword` and `WfcObject`, are further separate keys, so
        /// the three fields that differ only by Arrow or Keyword must not be mixed up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcObjectArrowKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcObjectKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":wfc-object");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCtrlArrayMaxLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-ctrl-array-max-length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MaxLength = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("max-length");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Hash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hash");
        /// <summary>
        /// "*controlarrayindexes*" and "*controlarrayindexesrunt*" are separate keys, and "runt"
        /// has its own field too. Each literal is a single word inside its asterisks, so the names
        /// capitalize only the first letter.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Controlarrayindexes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*controlarrayindexes*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlarrayindexesRunt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*controlarrayindexesrunt*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Runt = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("runt");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom N = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("n");
        /// <summary>
        /// A field whose literal is a single operator character gets the suffix Symbol. The same
        /// holds for "+", "-", "/", "*", "&lt;" and "^".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GreaterThanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(">");
        /// <summary>
        /// "gethash" and "hash" are separate keys. The field `Gethash` capitalizes only the first
        /// letter because the literal has no hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Gethash = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("gethash");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("null?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CoreWfcObjectMigration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("core-wfc-object-migration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MyIsMigratingUsercontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*my-is-migrating-usercontrol?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeExtendsQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-extends?");
        /// <summary>
        /// The suffix Field keeps this name apart from the `SymbolTable` class that every
        /// initializer calls. Those calls always use the fully qualified namespace path, so they
        /// resolve to the class whatever this field is named.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SymbolTableField = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*symbol-table*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetCompleteName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-complete-name");
        /// <summary>
        /// The leading ampersand is spelled out as Ampersand: "&amp;type" gives `AmpersandType`,
        /// "&amp;type-dot" gives `AmpersandTypeDot`, and "&amp;id" gives `AmpersandId`.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-name*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NoMenustripForUserControls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*no-menustrip-for-user-controls*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsFeatureOnQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-feature-on?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwitchableFeatureManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*switchable-feature-manager*");
        /// <summary>
        /// The plus sign inside "sw-feature+webguitest" is dropped from the field name, while the
        /// words around it are capitalized. The other "sw-feature+" fields follow the same pattern:
        /// load-to-method, rdocommon, adocommon, expression+bodied+members+on and load-by-helper.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureWebguitest = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+webguitest");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewElement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-element");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Generatecommondialogdecls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatecommondialogdecls");
        /// <summary>
        /// This field holds "type", not "type-name"; the field named `TypeNameField` holds
        /// "type-name". Judging by the names alone would pick the wrong one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandTypeDot = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&type-dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandId = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("&id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AssignDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%=");
        /// <summary>
        /// "%new" pairs with ":new" in `NewKeyword`; the two keys are separate.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%new");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetVb6ContainerFromControlName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-vb6-container-from-control-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RCommondialogType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("r-commondialog-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorControlArrayKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":constructor-control-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsControlarrayQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-controlarray?");
        /// <summary>
        /// The long literal contains asterisks in the middle and ends with a question mark, and the
        /// field name drops the part "for-initializecomponent". The name is shortened and has no
        /// Query suffix. To find or change this key, copy the literal exactly.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDotnettypeControlOrContainerWithComponentsInNewStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-dotnettype-*control-or-container-with-components-in-new-statement-for-initializecomponent*?");
        /// <summary>
        /// This asterisk-wrapped key and the one with the "additional-" prefix, held by
        /// `AdditionalInitializecomponentObjectCreationStatements`, are separate lookups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitializecomponentObjectCreationStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*initializecomponent-object-creation-statements*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertInitializationStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-initialization-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlArrayDimension = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("control-array-dimension");
        /// <summary>
        /// "+" also appears inside literals such as "sw-feature+webguitest" and "sc+field-ref".
        /// This field holds only the one-character key "+".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PlusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("+");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCsharp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*generate-csharp*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrateAndSort = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("migrate-and-sort");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Generatecommondialogdefs = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generatecommondialogdefs");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%private");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Index = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("index");
        /// <summary>
        /// In this regular C# string literal, the doubled backslash is an escape. The key is
        /// therefore two characters: one backslash followed by an underscore. Writing a single
        /// backslash before the underscore would be a compile error, because `\_` is not a valid
        /// escape sequence in C#.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnderscoreSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("\\_");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FriendDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%friend");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WithEventsDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%with-events");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InnerType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inner-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimensionValueDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%dimension-value");
        /// <summary>
        /// The field name copies the literal's spelling "contructor". It is a separate key from
        /// ":constructor-control-array" in `ConstructorControlArrayKeyword`, so search for it by
        /// this exact spelling. The trailing "-&gt;" is dropped from the name, and only Keyword is
        /// added.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContructorControlArrayTypeKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":contructor-control-array-type->");
        /// <summary>
        /// The plus sign in "sc+field-ref" disappears from the name, so `ScFieldRef` reads as if
        /// the literal used hyphens. "sc+extension-method-call" and "sc-result" have their own
        /// fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScFieldRef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+field-ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Helpers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helpers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentIncludesQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-includes?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Addactivatedevent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addactivatedevent");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OtherDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("other-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScResult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc-result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringAppend = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("string-append");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlerBinding = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("handler-binding");
        /// <summary>
        /// ":+=" and "%+=" are two keys, held by `AddAssignKeyword` and `AddAssignDirective`. Their
        /// names differ only in the suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAssignKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":+=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentModuleEventHandlers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-module-event-handlers*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbSubDeclKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-sub-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrivateModifierKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":private-modifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbArgKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb-arg");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":not");
        /// <summary>
        /// ":vb+is" drops its plus sign, which gives VbIs plus Keyword. It is a separate key from
        /// "%is" in `IsDirective`.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VbIsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":vb+is");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":==");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HandlesKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":handles");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sch = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sch");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaretSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("^");
        /// <summary>
        /// The literal is one lowercase word, but the field name adds capitals at word boundaries
        /// that the literal does not mark. Splitting the name at capitals and adding hyphens would
        /// give a different key. The same applies to `CorrectMdiFormTerminateAndMdiFormInitialize`
        /// and `AddIsInitializingState`.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CorrectFormTerminateAndFormInitialize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("correctformterminateandforminitialize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Changepreviouscallsfromto = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changepreviouscallsfromto");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Changeprevioussubdecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("changeprevioussubdecl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Expression = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CorrectMdiFormTerminateAndMdiFormInitialize = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("correctmdiformterminateandmdiforminitialize");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationsTmp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("declarations-tmp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetNewType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-new-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStringRes = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-string-res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsUnknownType = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-unknown-type");
        /// <summary>
        /// The question mark sits inside the asterisks, and the field has no Query suffix.
        /// "*ruby-has-containers?*" in `RubyHasContainers` is built the same way.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitializingCompFlag = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*initializing-comp-flag?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetWfcContainerObjectVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-wfc-container-object-vars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectImpl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-impl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ImplementsKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":implements");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Bef = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("bef");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFlatten = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("segment-flatten");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Objects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*objects*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Var = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestVariable = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-variable");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectUnit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("object-unit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UnitDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%unit");
        /// <summary>
        /// The key is the percent sign followed by two slashes. `CommentOpenDirective` holds the
        /// percent sign followed by slash and asterisk, and `RemDirective` holds "%rem". The three
        /// are separate keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentLineDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%//");
        /// <summary>
        /// Literals that start with "ids-" map to field names that start with Ids. The digit in
        /// "beta1" stays attached to Beta.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsBeta1MustCompileActivexControlArray = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-beta1-must-compile-activex-control-array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormHasActivexControlArrays = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-has-activexcontrolarrays*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PutOptionsVb7 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("put-options-vb7");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PartialDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%partial");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtendsDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%extends");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UserControlInterfaceForControlcontainer = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*user-control-interface-for-controlcontainer*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalNewIndexVariables = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*globalnewindexvariables*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeclarationsFromComponents = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*declarations-from-components*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradeTodoDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%upgrade-todo");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%rem");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentOpenDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%/*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Blank = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blank");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BlankLineDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%blank-line");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom P = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("p");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PropertyDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstMethodProp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("first-method-prop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestMethodsProps = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-methods-props");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Blanks = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("blanks");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Comments = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("comments");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddFormConstructor = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-form-constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConvertToExpressionBodiedMember = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("convert-to-expression-bodied-member");
        /// <summary>
        /// The literal writes "extensionmethodsmappingsupport" as one word, while
        /// `ExtensionMethodsMappingSupport` holds the hyphenated
        /// "*extension-methods-mapping-support*". Capitals in a field name do not show which of the
        /// two spellings its literal uses.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExtensionMethodsMappingSupportMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-extensionmethodsmappingsupport-method");
        /// <summary>
        /// This literal ends with a question mark, but the field name has no Query suffix.
        /// `PrjNeedMainInvocation` is the same case.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MoveconstructorOnForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("moveconstructor-on-form?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddDatabindingMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-databinding-methods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsTables = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-tables*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DataBindingsDefinitions = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*data-bindings-definitions*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MainMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("main-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%attribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VoidDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%void");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%args");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateClientCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-client-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ActivexComponentsManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*activex-components-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CutUnsecureNamespace = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cut-unsecure-namespace");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureLoadToMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+load-to-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StaticDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%static");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StartupModuleName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*startup-module-name*");
        /// <summary>
        /// The field copies the literal's spelling "invokation". `PrjNeedMainInvocation` uses the
        /// spelling "invocation", so searching for one spelling does not find the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GeneratesMainInvokationCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generates-main-invokation-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PrjNeedMainInvocation = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("prj-need-main-invocation?");
        /// <summary>
        /// Suspend and resume are two keys, each with its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyContainersSuspendLayout = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-containers-suspend-layout*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyContainersResumeLayout = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-containers-resume-layout*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("iter-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Containername = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("containername");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AppendSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("append-segment");
        /// <summary>
        /// "%false" and "%true", the latter held by `TrueDirective`, are percent keys. They are not
        /// C# booleans.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FalseDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%false");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyHasContainers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-has-containers?*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RubyContainersObjects = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*ruby-containers-objects*");
        /// <summary>
        /// "build-the-initializecomponent-method", "the-initializecomponent-method" and
        /// "process-the-initializecomponent-method" are three keys that share their final words,
        /// and each field fetches only its own.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BuildTheInitializecomponentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("build-the-initializecomponent-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheInitializecomponentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-initializecomponent-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PerformProcessToStatementsRemoveArrayCreations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("perform-process-to-statements-remove-array-creations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MoveEventDeclToEnd = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("move-event-decl-to-end");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcInitformCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-initform-code*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TrueDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%true");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormIsMdi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-is-mdi*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcInitformAddons = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-initform-addons*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormMenuStuff = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-menu-stuff*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddPopupmenuEventsStuff = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-popupmenu-events-stuff");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertExtendersInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-extenders-init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtenderManager = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extender-manager*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertExtraInitCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-extra-init-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertExtendersEndInit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-extenders-end-init");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessTheInitializecomponentMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-the-initializecomponent-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CollectInformationForObjectInitialization = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("collect-information-for-object-initialization");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ControlsDeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("controls-declarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsComponentsDeclarationStartComment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-components-declaration-start-comment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddBindingcollections = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-bindingcollections");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureRdocommon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+rdocommon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureAdocommon = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+adocommon");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Addpopupmenudeclarations = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addpopupmenudeclarations");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InsertExtendersVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("insert-extenders-vars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PreInitializecomponentDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*pre-initializecomponent-declaration*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VisualControlDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("visual-control-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InitValueDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%init-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurlyDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%curly");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestVar = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-var");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Mods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectdesignUnit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("objectdesign-unit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCodeForGlobalUsercontrolUsingAToolboxbitmap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-code-for-global-usercontrol-using-a-toolboxbitmap");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateUpgradeSupportRegion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-upgrade-support-region");
        /// <summary>
        /// "%region-start" pairs with "%region-end", held by `RegionEndDirective`. Both are listed
        /// in this class, as separate keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionStartDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%region-start");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsWindowsFormDesignerGeneratedCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-windows-form-designer-generated-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddWfcFormMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-wfc-form-methods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Myresult = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("myresult");
        /// <summary>
        /// The three numbered keys use "initcomponent", while other keys use "initializecomponent".
        /// The digit at the end of each literal is kept in the field name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsBeforeInitcomponentComment1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-before-initcomponent-comment1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsBeforeInitcomponentComment2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-before-initcomponent-comment2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsBeforeInitcomponentComment3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-before-initcomponent-comment3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateReloadformMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-reloadform-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateInitializeValuesMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-initialize-values-method");
        /// <summary>
        /// The literal uses "ctrarrays", and the field name keeps it as one word.
        /// "generate-initialize-ctrarrays-calls", held by `GenerateInitializeCtrarraysCalls`, is a
        /// separate key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateInitializeCtrarraysMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-initialize-ctrarrays-methods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMscomctllibListviewMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctllib-listview-methods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateScrollHandlerMethods = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-scroll-handler-methods");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostInitializecomponentDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*post-initializecomponent-declaration*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RegionEndDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%region-end");
        /// <summary>
        /// The field name copies the literal's spelling "clases", so search for it by that
        /// spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom UpgradedSupportClases = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*upgraded-support-clases*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetDatacontrolBindingsVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-datacontrol-bindings-vars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResetDatabindingsVars = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reset-databindings-vars");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CleanExtenders = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("clean-extenders");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProcessObjectUnitForObjectReorganization = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("process-object-unit-for-object-reorganization");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Epair = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("epair");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Vb6FormOrUsercontrolName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("vb6-form-or-usercontrol-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Scrolls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scrolls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForEachDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for-each");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ForElemDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%for-elem");
        /// <summary>
        /// The literals "car" and "cdr", the latter held by `Cdr`, are each fetched separately;
        /// these fields hold only the atoms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Car = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("car");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Value = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddAssignDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%+=");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Cdr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("cdr");
        /// <summary>
        /// Here the inner "-&gt;" becomes To, whereas in "res-&gt;" and ":wfc-object-&gt;" it
        /// became Arrow. The same two characters therefore map to different words depending on the
        /// field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HashtableToSegment = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("hashtable->segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HelperScrollHandlersKey = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*helper-scroll-handlers-key*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateScrollHandlersCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-scroll-handlers-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalUsercontrolUsingAToolboxbitmap = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*global-usercontrol-using-a-toolboxbitmap*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Sequence = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sequence");
        /// <summary>
        /// "%seq-simple", "%seq", ":seq" and "sequence" are four keys held by four fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSimpleDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%seq-simple");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureExpressionBodiedMembersOn = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+expression+bodied+members+on");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Asp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("asp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsUpgradeSupportRegion = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-upgrade-support-region");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SharedDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%shared");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetPropertyDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%get-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IfDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OrelseDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%orelse");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%is");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NothingDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nothing");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SwFeatureLoadByHelper = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sw-feature+load-by-helper");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScExtensionMethodCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("sc+extension-method-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ElseIfDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%else-if");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NotDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%not");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReturnDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%return");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplyCodeImprovements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*apply-code-improvements*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SetPropertyDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%set-property");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCasesensitiveValueString = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-casesensitive-value-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TurnOffDefinstanceCodeGeneration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("turn-off-definstance-code-generation");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCreateInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-create-instance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Basetype = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("basetype");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Getancestorallsources = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("getancestorallsources");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom InstanceCreationVerb = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("instance-creation-verb");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fixeventname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fixeventname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormLoadEventPresent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*form-load-event-present*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddShowForMdiChildren = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-show-for-mdi-children");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormLoadToMethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("form-load-to-method");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Inst = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inst");
        /// <summary>
        /// The literal has a hyphen before the digit ("-1"), and the field name drops it. By
        /// contrast, "ids-mdichild-line1" has no hyphen before its digit, yet both field names end
        /// in a plain digit. The literals cannot be rebuilt from the names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsAutoshowchildren1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-autoshowchildren-1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsAutoshowchildren2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-autoshowchildren-2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsAutoshowchildren3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-autoshowchildren-3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsAutoshowchildren4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-autoshowchildren-4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsAutoshowchildren5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-autoshowchildren-5");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsAutoshowchildren6 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-autoshowchildren-6");
        /// <summary>
        /// The ampersand between hyphens becomes And, and "ewi" becomes Ewi. The literal has to be
        /// typed with the ampersand.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogAndGetEwi = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("log-&-get-ewi");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogmMdiformAutoshowchildren = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("logm-mdiform-autoshowchildren");
        /// <summary>
        /// "*auto-show-children*" is hyphenated, while "logm-mdiform-autoshowchildren" and the
        /// "ids-autoshowchildren-" keys run the words together. A search for one spelling misses
        /// the others.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AutoShowChildren = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*auto-show-children*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameForMdiForm = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*name-for-mdi-form*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CurrentFormIsMdichild = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*current-form-is-mdichild*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FromCreateInstance = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("from-create-instance");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveRenamedIfRequired = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-renamed-if-required");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("array-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("type-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RedimDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%redim");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValinarrayDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%valinarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Ind = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ind");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSubstr = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("remove-substr");
        /// <summary>
        /// The field name copies the literal's spelling "mapp".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MappControlarrayname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("mapp-controlarrayname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Inds = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("inds");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Currentformusesvbdatacontrol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currentformusesvbdatacontrol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Currentprojectuseshelp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("currentprojectuseshelp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PostInitializecomponentInvoke = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*post-initializecomponent-invoke*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateInitializeCtrarraysCalls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-initialize-ctrarrays-calls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMscomctllibListviewCalls = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-mscomctllib-listview-calls");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AdditionalPostInitializecomponentInvoke = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*additional-post-initializecomponent-invoke*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsMdichildLine1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-mdichild-line1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsMdichildLine2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-mdichild-line2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsMdichildLine3 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-mdichild-line3");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsMdichildLine4 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-mdichild-line4");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdsMdichildLine5 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("ids-mdichild-line5");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ProjectName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*project-name*");
        /// <summary>
        /// This field holds "-&gt;res" with a leading arrow, while `ResArrowName` holds "res-&gt;".
        /// Arrow appears in both names, and only the literals tell the direction apart.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrow = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("->res");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewMethodStatements = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*new-method-statements*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateInitializeValuesCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-initialize-values-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddEventHandlers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-event-handlers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ByvalDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%byval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Atts = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("atts");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassConstructorDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%class-constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rest-code");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom C2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("c2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Reload = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reload");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddReloadformCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-reloadform-call");
        /// <summary>
        /// The literal runs "isinitializingstate" together as one word, while the field name splits
        /// it into three capitalized parts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddIsInitializingState = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-isinitializingstate");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stats2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stats2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FindReloadformmethod = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("find-reloadformmethod");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewUnit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("new-unit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Unit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("unit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DesignUnit = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("design-unit");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddScrollHandlers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-scroll-handlers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ScrollsCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("scrolls-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom St1 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st1");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom St2 = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("st2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddHandlers = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("add-handlers");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventDecl = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-decl");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BaseKeyword = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(":base");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MethodName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("method-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EventHandler = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("event-handler");
        /// <summary>
        /// "%call-noparen" and "%call", the latter held by `CallDirective`, are two keys.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallNoparenDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%call-noparen");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AddressOfDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%address-of");
        /// <summary>
        /// This key is the same as the one in `GenerateInitializeValuesMethod` plus a trailing
        /// question mark. The question mark makes it a separate lookup, and the field adds the
        /// suffix Query.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateInitializeValuesMethodQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-initialize-values-method?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcOutInitformCode = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*wfc-out-initform-code*");
        /// <summary>
        /// The pattern is the same as the pair above: the literal is one word with a trailing
        /// question mark, and the Query suffix is added. The "call" key without a question mark has
        /// its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExtensionMethodsMappingSupportMethodQuery = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-extensionmethodsmappingsupport-method?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtensionMethodsMappingSupport = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*extension-methods-mapping-support*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateExtensionMethodsMappingSupportCall = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-extensionmethodsmappingsupport-call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExtractFplist = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("extract-fplist");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Varname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("varname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopDirective = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("%nop");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReorderFplistLines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("reorder-fplist-lines");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Commentname = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("commentname");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Addcolumnlines = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("addcolumnlines");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Stat = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("stat");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Fplists = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("fplists");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Methodx = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("methodx");
        /// <summary>
        /// The literal contains "an" ("is-statement-referencing-an-array-component?"), but the
        /// field name leaves it out and adds no Query suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsStatementReferencingArrayComponent = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("is-statement-referencing-an-array-component?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Statement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("id-name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarListDeclHeader = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("var-list-decl-header");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheElementsDeclaration = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-elements-declaration");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheElementsInitialization = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-elements-initialization");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IsDesignModeTmp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*is-design-mode-tmp*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheBoundsSetStatement = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-bounds-set-statement");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShapeTypeScenario = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("shape-type-scenario");
        /// <summary>
        /// "the-shape-instance-reference-tmp" and "the-shape-instance-reference" differ only by the
        /// suffix "-tmp". Each is its own lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheShapeInstanceReferenceTmp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-shape-instance-reference-tmp");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheShapeInstanceReference = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-shape-instance-reference");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TheCornerradiusValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("the-cornerradius-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GenerateCornerradiusValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("generate-cornerradius-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RectangleTmp = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("rectangle-tmp");
        /// <summary>
        /// "width-value", "height-value", "left-value" and "top-value" each have their own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WidthValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("width-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetAssignPropNumericValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("get-assign-prop-numeric-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom HeightValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("height-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LeftValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("left-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TopValue = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("top-value");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom Delta = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("delta");
        /// <summary>
        /// Like the other single-character operator keys, "-" gets the suffix Symbol. The hyphens
        /// inside other literals are unrelated to this key.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MinusSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("-");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DivideSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("/");
        /// <summary>
        /// The key is a single asterisk. It starts and ends with "*", so a check of only the first
        /// and last character would wrongly group it with asterisk-wrapped keys such as
        /// "*objects*".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MultiplySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LessThanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("<");
        /// <summary>
        /// "powerpacks-fix-special-shape" splits at its hyphens into four capitalized words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PowerpacksFixSpecialShape = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("powerpacks-fix-special-shape");
        /// <summary>
        /// The plain "wfc-object" is separate from ":wfc-object" and ":wfc-object-&gt;". The other
        /// two are held by `WfcObjectKeyword` and `WfcObjectArrowKeyword`.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom WfcObject = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("wfc-object");
        /// <summary>
        /// "dotnet-form-or-usercontrol-name" is separate from "dotnet-form-name" and
        /// "vb6-form-or-usercontrol-name". This last field is still a public static non-readonly
        /// field like the others: assigning to it changes what every later reader sees.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotnetFormOrUsercontrolName = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol("dotnet-form-or-usercontrol-name");
    }
}
