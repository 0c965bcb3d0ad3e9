/*
 * Runs a Kablok program from the command line. Main turns the process arguments into a Kablok list
 * and hands it to mainmethod. mainmethod sets up a global environment once, binds the arguments
 * under *command-line-arguments*, and then makes a fixed series of definitions and one call to the
 * function bound to segment. KablokSymbols and SizerLightStrings hold static symbols and string
 * atoms that these steps pass to the environment as names and values. Each step's result is cast
 * to Sexp and forced with forceAllSolutions before the next step starts.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.ExtensibilityRules {
  
  /// <summary>
  /// Each symbol is fetched once through SymbolTable.getSymbol when the class is initialized. The
  /// evaluation code then reuses the same SymbolAtom objects as variable names in defineVariable
  /// and lookupVariable.
  /// </summary>
  [Serializable]
  public class KablokSymbols {
    // static symbol declarations
    public static SymbolAtom CommandLineArgumentsSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("*command-line-arguments*");
    public static SymbolAtom HandlesSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":handles");
    public static SymbolAtom RemSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":rem");
    public static SymbolAtom SeqSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":seq");
    public static SymbolAtom VbArgSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":vb-arg");
    public static SymbolAtom EventNameSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("event-name");
    public static SymbolAtom StringAppendSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("string-append");
    public static SymbolAtom VoidSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":void");
    public static SymbolAtom PrivateModifierSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":private-modifier");
    public static SymbolAtom VbSubDeclSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":vb-sub-decl");
    public static SymbolAtom Sub1Symbol = /* known-symbol-atom */ SymbolTable.getSymbol ("sub1");
    public static SymbolAtom Sub2Symbol = /* known-symbol-atom */ SymbolTable.getSymbol ("sub2");
    public static SymbolAtom StringPredicateSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("string?");
    public static SymbolAtom W3Symbol = /* known-symbol-atom */ SymbolTable.getSymbol ("w3");
    public static SymbolAtom ReturnEmptyHandlerSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("return-empty-handler");
    public static SymbolAtom SubsSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("subs");
    public static SymbolAtom St2Symbol = /* known-symbol-atom */ SymbolTable.getSymbol ("st2");
    public static SymbolAtom ParamSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":param");
    public static SymbolAtom ConstructorSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":constructor");
    public static SymbolAtom NewSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":new");
    public static SymbolAtom IdSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":id");
    public static SymbolAtom ThisSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":this");
    public static SymbolAtom DotSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":dot");
    public static SymbolAtom PlusAssignSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":+=");
    public static SymbolAtom St1Symbol = /* known-symbol-atom */ SymbolTable.getSymbol ("st1");
    public static SymbolAtom WrestSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("wrest");
    public static SymbolAtom WSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("w");
    public static SymbolAtom W2Symbol = /* known-symbol-atom */ SymbolTable.getSymbol ("w2");
    public static SymbolAtom NameSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("name");
    public static SymbolAtom W1Symbol = /* known-symbol-atom */ SymbolTable.getSymbol ("w1");
    public static SymbolAtom WfcObjectSymbol = /* known-symbol-atom */ SymbolTable.getSymbol (":wfc-object");
    public static SymbolAtom SegmentSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("segment");
    public static SymbolAtom CallXOperatorSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("callxoperator");
    public static SymbolAtom OriginalStructureSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("original-structure");
    public static SymbolAtom FunctorSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("functor");
    public static SymbolAtom RestSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("rest");
    public static SymbolAtom MapSegmentSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("map-segment");
    public static SymbolAtom NewRestSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("new-rest");
    public static SymbolAtom XSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("x");
    public static SymbolAtom EvalSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("eval");
    public static SymbolAtom ResultSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("result");
    public static SymbolAtom EvalDepthFirstSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("eval-depth-first");
    public static SymbolAtom DeffIdentationSymbol = /* known-symbol-atom */ SymbolTable.getSymbol ("*deff-identation*");
  }
  
  /// <summary>
  /// String atoms are built once as static constants so the evaluation steps can pass them as
  /// ready-made Kablok values. EmptyString is the only one used in this file, as the value bound to
  /// *deff-identation*.
  /// </summary>
  [Serializable]
  public class SizerLightStrings {
    // inner compound declarations
    public static StringAtom ComponentPrefix = new StringAtom ("c1sizerlight.");
    public static StringAtom SizerLightFormWarning = new StringAtom ("C1SizerLight component can be added only to a Form and not to a Panel.In case you want to avoid resizing only for specific controls on the form then you can use ResizingControl or ResizingFont events of C1SizerControl and set eventArgs.Cancel = true");
    public static StringAtom EventArgsName = new StringAtom ("eventArgs");
    public static StringAtom SizerLightEventArgsType = new StringAtom ("C1.Win.C1Sizer.C1SizerLightEventArgs");
    public static StringAtom EventSenderName = new StringAtom ("eventSender");
    public static StringAtom ObjectTypeName = new StringAtom ("System.Object");
    public static StringAtom HandlerPrefix = new StringAtom ("c1sizerlight_");
    public static StringAtom ResizingFontName = new StringAtom ("ResizingFont");
    public static StringAtom ResizingControlHandlerName = new StringAtom ("c1sizerlight_ResizingControl");
    public static StringAtom SizerLightEventHandlerType = new StringAtom ("C1.Win.C1Sizer.C1SizerLightEventHandler");
    public static StringAtom ResizingControlName = new StringAtom ("ResizingControl");
    public static StringAtom ComponentName = new StringAtom ("c1sizerlight");
    public static StringAtom EmptyString = new StringAtom ("");
    /// <summary>
    /// These eight compound slots start as null and are not assigned anywhere in this file.
    /// </summary>
    public static Compound CachedCompound1 = null;
    public static Compound CachedCompound2 = null;
    public static Compound CachedCompound3 = null;
    public static Compound CachedCompound4 = null;
    public static Compound CachedCompound5 = null;
    public static Compound CachedCompound6 = null;
    public static Compound CachedCompound7 = null;
    public static Compound CachedCompound8 = null;
  }
  
  [Serializable]
  public class mainclass : MainBase {
    /// <summary>
    /// The inherited globals and env fields are filled only on the first call, when both are still
    /// null. If only one of them is null, neither is reinitialized. Later calls reuse the existing
    /// environment and re-run the same definitions against it.
    /// </summary>
    public override Flowable mainmethod (SegmentAtom arguments) {
      if (globals == null && env == null) {
        globals = new Globals ();
        globals.reinitializeKablok ();
        env = globals.THE_USER_ENVIRONMENT;
        // The argument list is bound only during first-time setup. On later calls the earlier
        // binding stays as it was, even though a new arguments value was passed in.
        env.addBinding (new Binding (KablokSymbols.CommandLineArgumentsSymbol, (Flowable) arguments));
      }
      // The segment evaluation must finish before the two definitions below. Its own result is
      // forced and then discarded.
      EvaluateSegment (env, globals).forceAllSolutions ();
      ((Sexp) env.defineVariable (KablokSymbols.WfcObjectSymbol, (Flowable) new OptionFlowable (3, env,
      globals))).forceAllSolutions ();
      // The value returned is whatever defineVariable yields for return-empty-handler, forced with
      // forceAllSolutions. Main ignores this value.
      return ((Sexp) env.defineVariable (KablokSymbols.ReturnEmptyHandlerSymbol, (Flowable) new ReturnEmptyHandler (0, env,
      globals))).forceAllSolutions ();
    }
    /// <summary>
    /// Runs a fixed sequence of steps against env. First it forces nil 46 times and then binds
    /// *deff-identation* to the empty string. Next it defines eval-depth-first twice, first with
    /// option 0 and then with option 1. It forces nil six more times and finally applies the
    /// function bound to segment.
    /// </summary>
    public Flowable EvaluateSegment (Environment env, Globals globals) {
      for (int i = 0; i < 46; i++) {
        ((Sexp) Compound.nil).forceAllSolutions ();
      }
      ((Sexp) env.defineVariable (KablokSymbols.DeffIdentationSymbol, (Flowable) SizerLightStrings.EmptyString)).forceAllSolutions ();
      ((Sexp) Compound.nil).forceAllSolutions ();
      ((Sexp) env.defineVariable (KablokSymbols.EvalDepthFirstSymbol, (Flowable) new OptionFlowable (0, env,
      globals))).forceAllSolutions ();
      ((Sexp) env.defineVariable (KablokSymbols.EvalDepthFirstSymbol, (Flowable) new OptionFlowable (1, env,
      globals))).forceAllSolutions ();
      for (int i = 0; i < 6; i++) {
        ((Sexp) Compound.nil).forceAllSolutions ();
      }
      // segment must already be bound in env, because lookupVariable is called on it directly. The
      // function is applied to an empty argument list, with null as the second argument and the
      // shared globals.
      return env.lookupVariable (KablokSymbols.SegmentSymbol).apply (Compound.nil, (Flowable) null, globals);
    }
    /// <summary>
    /// Always returns 0 once mainmethod returns; the Flowable that mainmethod produces is never
    /// checked.
    /// </summary>
    public static int Main (string[] args) {
      Compound args_l = Compound.nil;
      int i = 0;
      // Each argument is consed onto the front of the list, so the list is built in reverse. For
      // example, arguments "a" then "b" give (a) and then (b a).
      while (i < args.Length) {
        args_l = new Compound (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.
        StringAtom (args[i]), args_l);
        i++;
      }
      // Reversing restores the command-line order, turning (b a) back into (a b). With no
      // arguments the list stays nil.
      args_l = args_l.reverse ();
      // The argument list is wrapped in a SegmentAtom with nil as its second part. A fresh
      // mainclass starts with globals and env unset, so mainmethod runs its first-time setup.
      new mainclass ().mainmethod (new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (args_l, Compound.nil));
      return 0;
    }
  }
}
