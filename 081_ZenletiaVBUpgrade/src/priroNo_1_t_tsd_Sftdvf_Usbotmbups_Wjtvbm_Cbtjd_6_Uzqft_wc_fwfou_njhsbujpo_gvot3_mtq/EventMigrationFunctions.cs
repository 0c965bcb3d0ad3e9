/*
 * Sets up a module for the Kablok runtime. It interns the symbols that the module's forms refer
 * to, holds fixed string and character atoms, and runs the module's top-level forms in an
 * environment it is given. The static fields of PatternSymbols and SyntaxConstants are set once,
 * when each class is first used, and every caller shares them. initialize calls DefineTopLevel and
 * forces every solution of the flow it returns. DefineTopLevel forces each top-level form in
 * order, binds *deff-identation* in the environment, and ends by applying the value bound to
 * segment.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot3_mtq
{

    [Serializable]
    public partial class PatternSymbols
    {
        /// <summary>
        /// Each field holds the atom that SymbolTable.getSymbol returns for the quoted spelling.
        /// Because these are static initializers, the lookups run when PatternSymbols is first
        /// touched, before DefineTopLevel reads Segment or DeffIdentation.
        /// </summary>
        public static SymbolAtom Comp = SymbolTable.getSymbol("comp");
        public static SymbolAtom Undefined = SymbolTable.getSymbol("undefined");
        public static SymbolAtom ModuleName = SymbolTable.getSymbol("module-name");
        /// <summary>
        /// Asterisks and punctuation, as in *renaming-table*, registername? or rescue-&gt;&amp;,
        /// are part of the spelling passed to getSymbol. Lookups therefore go by that exact string,
        /// not by the C# field name.
        /// </summary>
        public static SymbolAtom RenamingTable = SymbolTable.getSymbol("*renaming-table*");
        public static SymbolAtom GetRenamedName = SymbolTable.getSymbol("get-renamed-name");
        public static SymbolAtom CsName = SymbolTable.getSymbol("cs-name");
        public static SymbolAtom FixEventName = SymbolTable.getSymbol("fixeventname");
        public static SymbolAtom RegisterNameP = SymbolTable.getSymbol("registername?");
        /// <summary>
        /// NewEventName spells "new-event-name", while NewEventNameVar further down spells
        /// "neweventname". They are two different symbols, so swapping the fields would bind or
        /// read the wrong name.
        /// </summary>
        public static SymbolAtom NewEventName = SymbolTable.getSymbol("new-event-name");
        public static SymbolAtom OrigItemTypeCompleteName = SymbolTable.getSymbol("orig-item-type-complete-name");
        public static SymbolAtom OrigItemRef = SymbolTable.getSymbol("orig-item-ref");
        public static SymbolAtom CtrlArrayType = SymbolTable.getSymbol("ctrlarray-type");
        public static SymbolAtom UseDefInstance = SymbolTable.getSymbol("*use-definstance*");
        public static SymbolAtom IsForm = SymbolTable.getSymbol("is-form?");
        public static SymbolAtom ComName = SymbolTable.getSymbol("com-name");
        public static SymbolAtom RescueToAmp = SymbolTable.getSymbol("rescue->&");
        public static SymbolAtom AmpType = SymbolTable.getSymbol("&type");
        public static SymbolAtom GetAncestorAllSources = SymbolTable.getSymbol("getancestorallsources");
        /// <summary>
        /// Spellings with a leading colon, such as :nothing, :dot or :call, go through the same
        /// getSymbol call as every other entry. Only the string tells them apart.
        /// </summary>
        public static SymbolAtom KeyNothing = SymbolTable.getSymbol(":nothing");
        public static SymbolAtom GetCompleteName = SymbolTable.getSymbol("get-complete-name");
        public static SymbolAtom CompleteName = SymbolTable.getSymbol("complete-name");
        public static SymbolAtom SymbolTableVariable = SymbolTable.getSymbol("*symbol-table*");
        /// <summary>
        /// GetTypeFn ("get-type") and Type ("type") are distinct atoms, as are CompleteName and
        /// GetCompleteName. Pick by spelling, not by the field's name.
        /// </summary>
        public static SymbolAtom GetTypeFn = SymbolTable.getSymbol("get-type");
        public static SymbolAtom Type = SymbolTable.getSymbol("type");
        public static SymbolAtom CName = SymbolTable.getSymbol("c-name");
        public static SymbolAtom CompTemp = SymbolTable.getSymbol("comp-temp");
        public static SymbolAtom StringAppend = SymbolTable.getSymbol("string-append");
        public static SymbolAtom IsAUserControl = SymbolTable.getSymbol("is-a-usercontrol?");
        public static SymbolAtom RenameThisComponentIfIsNecessary = SymbolTable.getSymbol("rename-thiscomponent-ifisnecessary");
        public static SymbolAtom AmpId = SymbolTable.getSymbol("&id");
        public static SymbolAtom RenameThisEventIfIsNecessary = SymbolTable.getSymbol("rename-thisevent-ifisnecessary");
        public static SymbolAtom ItemName = SymbolTable.getSymbol("item-name");
        public static SymbolAtom DefInstance = SymbolTable.getSymbol("definstance");
        public static SymbolAtom EPair = SymbolTable.getSymbol("epair");
        public static SymbolAtom RemoveRefOrOutMark = SymbolTable.getSymbol("remove-ref-or-out-mark");
        public static SymbolAtom ComParam = SymbolTable.getSymbol("com-param");
        public static SymbolAtom ChangeCallEventParams = SymbolTable.getSymbol("change-calleventparams");
        public static SymbolAtom IsMigratingUserControl = SymbolTable.getSymbol("*is-migrating-usercontrol?*");
        public static SymbolAtom IsMigratingAForm = SymbolTable.getSymbol("*is-migrating-a-form?*");
        public static SymbolAtom EqualP = SymbolTable.getSymbol("equal?");
        public static SymbolAtom CurrentModuleName = SymbolTable.getSymbol("*current-module-name*");
        public static SymbolAtom KeyDot = SymbolTable.getSymbol(":dot");
        public static SymbolAtom Evt = SymbolTable.getSymbol("evt");
        public static SymbolAtom KeyFuncall = SymbolTable.getSymbol(":funcall");
        public static SymbolAtom ToRes = SymbolTable.getSymbol("->res");
        public static SymbolAtom Change = SymbolTable.getSymbol("change");
        public static SymbolAtom RegisterCallEventWithNewName = SymbolTable.getSymbol("registercalleventwithnewname");
        /// <summary>
        /// StringSym holds the symbol spelled "string". It is a SymbolAtom, not a StringAtom like
        /// the text constants in SyntaxConstants.
        /// </summary>
        public static SymbolAtom StringSym = SymbolTable.getSymbol("string");
        public static SymbolAtom First = SymbolTable.getSymbol("first");
        public static SymbolAtom WithExpressionStack = SymbolTable.getSymbol("*with-expression-stack*");
        public static SymbolAtom Item = SymbolTable.getSymbol("item");
        public static SymbolAtom KeyCall = SymbolTable.getSymbol(":call");
        public static SymbolAtom Params = SymbolTable.getSymbol("params");
        public static SymbolAtom KeyDotWith = SymbolTable.getSymbol(":dot-with");
        public static SymbolAtom KeyId = SymbolTable.getSymbol(":id");
        public static SymbolAtom CompName = SymbolTable.getSymbol("comp-name");
        public static SymbolAtom EventName = SymbolTable.getSymbol("event-name");
        public static SymbolAtom Exp = SymbolTable.getSymbol("exp");
        public static SymbolAtom NewEventNameVar = SymbolTable.getSymbol("neweventname");
        public static SymbolAtom Event = SymbolTable.getSymbol("event");
        public static SymbolAtom Component = SymbolTable.getSymbol("component");
        public static SymbolAtom ChangeCallEventName = SymbolTable.getSymbol("change-calleventname");
        public static SymbolAtom Segment = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperator = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructure = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom Functor = SymbolTable.getSymbol("functor");
        public static SymbolAtom Rest = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegment = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRest = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom X = SymbolTable.getSymbol("x");
        public static SymbolAtom Eval = SymbolTable.getSymbol("eval");
        public static SymbolAtom Result = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirst = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// DeffIdentation is the symbol DefineTopLevel binds, so its spelling must match whatever
        /// form later reads that variable.
        /// </summary>
        public static SymbolAtom DeffIdentation = SymbolTable.getSymbol("*deff-identation*");
    }

    [Serializable]
    public partial class SyntaxConstants
    {
        /// <summary>
        /// QuotedListA has no initializer here, so it stays null until something assigns it. The
        /// same holds for QuotedListB and QuotedListC.
        /// </summary>
        public static Compound QuotedListA;
        /// <summary>
        /// Each StringAtom is created once, when SyntaxConstants is first used, and that one
        /// instance is shared by every reader of the field.
        /// </summary>
        public static StringAtom ControlArraySuffix = new StringAtom("@ControlArray");
        public static StringAtom DefInstanceText = new StringAtom("DefInstance");
        public static StringAtom DotText = new StringAtom(".");
        public static StringAtom MeText = new StringAtom("Me");
        public static StringAtom UnderscoreText = new StringAtom("_");
        public static StringAtom FormText = new StringAtom("Form");
        public static StringAtom MdiFormText = new StringAtom("MDIForm");
        public static StringAtom UserControlText = new StringAtom("UserControl");
        /// <summary>
        /// DotChar is a CharacterAtom, a separate type from DotText, which holds the same single
        /// character as a StringAtom. UnderscoreChar and UnderscoreText stand in the same relation.
        /// </summary>
        public static CharacterAtom DotChar = new CharacterAtom('.');
        public static StringAtom InitializeText = new StringAtom("Initialize");
        public static StringAtom TerminateText = new StringAtom("Terminate");
        public static Compound QuotedListB;
        public static Compound QuotedListC;
        public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
        /// <summary>
        /// EmptyText is the value DefineTopLevel gives to *deff-identation*.
        /// </summary>
        public static StringAtom EmptyText = new StringAtom("");
    }

    /// <summary>
    /// The class keeps no fields of its own. Its methods work only through the Environment and
    /// Globals passed to them.
    /// </summary>
    [Serializable()]
    public class EventMigrationFunctions : FileBase
    {
        /// <summary>
        /// Runs the module's top level against env and globals. Calling forceAllSolutions on the
        /// returned Flowable drives it until it is exhausted, so every effect of the final apply
        /// has happened before this method returns.
        /// </summary>
        public int initialize(Environment env, Globals globals)
        {
            // DefineTopLevel's own statements run during the call, and only then is the flow it
            // returns forced. Together these set the order: bindings first, then the segment
            // application.
            DefineTopLevel(env, globals).forceAllSolutions();
            // The result is the constant 1. It is not a count of solutions or a status taken from
            // the flow, and an exception raised while forcing propagates to the caller instead.
            return 1;
        }

        /// <summary>
        /// Each statement casts a form's value to Sexp and forces all its solutions, one after
        /// another, so the order of the statements is the order of evaluation. Most forms here
        /// yield Compound.nil. The single definition binds DeffIdentation in env to EmptyText
        /// before the last statement, so the function applied at the end can see that binding. The
        /// Flowable that comes back is not forced here; initialize does that.
        /// </summary>
        public Flowable DefineTopLevel(Environment env, Globals globals)
        {
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) env.defineVariable(PatternSymbols.DeffIdentation, SyntaxConstants.EmptyText)).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            ((Sexp) Compound.nil).forceAllSolutions();
            // Looks up the value bound to segment in env and applies it, passing Compound.nil as
            // the arguments, null as the second parameter, and globals. Nothing in this method
            // binds segment, so that binding must come from env as passed in. The resulting flow
            // goes back to the caller unforced.
            return (env.lookupVariable(PatternSymbols.Segment)).apply(Compound.nil, null, globals);
        }

    }

}
