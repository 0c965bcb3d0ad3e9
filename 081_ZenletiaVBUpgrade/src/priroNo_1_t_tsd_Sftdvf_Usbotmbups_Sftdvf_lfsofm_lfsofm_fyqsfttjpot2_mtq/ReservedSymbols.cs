/*
 * Holds, as public static fields of one class, the SymbolAtom values that SymbolTable.getSymbol
 * returns for a fixed list of lowercase names, so other code can reach each atom through a field
 * instead of passing the name to getSymbol itself. Each field is filled by its own static
 * initializer, and the runtime runs those initializers in the order the fields appear, no later
 * than the first read of any field. No initializer reads another field, so nothing here needs a
 * particular call order. The class has no instance state, and its constructor does nothing.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot2_mtq {
    /// <summary>
    /// The attribute only affects instances, and an instance has no fields of its own; static
    /// fields are never part of a serialized instance, so after deserialization the symbols read
    /// are the ones set up by type initialization in the reading process.
    /// </summary>
    [Serializable]
    public class ReservedSymbols
    {
        /// <summary>
        /// Public, parameterless and empty: making an instance sets nothing, and every symbol is
        /// reached through the type name, not through an instance. Reflection-based creation such
        /// as Activator.CreateInstance can still build one.
        /// </summary>
        public ReservedSymbols(
        )
        {
        }
        /// <summary>
        /// The string passed to getSymbol decides which atom is fetched; the field name only
        /// decides how callers reach it. Renaming a field and changing its string are therefore
        /// separate changes. Since the fields are not readonly, an assignment anywhere replaces the
        /// atom for every later reader. If getSymbol throws during any of these initializers, type
        /// initialization fails and each later access to the class throws
        /// TypeInitializationException.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "null-expression");
        /// <summary>
        /// This and the following fields share the "r-" prefix and the "-expression" suffix, with a
        /// type word between: time, smallint, logic, integer, double, decimal, datetime, interval
        /// and date. The same type words come back in the ":list-&gt;", ":null-" and ":X" keyword
        /// groups further down, so a spelling change in one group has matching entries in the
        /// others to check.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TimeExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-time-expression");
        /// <summary>
        /// "smallint" is one word here, the same spelling used by ":smallint", ":null-smallint" and
        /// ":list-&gt;smallint" below; the type-predicate group uses "short-type?" instead, so
        /// searching for one spelling does not find the other.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SmallIntExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-smallint-expression");
        /// <summary>
        /// "logic" is the word this group uses, while the keyword and predicate groups below use
        /// "boolean" (":boolean", ":list-&gt;boolean", "boolean-type?"); the two spellings are
        /// fetched as unrelated names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LogicExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-logic-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-integer-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-double-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-decimal-expression");
        /// <summary>
        /// "r-datetime-expression" and "r-date-expression" two fields down differ only by "time";
        /// they are fetched under distinct names, so the fields must not be swapped.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateTimeExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-datetime-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntervalExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-interval-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-date-expression");
        /// <summary>
        /// No prefix or punctuation in this name, unlike ":executable-call" further down; the two
        /// fields are fetched by unrelated strings even though both start with "executable".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecutableExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "executableexp");
        /// <summary>
        /// The plain "r-expression" name sits beside the typed "r-...-expression" names above.
        /// ExpressionKeywordSymbol fetches "expression", ExprSymbol fetches "expr" and
        /// ExpressionTypeSymbol fetches "expression-type", so four similarly named fields reach
        /// four different names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-expression");
        /// <summary>
        /// "r-statement", "temporal-statement" and "r-expressionstatement" are three separate
        /// names; the last is written without a hyphen between its two words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-statement");
        /// <summary>
        /// A leading colon, as in ":remove", is part of the text handed to getSymbol; ":remove" and
        /// a bare "remove" would be looked up as different names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RemoveSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":remove");
        /// <summary>
        /// The percent-prefixed names in this class are "%seq", "%?", "%call", "%param", "%id",
        /// "%dot" and "%valinarray"; the "%" belongs to the name text just as the colon does for
        /// keyword names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SeqSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "%seq");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TemporalStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "temporal-statement");
        /// <summary>
        /// ":pretranslated" and ":pretranslated-exp" on the next field share a stem but are fetched
        /// separately; changing one spelling leaves the other as it was.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":pretranslated");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PretranslatedExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":pretranslated-exp");
        /// <summary>
        /// Names starting with "get-" here are "get-str", "get-maximum-type", "get-type",
        /// "get-symbol" and "get-object-type"; "getrenamedid" further down has no hyphen and so
        /// does not follow this pattern.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetStrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "get-str");
        /// <summary>
        /// "res" is the shortest of a group of related texts: "res-&gt;", "res-&gt;unique" and
        /// "res-to" come later, each passed to getSymbol as a separate name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "res");
        /// <summary>
        /// A plain word with no prefix; fields such as this one and "change" below are fetched by
        /// the bare word only.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "self");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ChangeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "change");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "expression");
        /// <summary>
        /// ":executable-call" is a keyword-style name; ":execute" a few fields down shares the
        /// colon but not the rest of the text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecutableCallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":executable-call");
        /// <summary>
        /// The field is named FunctionSymbol but fetches the one-letter text "f"; a search by
        /// symbol text must look for "f", and the other one-letter and two-letter names below ("f0"
        /// to "f3", "s", "s0" to "s2", "n", "x", "y" and others) are separate names from this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "f");
        /// <summary>
        /// "args" is fetched as a bare word; it has no colon or percent prefix, so it does not
        /// match a keyword-style ":args".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArgsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "args");
        /// <summary>
        /// ":execute" is a keyword-style name, distinct from ":executable-call" and from
        /// "executableexp" above; the three share a stem only.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExecuteSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":execute");
        /// <summary>
        /// "res-&gt;" ends in an arrow; "res-&gt;unique" two fields down extends exactly this text,
        /// and "res-to" further down spells "to" instead of using an arrow.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "res->");
        /// <summary>
        /// Names ending in "?" form a predicate-style group in this class, such as "null?",
        /// "constant?", "number?", "string?", "real?", "global?", "typed?", "equal?" and
        /// "empty-segment?"; the question mark is part of the text fetched.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "null?");
        /// <summary>
        /// A bare word fetched as is; nothing else in the class extends "apply".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ApplySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "apply");
        /// <summary>
        /// "segment" appears in several names: "iter-segment", "empty-segment?", "segment-first",
        /// "segment" and "map-segment"; each is passed to getSymbol whole, so they share no lookup.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IterSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "iter-segment");
        /// <summary>
        /// A bare word fetched as is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StatsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "stats");
        /// <summary>
        /// Names written as one run-together word, such as "finalexpression", "selectmigration",
        /// "getrenamedid", "containername", "migrationpairs", "condname" and "callxoperator", carry
        /// no hyphens; adding a hyphen would make getSymbol receive a different name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FinalExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "finalexpression");
        /// <summary>
        /// Extends the exact text of ResArrowSymbol with "unique"; the two fields are fetched
        /// separately, so editing "res-&gt;" does not change this one.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResUniqueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "res->unique");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SelectMigrationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "selectmigration");
        /// <summary>
        /// Keyword text that starts with a colon and ends with an arrow; no bare ":nop" is fetched
        /// in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NopArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":nop->");
        /// <summary>
        /// The ampersand-prefixed names are "&amp;dot" and "&amp;id"; the same words also appear
        /// with "%" and ":" prefixes further down, giving three separately fetched names for each
        /// word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "&dot");
        /// <summary>
        /// YSymbol fetches the one-letter text "y"; as with other short names in this class, the
        /// string, not the field name, is what identifies the atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom YSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "y");
        /// <summary>
        /// Run-together text with no hyphen, unlike the "get-" names elsewhere in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetRenamedIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "getrenamedid");
        /// <summary>
        /// "&amp;id" sits beside "%id" and ":id" further down; each prefix makes a separate name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AmpersandIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "&id");
        /// <summary>
        /// The text is "affectedobjexp" followed by "renamed", the same stem that
        /// AffectedObjExpSymbol fetches; the "Expr" in the field name does not appear as such in
        /// the string.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AffectedObjExprRenamedSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "affectedobjexprenamed");
        /// <summary>
        /// Predicate-style text ending in "?"; the hyphen sits between "empty" and "segment".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EmptySegmentPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "empty-segment?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "segment-first");
        /// <summary>
        /// "containername" and "container" further down are separate names; the longer one has no
        /// hyphen.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "containername");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MigrationPairsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "migrationpairs");
        /// <summary>
        /// ":cond-mig" carries a colon and a hyphen, while "condname" two fields down has neither,
        /// so the two share only the stem "cond".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondMigSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":cond-mig");
        /// <summary>
        /// A bare word fetched as is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ModeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "mode");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CondNameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "condname");
        /// <summary>
        /// The stem that AffectedObjExprRenamedSymbol extends; the two fields are fetched
        /// separately.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AffectedObjExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "affectedobjexp");
        /// <summary>
        /// Bare "container", distinct from the run-together "containername" above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ContainerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "container");
        /// <summary>
        /// A bare word fetched as is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EpairSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "epair");
        /// <summary>
        /// "r-expressionstatement" joins two words without a hyphen, unlike "r-statement" and
        /// "temporal-statement" above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionStatementSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-expressionstatement");
        /// <summary>
        /// Keyword names in this part come in a bare form and a form ending in "-&gt;": ":ptr" and
        /// ":ptr-&gt;", ":out-param" and ":out-param-&gt;", ":attribute" and ":attribute-&gt;",
        /// ":attribute-list" and ":attribute-list-&gt;", ":paren" and ":paren-&gt;". Each half is
        /// its own field, so changing one spelling does not change its partner.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PtrSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":ptr");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PtrArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":ptr->");
        /// <summary>
        /// ":out-param" keeps its hyphen in both this field and the arrow form on the next field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":out-param");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OutParamArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":out-param->");
        /// <summary>
        /// ":attribute" differs from the text of AttributeKeySymbol a few fields down only by the
        /// leading colon, so the two fields must not be swapped.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":attribute");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":attribute->");
        /// <summary>
        /// The bare word "attribute", without the colon that AttributeSymbol's text carries;
        /// "attributes" a few fields down adds an "s" and is another separate name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "attribute");
        /// <summary>
        /// ":attribute-list" shares the stem ":attribute" but is a separate name, and its arrow
        /// form on the next field is separate again.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":attribute-list");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributeListArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":attribute-list->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom AttributesSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "attributes");
        /// <summary>
        /// ":paren" and ":paren-&gt;" on the next field are the last bare/arrow keyword pair in
        /// this part of the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":paren");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParenArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":paren->");
        /// <summary>
        /// Predicates "constant?", "number?", "string?" and "real?" follow one after another; each
        /// ends in "?" and has no "-type" part, unlike the "-type?" predicates further down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstantPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "constant?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "number?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "string?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RealPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "real?");
        /// <summary>
        /// "r-identifier" carries the "r-" prefix used by the expression and statement names but
        /// not the "-expression" suffix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdentifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-identifier");
        /// <summary>
        /// Predicate-style text ending in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GlobalPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "global?");
        /// <summary>
        /// "throw", "format-to-window", "rescue-error" and "fail" are fetched one after another;
        /// "rescue-exp" further down shares only the stem "rescue".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ThrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "throw");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FormatToWindowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "format-to-window");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueErrorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "rescue-error");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FailSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "fail");
        /// <summary>
        /// A bare word fetched as is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DimSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "dim");
        /// <summary>
        /// ":nstring" is one word, while the next field uses ":sql+nchar"; the plus sign in
        /// ":sql+nchar", ":sql+char", ":sql+like" and "sql+char-type?" is part of each name's text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":nstring");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlNcharSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":sql+nchar");
        /// <summary>
        /// "reduce-type", ":cast" and "to-type" are fetched one after another; only ":cast" carries
        /// a colon.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ReduceTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "reduce-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CastSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":cast");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ToTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "to-type");
        /// <summary>
        /// CaSymbol fetches the two-letter text "ca"; the string is what identifies the atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CaSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "ca");
        /// <summary>
        /// ":null" is the plain keyword; "null-expression", "null?" and the ":null-X" typed names
        /// are all separate texts.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F3Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "f3");
        /// <summary>
        /// "expr-false" and "expr-true" further down are a matching pair of names, fetched by
        /// separate fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprFalseSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "expr-false");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "expr");
        /// <summary>
        /// "%?" and ":?" on the next field differ only by their first character and are fetched as
        /// separate names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentQuestionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "%?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom QuestionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExprTrueSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "expr-true");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "f2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "f1");
        /// <summary>
        /// "%call" and "%param" on the next field belong to the percent-prefixed group.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "%call");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ParamSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "%param");
        /// <summary>
        /// "field", "obj" and "var" are bare words fetched one after another.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FieldSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "field");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "obj");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom VarSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "var");
        /// <summary>
        /// F0Symbol fetches "f0"; with "f1", "f2" and "f3" above, these are four separate
        /// two-letter names fetched by their own fields.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom F0Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "f0");
        /// <summary>
        /// "r-object-expression" follows the "r-...-expression" pattern of the fields at the top of
        /// the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-object-expression");
        /// <summary>
        /// B9Symbol fetches "b9"; "b11" and "b00" further down are separate names, and the field
        /// name repeats each text.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B9Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "b9");
        /// <summary>
        /// "java-arithmetic-expression" and "r-arithmetic-expression" on the next field share
        /// everything after their prefix; likewise "java-string-expression" and
        /// "r-string-expression" further down, so each prefix picks a different name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaArithmeticExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "java-arithmetic-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArithmeticExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-arithmetic-expression");
        /// <summary>
        /// A "get-" name whose middle word "maximum" sets it apart from "get-type" a few fields
        /// down.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetMaximumTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "get-maximum-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B11Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "b11");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom B00Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "b00");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "get-type");
        /// <summary>
        /// "%id" and ":id" on the next field differ only by prefix; together with "&amp;id" above
        /// they are three separate names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentIdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "%id");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IdKeywordSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":id");
        /// <summary>
        /// GiSymbol fetches the two-letter text "gi"; "gd", "gv" and "gs" further down are separate
        /// names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GiSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "gi");
        /// <summary>
        /// "%dot" and ":dot" on the next field differ only by prefix; with "&amp;dot" above they
        /// are three separate names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom PercentDotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "%dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DotSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":dot");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GdSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "gd");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S1Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "s1");
        /// <summary>
        /// "%valinarray" and ":valinarray" on the next field share their word and differ only by
        /// prefix.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "%valinarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ValInArrayKeySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":valinarray");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S2Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "s2");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GvSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "gv");
        /// <summary>
        /// Predicate-style text ending in "?".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypedPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "typed?");
        /// <summary>
        /// The "java-" form of the string expression name; the "r-" form on the next field is
        /// fetched separately.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom JavaStringExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "java-string-expression");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringExpressionSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "r-string-expression");
        /// <summary>
        /// "type-of" puts the word "type" first, unlike "get-type" and "to-type" elsewhere.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeOfSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "type-of");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EqualPredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "equal?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GsSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "gs");
        /// <summary>
        /// This field holds the atom for the text "get-symbol"; it is a value fetched through
        /// SymbolTable.getSymbol and performs no lookups itself.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetSymbolSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "get-symbol");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TableSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "table");
        /// <summary>
        /// Names wrapped in asterisks, "*ret*" and "*deff-identation*" at the end of the class,
        /// include the asterisks in the text passed to getSymbol.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RetSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "*ret*");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom A0Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "a0");
        /// <summary>
        /// "name" and "comment" on the next field are bare words fetched as is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NameSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "name");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CommentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "comment");
        /// <summary>
        /// "get-object-type" is a "get-" name; ":object-type" and "object-type?" further down are
        /// separate names built on the same words.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom GetObjectTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "get-object-type");
        /// <summary>
        /// The "-type?" predicates are "boolean-type?", "double-type?", "short-type?",
        /// "integer-type?", "number-type?", "list-type?", "decimal-type?", "date-type?",
        /// "string-type?", "sql+char-type?", "object-type?", "array-type?" and "record-type?"; each
        /// is fetched by its own field and they are not all adjacent.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "boolean-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "s");
        /// <summary>
        /// ":list-type" is keyword text; "list-type?" further down has no colon and ends in "?", so
        /// they are two names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "n");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "double-type?");
        /// <summary>
        /// "short" is the word used in this predicate, whereas other groups use "smallint".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ShortTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "short-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "integer-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NumberTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "number-type?");
        /// <summary>
        /// ":object-type" differs from "object-type?" two fields below by the colon and the
        /// question mark.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":object-type");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "list-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "decimal-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "date-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "string-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlCharTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "sql+char-type?");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ObjectTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "object-type?");
        /// <summary>
        /// ":array" is keyword text; "array-type?" on the next field is the predicate-style name
        /// built on the same word.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArraySymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":array");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ArrayTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "array-type?");
        /// <summary>
        /// ":sql+like" includes the plus sign as part of its name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlLikeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":sql+like");
        /// <summary>
        /// "ref" and "type" on the next field are bare words fetched as is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "ref");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "type");
        /// <summary>
        /// ":constructor" and ":class-def" on the next field are keyword-style names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ConstructorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":constructor");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ClassDefSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":class-def");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom S0Symbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "s0");
        /// <summary>
        /// "record-type?" is the last "-type?" predicate in the class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RecordTypePredicateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "record-type?");
        /// <summary>
        /// The ":list-&gt;X" names come in pairs with an arrow form: date, interval, datetime,
        /// decimal, double, integer, smallint, boolean and string. Each text is passed whole to
        /// getSymbol, so ":list-&gt;date-&gt;" is a separate name from ":list-&gt;date", not built
        /// from it.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToDateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->date");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToDateArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->date->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToIntervalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->interval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToIntervalArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->interval->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToDateTimeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->datetime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToDateTimeArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->datetime->");
        /// <summary>
        /// "last-qualifier" and "first-qualifier" on the next field are a pair of bare names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom LastQualifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "last-qualifier");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FirstQualifierSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "first-qualifier");
        /// <summary>
        /// The ":list-&gt;X" pairs continue here with decimal, double, integer and smallint.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToDecimalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToDecimalArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->decimal->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToDoubleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToDoubleArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->double->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToIntegerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToIntegerArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->integer->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToSmallIntSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->smallint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToSmallIntArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->smallint->");
        /// <summary>
        /// Boolean and string close the ":list-&gt;X" pairs; no ":list-&gt;time" or
        /// ":list-&gt;char" is fetched in this class.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToBooleanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToBooleanArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->boolean->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ListToStringArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":list->string->");
        /// <summary>
        /// "rescue-exp" shares only the stem "rescue" with "rescue-error" above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RescueExpSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "rescue-exp");
        /// <summary>
        /// From here each ":null-X-&gt;" name is followed by a plain keyword for the same type:
        /// ":sql+char", ":string", ":boolean", ":smallint", ":interval", ":integer", ":decimal",
        /// ":double", ":datetime", ":date" and ":time". The char case pairs with ":sql+char", not
        /// with a bare ":char".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullCharArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-char->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SqlCharSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":sql+char");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullStringArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-string->");
        /// <summary>
        /// ":string" is the plain keyword for the type; ":nstring" above is a different name.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom StringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullBooleanArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-boolean->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom BooleanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":boolean");
        /// <summary>
        /// ":null-smallint-&gt;" keeps the one-word "smallint" spelling of the other groups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullSmallIntArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-smallint->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SmallIntSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":smallint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullIntervalArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-interval->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntervalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":interval");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullIntegerArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-integer->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom IntegerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullDecimalArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-decimal->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DecimalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullDoubleArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-double->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DoubleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":double");
        /// <summary>
        /// ":null-datetime-&gt;" and ":null-date-&gt;" two fields down differ only by "time", as in
        /// the other groups.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullDateTimeArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-datetime->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateTimeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":datetime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullDateArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-date->");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":date");
        /// <summary>
        /// ":null-time-&gt;" and ":time" are separated by ResToSymbol; the order here changes only
        /// the order of getSymbol calls during type initialization.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullTimeArrowSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-time->");
        /// <summary>
        /// "res-to" spells "to" where "res-&gt;" uses an arrow; the two are separate names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResToSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "res-to");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom TimeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":time");
        /// <summary>
        /// "expression-type" is a bare hyphenated name, distinct from "r-expression" and
        /// "expression".
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ExpressionTypeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "expression-type");
        /// <summary>
        /// The ":null-X" names without an arrow follow for char, string, boolean, smallint,
        /// interval, integer, decimal, double, datetime, date and time, the same types as the arrow
        /// forms above; each is its own field.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullCharSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-char");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullStringSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-string");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullBooleanSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-boolean");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullSmallIntSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-smallint");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullIntervalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-interval");
        /// <summary>
        /// ":null-integer" and ":null-interval" above differ in the middle of the word, so the
        /// fields are easy to mix up.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullIntegerSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-integer");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullDecimalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-decimal");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullDoubleSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-double");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullDateTimeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-datetime");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullDateSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-date");
        /// <summary>
        /// ":null-time" is the last of the ":null-X" names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NullTimeSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            ":null-time");
        /// <summary>
        /// Bare "segment", distinct from the hyphenated segment names above and from "map-segment"
        /// below.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom SegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "segment");
        /// <summary>
        /// Run-together text with no hyphens.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom CallXOperatorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "callxoperator");
        /// <summary>
        /// "original-structure" and "functor" on the next field are bare hyphenated or plain words
        /// fetched as is.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom OriginalStructureSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "original-structure");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom FunctorSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "functor");
        /// <summary>
        /// "rest" and "new-rest" a few fields down are separate names.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom RestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "rest");
        /// <summary>
        /// "map-segment" puts the verb first, like "iter-segment" above.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom MapSegmentSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "map-segment");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom NewRestSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "new-rest");
        /// <summary>
        /// XSymbol fetches the one-letter text "x"; the string identifies the atom.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom XSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "x");
        /// <summary>
        /// "eval" and "eval-depth-first" a few fields down share a stem but are fetched separately.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "eval");
        /// <summary>
        /// "result" is a bare word, unrelated in text to "res" and its arrow forms.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom ResultSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "result");
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom EvalDepthFirstSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "eval-depth-first");
        /// <summary>
        /// Asterisk-wrapped like "*ret*"; the text is used exactly as written, so any caller
        /// matching it must use the same spelling.
        /// </summary>
        public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom DeffIdentationSymbol = Zenletia.Kablok.Runtime.parser.SymbolTable.getSymbol(
            "*deff-identation*");
    }
}
