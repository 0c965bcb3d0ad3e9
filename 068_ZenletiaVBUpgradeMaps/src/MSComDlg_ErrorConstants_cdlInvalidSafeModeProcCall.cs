/*
 * Handles one constant as a rule closure that takes exactly one argument and passes it, with the
 * constant's name text, to a two-stage call of whatever function the environment binds to
 * log-const-not-upgraded-func. apply first has BindErrorArgument match the argument list into a
 * frame holding e. It then looks that function up in the extended environment, calls it with the
 * name text, and calls the returned value with the value of e. ErrorSymbols and ErrorMessages hold
 * the interned symbols and string atoms these steps use.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
  /// <summary>
  /// Stateless apart from the environment captured at construction, so one instance can serve
  /// repeated calls; each call builds its own frame.
  /// </summary>
  [System.SerializableAttribute()]
  public class MSComDlg_ErrorConstants_cdlInvalidSafeModeProcCall : ClosureAtom {
    public MSComDlg_ErrorConstants_cdlInvalidSafeModeProcCall(Environment env) : base(env) {}
    /// <summary>
    /// Returns whatever the second-stage call returns; nothing is cached between calls.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment localEnv = null;
      Flowable expansion = BindErrorArgument(args, localEnv, globals);
      // A list that is not exactly one element long is treated as an error rather than passed
      // through unchanged, so callers must not rely on a fallback here.
      if (expansion == KStream.theEmptyStream) {
        throw new Exception("Map out the language");
      }
      // The new frame sits in front of the captured environment, so the lookup of e below sees the
      // argument just bound, while log-const-not-upgraded-func must come from the captured
      // environment.
      localEnv = env.adjoin((Frame)expansion.getHead());
      // The call is curried: the first apply receives the message text built from
      // InvalidSafeModeProcCallText and must return something callable, and the second apply
      // receives a one-element list holding the value of e.
      return localEnv.lookupVariable(ErrorSymbols.NotUpgradedFuncSymbol).apply(((Sexp)ErrorMessages.InvalidSafeModeProcCallText).crossAppend((Flowable)Compound.nil), (Flowable)null, globals).apply((localEnv.lookupVariable(ErrorSymbols.ArgSymbol)).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
    }
    /// <summary>
    /// Succeeds only for a one-element list: for (a) it returns a frame binding e to a, and for ()
    /// or (a b) it returns the empty stream, which apply turns into an exception.
    /// </summary>
    public Flowable BindErrorArgument(Compound exp, Environment env, Globals globals) {
      Frame f = PairFrame.nil;
      // Reads as "not nil and no second element"; for (a b), exp.cdr is (b), so the inner test is
      // true and the else branch runs.
      if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
        f = f.addBinding(new Binding(ErrorSymbols.ArgSymbol, (Flowable)exp.car));
        return f;
      } else {
        return KStream.theEmptyStream;
      }
    }
  }
}
namespace Zenletia.VBUpgrade.Maps {
  /// <summary>
  /// Interned symbols for the constant rules; apply reads NotUpgradedFuncSymbol and ArgSymbol, so
  /// renaming either string changes which binding is found.
  /// </summary>
  [System.SerializableAttribute()]
  public class ErrorSymbols {
    public static SymbolAtom NotUpgradedFuncSymbol = SymbolTable.getSymbol ("log-const-not-upgraded-func");
    /// <summary>
    /// Must match the name BindErrorArgument binds; both use this same field, which keeps the bind
    /// and the lookup in step.
    /// </summary>
    public static SymbolAtom ArgSymbol = SymbolTable.getSymbol ("e");
    public static SymbolAtom IdKeywordSymbol = SymbolTable.getSymbol (":id");
    public static SymbolAtom CancelErrorNotSupportedSymbol = SymbolTable.getSymbol ("logm-cancelerror-not-sup");
    public static SymbolAtom LogEwiSymbol = SymbolTable.getSymbol ("log-ewi");
    public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol ("segment");
    public static SymbolAtom CallXOperatorSymbol = SymbolTable.getSymbol ("callxoperator");
    public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol ("original-structure");
    public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol ("functor");
    public static SymbolAtom RestSymbol = SymbolTable.getSymbol ("rest");
    public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol ("map-segment");
    public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol ("new-rest");
    public static SymbolAtom XSymbol = SymbolTable.getSymbol ("x");
    public static SymbolAtom EvalSymbol = SymbolTable.getSymbol ("eval");
    public static SymbolAtom ResultSymbol = SymbolTable.getSymbol ("result");
    public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol ("eval-depth-first");
    public static SymbolAtom DeffIndentationSymbol = SymbolTable.getSymbol ("*deff-identation*");
  }
}
namespace Zenletia.VBUpgrade.Maps {
  /// <summary>
  /// String atoms that rules pass as message text; each field is created once at type
  /// initialisation and shared by every call.
  /// </summary>
  [System.SerializableAttribute()]
  public class ErrorMessages {
    public static Compound EmptyCompound = null;
    /// <summary>
    /// Sent as the first-stage argument in apply, so changing this text changes what the looked-up
    /// function receives.
    /// </summary>
    public static StringAtom InvalidSafeModeProcCallText = new StringAtom ("cdlInvalidSafeModeProcCall");
    public static StringAtom NoInstanceText = new StringAtom ("cdlNoInstance");
    public static StringAtom NoTemplateText = new StringAtom ("cdlNoTemplate");
    public static StringAtom SetupFailureText = new StringAtom ("cdlSetupFailure");
    public static StringAtom RetDefFailureText = new StringAtom ("cdlRetDefFailure");
    public static StringAtom PrinterNotFoundText = new StringAtom ("cdlPrinterNotFound");
    public static StringAtom PrinterCodesText = new StringAtom ("cdlPrinterCodes");
    public static StringAtom ParseFailureText = new StringAtom ("cdlParseFailure");
    public static StringAtom NoDevicesText = new StringAtom ("cdlNoDevices");
    public static StringAtom NoDefaultPrinterText = new StringAtom ("cdlNoDefaultPrn");
    public static StringAtom LoadDrvFailureText = new StringAtom ("cdlLoadDrvFailure");
    public static StringAtom InitFailureText = new StringAtom ("cdlInitFailure");
    public static StringAtom GetDevModeFailText = new StringAtom ("cdlGetDevModeFail");
    public static StringAtom DndmMismatchText = new StringAtom ("cdlDndmMismatch");
    public static StringAtom CreateICFailureText = new StringAtom ("cdlCreateICFailure");
    public static StringAtom SubclassFailureText = new StringAtom ("cdlSubclassFailure");
    public static StringAtom InvalidFileNameText = new StringAtom ("cdlInvalidFileName");
    public static StringAtom BufferTooSmallText = new StringAtom ("cdlBufferTooSmall");
    public static StringAtom NoFontsText = new StringAtom ("cdlNoFonts");
    public static StringAtom MemLockFailureText = new StringAtom ("cdlMemLockFailure");
    public static StringAtom MemAllocFailureText = new StringAtom ("cdlMemAllocFailure");
    public static StringAtom LockResFailureText = new StringAtom ("cdlLockResFailure");
    public static StringAtom LoadStrFailureText = new StringAtom ("cdlLoadStrFailure");
    public static StringAtom LoadResFailureText = new StringAtom ("cdlLoadResFailure");
    public static StringAtom InitializationText = new StringAtom ("cdlInitialization");
    public static StringAtom HelpText = new StringAtom ("cdlHelp");
    public static StringAtom FindResFailureText = new StringAtom ("cdlFindResFailure");
    public static StringAtom DialogFailureText = new StringAtom ("cdlDialogFailure");
    public static StringAtom AllocText = new StringAtom ("cdlAlloc");
    public static StringAtom SetNotSupportedText = new StringAtom ("cdlSetNotSupported");
    public static StringAtom GetNotSupportedText = new StringAtom ("cdlGetNotSupported");
    public static StringAtom InvalidPropertyValueText = new StringAtom ("cdlInvalidPropertyValue");
    public static StringAtom CancelDialogResultText = new StringAtom ("System.Windows.Forms.DialogResult.Cancel");
    public static StringAtom EmptyText = new StringAtom ("");
  }
}
