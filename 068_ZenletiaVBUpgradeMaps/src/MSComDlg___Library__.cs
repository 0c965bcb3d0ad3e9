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
  /// Library-level rule. It records the Common Dialog library as mapped from an ActiveX component
  /// to an intrinsic .NET one by adding the pair built by epair to the result through extend.
  /// </summary>
  [System.SerializableAttribute()]
  public class MSComDlg___Library__ : ClosureAtom {
    public MSComDlg___Library__(Environment env) : base(env) {}
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Environment localEnv = null;
      Flowable expansion = BindLibraryArgument(args, localEnv, globals);
      // As in the constant rules, any argument count other than one is an error, not a
      // pass-through.
      if (expansion == KStream.theEmptyStream) {
        throw new Exception("Map out the language");
      }
      localEnv = env.adjoin((Frame)expansion.getHead());
      Flowable f = localEnv.lookupVariable(LibrarySymbols.ExtendSymbol);
      Flowable arg_2nd = localEnv.lookupVariable(LibrarySymbols.EpairSymbol);
      Compound arg_1st;
      // The list (ACTIVEXTOINTRINSIC mapped) is built on first use and cached in a static slot.
      // Every later call passes the same Compound instance, so whatever receives it shares it
      // across calls.
      if (CommonDialogMappings.CompoundSlot52 != null) arg_1st = CommonDialogMappings.CompoundSlot52; else {
        // Order matters: the first element is the mapping kind and the second is the status. The
        // list ends with Compound.nil, so it has exactly two elements.
        arg_1st = new Compound ((Sexp)CommonDialogMappings.ActiveXToIntrinsicAtom, new Compound ((Sexp)CommonDialogMappings.MappedAtom, (Compound)Compound.nil));
        CommonDialogMappings.CompoundSlot52 = arg_1st;
      }
      // epair turns the two-element list into a single entry, crossCons wraps that entry in a
      // one-element list, and extend receives that list as its only argument.
      return f.apply(arg_2nd.apply(arg_1st, (Flowable)null, globals).crossCons((Flowable)Compound.nil), (Flowable)null, globals);
    }
    /// <summary>
    /// Same single-argument match as the constant rules, but it binds x instead of e. For (a) it
    /// binds x to a; for () or (a b) it returns the empty stream. The body never reads x, so only
    /// the argument count matters.
    /// </summary>
    public Flowable BindLibraryArgument(Compound exp, Environment env, Globals globals) {
      Frame f = PairFrame.nil;
      if (!(exp == Compound.nil || !(exp.cdr == Compound.nil))) {
        f = f.addBinding(new Binding(LibrarySymbols.XSymbol, (Flowable)exp.car));
        return f;
      } else {
        return KStream.theEmptyStream;
      }
    }
  }
}
namespace Zenletia.VBUpgrade.Maps {
  /// <summary>
  /// Interned symbols for the library rule. epair and extend must be bound in the closure's
  /// environment, or the lookups in apply have nothing to call.
  /// </summary>
  [System.SerializableAttribute()]
  public class LibrarySymbols {
    public static SymbolAtom EpairSymbol = SymbolTable.getSymbol ("epair");
    public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol ("extend");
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
#if false // second copy of CommonDialogMappings: the copy built is CommonDialogMappings.cs, which holds all of these members
namespace Zenletia.VBUpgrade.Maps {
  /// <summary>
  /// Shared atoms and cached lists for the Common Dialog rules. CompoundSlot52 starts null and is
  /// filled on the library rule's first call.
  /// </summary>
  [System.SerializableAttribute()]
  public class CommonDialogMappings {
    public static Compound CompoundSlot52 = null;
    public static Compound CompoundSlot53 = null;
    public static StringAtom MappedAtom = new StringAtom ("mapped");
    public static StringAtom ActiveXToIntrinsicAtom = new StringAtom ("ACTIVEXTOINTRINSIC");
    public static StringAtom CdlInvalidSafeModeProcCallAtom = new StringAtom ("cdlInvalidSafeModeProcCall");
    public static StringAtom CdlNoInstanceAtom = new StringAtom ("cdlNoInstance");
    public static StringAtom CdlNoTemplateAtom = new StringAtom ("cdlNoTemplate");
    public static StringAtom CdlSetupFailureAtom = new StringAtom ("cdlSetupFailure");
    public static StringAtom CdlRetDefFailureAtom = new StringAtom ("cdlRetDefFailure");
    public static StringAtom CdlPrinterNotFoundAtom = new StringAtom ("cdlPrinterNotFound");
    public static StringAtom CdlPrinterCodesAtom = new StringAtom ("cdlPrinterCodes");
    public static StringAtom CdlParseFailureAtom = new StringAtom ("cdlParseFailure");
    public static StringAtom CdlNoDevicesAtom = new StringAtom ("cdlNoDevices");
    public static StringAtom CdlNoDefaultPrnAtom = new StringAtom ("cdlNoDefaultPrn");
    public static StringAtom CdlLoadDrvFailureAtom = new StringAtom ("cdlLoadDrvFailure");
    public static StringAtom CdlInitFailureAtom = new StringAtom ("cdlInitFailure");
    public static StringAtom CdlGetDevModeFailAtom = new StringAtom ("cdlGetDevModeFail");
    public static StringAtom CdlDndmMismatchAtom = new StringAtom ("cdlDndmMismatch");
    public static StringAtom CdlCreateICFailureAtom = new StringAtom ("cdlCreateICFailure");
    public static StringAtom CdlSubclassFailureAtom = new StringAtom ("cdlSubclassFailure");
    public static StringAtom CdlInvalidFileNameAtom = new StringAtom ("cdlInvalidFileName");
    public static StringAtom CdlBufferTooSmallAtom = new StringAtom ("cdlBufferTooSmall");
    public static StringAtom CdlNoFontsAtom = new StringAtom ("cdlNoFonts");
    public static StringAtom CdlMemLockFailureAtom = new StringAtom ("cdlMemLockFailure");
    public static StringAtom CdlMemAllocFailureAtom = new StringAtom ("cdlMemAllocFailure");
    public static StringAtom CdlLockResFailureAtom = new StringAtom ("cdlLockResFailure");
    public static StringAtom CdlLoadStrFailureAtom = new StringAtom ("cdlLoadStrFailure");
    public static StringAtom CdlLoadResFailureAtom = new StringAtom ("cdlLoadResFailure");
    public static StringAtom CdlInitializationAtom = new StringAtom ("cdlInitialization");
    public static StringAtom CdlHelpAtom = new StringAtom ("cdlHelp");
    public static StringAtom CdlFindResFailureAtom = new StringAtom ("cdlFindResFailure");
    public static StringAtom CdlDialogFailureAtom = new StringAtom ("cdlDialogFailure");
    public static StringAtom CdlAllocAtom = new StringAtom ("cdlAlloc");
    public static StringAtom CdlSetNotSupportedAtom = new StringAtom ("cdlSetNotSupported");
    public static StringAtom CdlGetNotSupportedAtom = new StringAtom ("cdlGetNotSupported");
    public static StringAtom CdlInvalidPropertyValueAtom = new StringAtom ("cdlInvalidPropertyValue");
    public static StringAtom DialogResultCancelAtom = new StringAtom ("System.Windows.Forms.DialogResult.Cancel");
    public static StringAtom EmptyStringAtom = new StringAtom ("");
  }
}
#endif
