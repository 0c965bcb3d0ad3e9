/*
 * Provides shared, static parse-tree atoms for process-launch code: one class fetches symbol atoms
 * from SymbolTable by fixed names, and the other builds string and integer atoms and declares
 * Compound slots. Many names match ShellExecute parameters in lowercase or
 * System.Diagnostics.Process and ProcessStartInfo members, so both sides of such a mapping can be
 * named without repeating literals. All state is static and set during type initialization. The
 * classes do not call each other.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

namespace Zenletia.VBUpgrade.Maps.ProcessLaunch {
    /// <summary>
    /// Static initializers run in declaration order the first time the type is used, and each calls
    /// SymbolTable.getSymbol once with its literal, so later readers reuse the stored atom.
    /// Serializable covers instance state only, and this class has none, so a serialized instance
    /// carries no symbols.
    /// </summary>
    [System.Serializable]
    public class SymbolCache {
        /// <summary>
        /// The constructor does nothing. Every field is static, so all instances see the same
        /// atoms.
        /// </summary>
        public SymbolCache() {
        }
        public static SymbolAtom LongSymbol = SymbolTable.getSymbol("&long");
        public static SymbolAtom SetTypeSymbol = SymbolTable.getSymbol("set-type");
        public static SymbolAtom PretranslatedExpSymbol = SymbolTable.getSymbol("&pretranslated-exp");
        public static SymbolAtom SubDeclSymbol = SymbolTable.getSymbol("&sub-decl");
        public static SymbolAtom PropsSymbol = SymbolTable.getSymbol("props");
        public static SymbolAtom TypeSymbol = SymbolTable.getSymbol("type");
        public static SymbolAtom StringSymbol = SymbolTable.getSymbol("string");
        public static SymbolAtom NameSymbol = SymbolTable.getSymbol("name");
        public static SymbolAtom CurrentSubSymbol = SymbolTable.getSymbol("*current-sub*");
        public static SymbolAtom StatSymbol = SymbolTable.getSymbol("stat");
        public static SymbolAtom LogDifferentBehaviorSymbol = SymbolTable.getSymbol("log-different-behavior-ewi");
        /// <summary>
        /// The keyword symbols from here on begin with a colon, and their text is all that sets
        /// them apart from plain symbols. AssignKeywordSymbol's text is ":=", not a word.
        /// </summary>
        public static SymbolAtom CallKeywordSymbol = SymbolTable.getSymbol(":call");
        public static SymbolAtom AmpersandStringSymbol = SymbolTable.getSymbol("&string");
        public static SymbolAtom ForceTypeSymbol = SymbolTable.getSymbol("force-type");
        public static SymbolAtom GetIntLiteralValueSymbol = SymbolTable.getSymbol("get-int-literal-value");
        public static SymbolAtom EqualPredicateSymbol = SymbolTable.getSymbol("equal?");
        public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol(":id");
        public static SymbolAtom DotKeywordSymbol = SymbolTable.getSymbol(":dot");
        public static SymbolAtom AssignKeywordSymbol = SymbolTable.getSymbol(":=");
        public static SymbolAtom ParamKeywordSymbol = SymbolTable.getSymbol(":param");
        public static SymbolAtom NewKeywordSymbol = SymbolTable.getSymbol(":new");
        public static SymbolAtom DefKeywordSymbol = SymbolTable.getSymbol(":def");
        public static SymbolAtom SeqKeywordSymbol = SymbolTable.getSymbol(":seq");
        public static SymbolAtom StatementsControlSymbol = SymbolTable.getSymbol("*statements-control*");
        public static SymbolAtom AddPreStatsSymbol = SymbolTable.getSymbol("add-pre-stats");
        public static SymbolAtom NewProcessInstanceNameSymbol = SymbolTable.getSymbol("newprocess-instance-name");
        public static SymbolAtom ConstructorKeywordSymbol = SymbolTable.getSymbol(":constructor");
        public static SymbolAtom GetNewVarNameSymbol = SymbolTable.getSymbol("get-new-var-name");
        public static SymbolAtom StartInfoInstanceNameSymbol = SymbolTable.getSymbol("startinfo-instance-name");
        public static SymbolAtom AmpersandCallSymbol = SymbolTable.getSymbol("&call");
        public static SymbolAtom MemberNameSymbol = SymbolTable.getSymbol("membername");
        /// <summary>
        /// Field names do not always spell out their text: FunctionSymbol holds just "f" and
        /// XSymbol holds "x". Match on the literal, not on the field name.
        /// </summary>
        public static SymbolAtom FunctionSymbol = SymbolTable.getSymbol("f");
        public static SymbolAtom ParamListSymbol = SymbolTable.getSymbol("&param-list");
        /// <summary>
        /// This symbol and the next five hold ShellExecute's parameter names in lowercase. They are
        /// declared in the reverse of that function's parameter order, which ends with nShowCmd and
        /// begins with hwnd.
        /// </summary>
        public static SymbolAtom ShowCommandSymbol = SymbolTable.getSymbol("nshowcmd");
        public static SymbolAtom DirectorySymbol = SymbolTable.getSymbol("lpdirectory");
        public static SymbolAtom ParametersSymbol = SymbolTable.getSymbol("lpparameters");
        public static SymbolAtom FileSymbol = SymbolTable.getSymbol("lpfile");
        public static SymbolAtom OperationSymbol = SymbolTable.getSymbol("lpoperation");
        public static SymbolAtom WindowHandleSymbol = SymbolTable.getSymbol("hwnd");
        /// <summary>
        /// The text starts with two hyphens, and any lookup must pass exactly that string to name
        /// the same symbol.
        /// </summary>
        public static SymbolAtom ExprSymbol = SymbolTable.getSymbol("--expr");
        public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
        public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol("callxoperator");
        public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
        public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
        public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
        public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
        public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
        public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
        public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
        public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
        public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
        /// <summary>
        /// The literal is spelled "*deff-identation*", and a lookup with any other spelling passes
        /// a different name.
        /// </summary>
        public static SymbolAtom DeffIdentationSymbol = SymbolTable.getSymbol("*deff-identation*");
    }
    /// <summary>
    /// Holds Compound slots and atom constants. The atoms are created once, during type
    /// initialization, with new. Like SymbolCache, this class has no instance state, so its
    /// constructor and Serializable mark affect no data.
    /// </summary>
    [System.Serializable]
    public class ShellExecuteConstants {
        public ShellExecuteConstants() {
        }
        /// <summary>
        /// Every Compound field in this class starts as null and nothing here assigns one. Code
        /// that dereferences one must run after something stores a value, or it gets a
        /// NullReferenceException.
        /// </summary>
        public static Compound ProcessStartCompound = null;
        public static Compound ProcessStartInfoCompound = null;
        public static Compound ShellExecuteCompound = null;
        public static Compound ExitCodeCompound = null;
        public static Compound StartCallCompound = null;
        public static Compound WindowStyleCompound = null;
        public static Compound DiagnosticsNamespaceCompound = null;
        public static Compound SystemNamespaceCompound = null;
        public static Compound ProcessWindowStyleCompound = null;
        public static Compound WorkingDirectoryCompound = null;
        public static Compound ArgumentsCompound = null;
        public static Compound FileNameCompound = null;
        public static Compound VerbCompound = null;
        public static Compound CreateNoWindowCompound = null;
        public static Compound UseShellExecuteCompound = null;
        public static Compound ShellStartInfoCompound = null;
        public static Compound StartInfoTypeCompound = null;
        public static Compound ShellExecuteProcessCompound = null;
        public static Compound ProcessInstanceCompound = null;
        /// <summary>
        /// The StringAtom texts from here on hold Process and ProcessStartInfo member names in
        /// PascalCase, such as ExitCode, Start, WindowStyle and UseShellExecute.
        /// </summary>
        public static StringAtom ExitCodeAtom = new StringAtom("ExitCode");
        public static StringAtom ShellExecuteAAtom = new StringAtom("ShellExecuteA");
        public static StringAtom StartAtom = new StringAtom("Start");
        /// <summary>
        /// ProcessAtom holds only "Process", while ProcessTypeNameAtom holds the qualified
        /// "System.Diagnostics.Process". DiagnosticsAtom and SystemAtom hold the namespace parts
        /// separately.
        /// </summary>
        public static StringAtom ProcessAtom = new StringAtom("Process");
        public static StringAtom DiagnosticsAtom = new StringAtom("Diagnostics");
        public static StringAtom SystemAtom = new StringAtom("System");
        /// <summary>
        /// Each window-style atom holds the qualified text "ProcessWindowStyle.X", prefix included,
        /// not a bare member name.
        /// </summary>
        public static StringAtom NormalWindowStyleAtom = new StringAtom("ProcessWindowStyle.Normal");
        public static StringAtom MaximizedWindowStyleAtom = new StringAtom("ProcessWindowStyle.Maximized");
        /// <summary>
        /// The integer atoms are mixed in among the window-style atoms, but nothing in this class
        /// links a number to a style. Each field is independent, and only its stored value matters.
        /// </summary>
        public static IntegerAtom IntegerThreeAtom = new IntegerAtom(3);
        public static StringAtom MinimizedWindowStyleAtom = new StringAtom("ProcessWindowStyle.Minimized");
        public static IntegerAtom IntegerSevenAtom = new IntegerAtom(7);
        public static IntegerAtom IntegerSixAtom = new IntegerAtom(6);
        public static IntegerAtom IntegerTwoAtom = new IntegerAtom(2);
        public static StringAtom HiddenWindowStyleAtom = new StringAtom("ProcessWindowStyle.Hidden");
        public static StringAtom WindowStyleAtom = new StringAtom("WindowStyle");
        public static StringAtom WorkingDirectoryAtom = new StringAtom("WorkingDirectory");
        public static StringAtom ArgumentsAtom = new StringAtom("Arguments");
        public static StringAtom FileNameAtom = new StringAtom("FileName");
        public static StringAtom VerbAtom = new StringAtom("Verb");
        public static IntegerAtom IntegerZeroAtom = new IntegerAtom(0);
        public static StringAtom CreateNoWindowAtom = new StringAtom("CreateNoWindow");
        public static StringAtom UseShellExecuteAtom = new StringAtom("UseShellExecute");
        public static StringAtom ProcessTypeNameAtom = new StringAtom("System.Diagnostics.Process");
        /// <summary>
        /// ShellExecuteProcessAtom and StartInfoAtom are camelCase, unlike the PascalCase
        /// member-name atoms above, so they are not member names of those types.
        /// </summary>
        public static StringAtom ShellExecuteProcessAtom = new StringAtom("shellExecuteProcess");
        public static StringAtom ProcessStartInfoTypeNameAtom = new StringAtom("System.Diagnostics.ProcessStartInfo");
        public static StringAtom StartInfoAtom = new StringAtom("startInfo");
        public static StringAtom EmptyStringAtom = new StringAtom("");
    }
}
