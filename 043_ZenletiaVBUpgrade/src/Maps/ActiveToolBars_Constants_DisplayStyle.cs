/*
 * Five closures build fixed lists of strings naming System.Windows.Forms.ToolStripItemDisplayStyle
 * and its Image, ImageAndText and Text members. They hand those lists to functions looked up in
 * the closure's environment and return what those functions return. Each apply first checks that
 * it got exactly one argument, then adjoins a frame to the captured environment and resolves the
 * functions there, so the bindings for extend, epair, :constructor and :id must already exist in
 * that environment. The constant lists are built on first use and kept in static MapConstants
 * fields shared by all instances, and the symbols come from MapSymbols.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.VBUpgrade.Maps.pnmtq_Dpotubout_EjtqmbzTuzmf_drarovel;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.Maps {
  #region Classes
  #region ActiveToolBars_Constants_DisplayStyle
  /// <summary>
  /// Closure for the display-style type as a whole: it yields the result of extend over two epair
  /// entries, one under the ACTIVEXTOINTRINSIC key and one under the TYPEMAPS key.
  /// </summary>
  [Serializable]
  public class ActiveToolBars_Constants_DisplayStyle : ClosureAtom {
    #region Constructor
    /// <summary>
    /// The captured environment is kept by the base class and read as env in apply; every function
    /// this closure calls is resolved through it.
    /// </summary>
    public ActiveToolBars_Constants_DisplayStyle (Environment env)
      : base(env) {}
    #endregion
    #region public Apply method
    /// <summary>
    /// The incoming argument is checked but never bound or read, so the result depends only on the
    /// environment and the constant strings.
    /// </summary>
    public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Environment run_env = null;
      // run_env is still null here, and the builder ignores its environment parameter anyway.
      Flowable values = BuildArgumentFrame (args, run_env, globals);
      // The empty stream marks a wrong argument count, which is any count other than one; it is
      // turned into an exception here, not returned to the caller.
      if (values == KStream.theEmptyStream) {
        throw new Exception("Map out the language");
      }
      // Function lookups must happen after this adjoin, because they resolve against the new
      // environment, not the bare captured one.
      run_env = env.adjoin((Frame) values.getHead());
      Flowable t79 = run_env.lookupVariable(MapSymbols.ExtendSymbol);
      Flowable t81 = run_env.lookupVariable(MapSymbols.EpairSymbol);
      Compound t82;
      // The two-string list is built once and reused by every later call of any instance, because
      // the cache field is static.
      if (MapConstants.ActiveXMapCache != null) t82 = MapConstants.ActiveXMapCache;
      else {
        t82 = new Compound(MapConstants.ActiveXToIntrinsicKey, new Compound(MapConstants.ToolStripDisplayStyleName, Compound.nil));
        MapConstants.ActiveXMapCache = t82;
      }
      // The first epair result, t85, becomes the first element of the list later passed to extend.
      Flowable t85 = t81.apply(t82, null, globals);
      Flowable t87 = run_env.lookupVariable(MapSymbols.EpairSymbol);
      StringAtom t88 = MapConstants.TypeMapsKey;
      // The :constructor function is applied to a one-element list holding the type name, and its
      // result is paired with TYPEMAPS below.
      Flowable t90 = run_env.lookupVariable(MapSymbols.ConstructorKeyword);
      Compound t91;
      // TypeMapCache holds only the type name, unlike ActiveXMapCache, which also carries the
      // ACTIVEXTOINTRINSIC key.
      if (MapConstants.TypeMapCache != null) t91 = MapConstants.TypeMapCache;
      else {
        t91 = new Compound(MapConstants.ToolStripDisplayStyleName, Compound.nil);
        MapConstants.TypeMapCache = t91;
      }
      // Reading inside out: constructor(type name) is consed with "TYPEMAPS" and passed to epair,
      // and that result is consed after t85. extend is therefore applied to a two-element list
      // (t85, epair("TYPEMAPS", constructor result)).
      return t79.apply(t85.crossCons(t87.apply(((Sexp) t88).crossCons(t90.apply(t91, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
    }
    #endregion
    /// <summary>
    /// Arity check shared in form by all five closures: it returns PairFrame.nil when exp has
    /// exactly one element and theEmptyStream when exp is nil or has two or more elements.
    /// </summary>
    public Flowable BuildArgumentFrame (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame ret = PairFrame.nil;
      // Worked case: for args (x), exp is not nil and its cdr is nil, so the negated test is true
      // and the frame is returned. For () or (x y), the empty stream is returned.
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        return ret;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
  }
  #endregion
  #region ActiveToolBars_Constants_DisplayStyle_ssDisplayDefaultStyle
  /// <summary>
  /// Maps the default style to the Image member by applying :id to a one-element list.
  /// </summary>
  [Serializable]
  public class ActiveToolBars_Constants_DisplayStyle_ssDisplayDefaultStyle : ClosureAtom {
    #region Constructor
    public ActiveToolBars_Constants_DisplayStyle_ssDisplayDefaultStyle (Environment env)
      : base(env) {}
    #endregion
    #region public Apply method
    /// <summary>
    /// Same arity rule and environment setup as the type closure, but only :id is looked up.
    /// </summary>
    public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Environment run_env = null;
      Flowable values = BuildDefaultArgumentFrame (args, run_env, globals);
      if (values == KStream.theEmptyStream) {
        throw new Exception("Map out the language");
      }
      run_env = env.adjoin((Frame) values.getHead());
      Flowable t100 = run_env.lookupVariable(MapSymbols.IdKeyword);
      Compound t103;
      // DefaultStyleCache holds the Image string, so the default style and Image share one result.
      if (MapConstants.DefaultStyleCache != null) t103 = MapConstants.DefaultStyleCache;
      else {
        t103 = new Compound(MapConstants.ImageStyleValue, Compound.nil);
        MapConstants.DefaultStyleCache = t103;
      }
      return t100.apply(t103, null, globals);
    }
    #endregion
    /// <summary>
    /// Returns PairFrame.nil only for exactly one argument; every other count yields the empty
    /// stream, which apply turns into an exception.
    /// </summary>
    public Flowable BuildDefaultArgumentFrame (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame ret = PairFrame.nil;
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        return ret;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
  }
  #endregion
  #region ActiveToolBars_Constants_DisplayStyle_ssDisplayImageAndText
  /// <summary>
  /// Maps the image-and-text style to the ImageAndText member through :id.
  /// </summary>
  [Serializable]
  public class ActiveToolBars_Constants_DisplayStyle_ssDisplayImageAndText : ClosureAtom {
    #region Constructor
    public ActiveToolBars_Constants_DisplayStyle_ssDisplayImageAndText (Environment env)
      : base(env) {}
    #endregion
    #region public Apply method
    public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Environment run_env = null;
      Flowable values = BuildImageAndTextArgumentFrame (args, run_env, globals);
      if (values == KStream.theEmptyStream) {
        throw new Exception("Map out the language");
      }
      run_env = env.adjoin((Frame) values.getHead());
      Flowable t104 = run_env.lookupVariable(MapSymbols.IdKeyword);
      Compound t106;
      // The cached one-element list is reused across calls and instances once it is set.
      if (MapConstants.ImageAndTextCache != null) t106 = MapConstants.ImageAndTextCache;
      else {
        t106 = new Compound(MapConstants.ImageAndTextStyleValue, Compound.nil);
        MapConstants.ImageAndTextCache = t106;
      }
      return t104.apply(t106, null, globals);
    }
    #endregion
    public Flowable BuildImageAndTextArgumentFrame (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame ret = PairFrame.nil;
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        return ret;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
  }
  #endregion
  #region ActiveToolBars_Constants_DisplayStyle_ssDisplayTextOnlyAlways
  /// <summary>
  /// Maps the always-text-only style to the Text member.
  /// </summary>
  [Serializable]
  public class ActiveToolBars_Constants_DisplayStyle_ssDisplayTextOnlyAlways : ClosureAtom {
    #region Constructor
    public ActiveToolBars_Constants_DisplayStyle_ssDisplayTextOnlyAlways (Environment env)
      : base(env) {}
    #endregion
    #region public Apply method
    public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Environment run_env = null;
      Flowable values = BuildTextOnlyAlwaysArgumentFrame (args, run_env, globals);
      if (values == KStream.theEmptyStream) {
        throw new Exception("Map out the language");
      }
      run_env = env.adjoin((Frame) values.getHead());
      Flowable t109 = run_env.lookupVariable(MapSymbols.IdKeyword);
      Compound t111;
      // Shares TextOnlyMenusCache and TextStyleValue with the in-menus closure, so both styles
      // resolve to the same Text string and the same cached list.
      if (MapConstants.TextOnlyMenusCache != null) t111 = MapConstants.TextOnlyMenusCache;
      else {
        t111 = new Compound(MapConstants.TextStyleValue, Compound.nil);
        MapConstants.TextOnlyMenusCache = t111;
      }
      return t109.apply(t111, null, globals);
    }
    #endregion
    public Flowable BuildTextOnlyAlwaysArgumentFrame (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame ret = PairFrame.nil;
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        return ret;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
  }
  #endregion
  #region ActiveToolBars_Constants_DisplayStyle_ssDisplayTextOnlyInMenus
  /// <summary>
  /// Maps the text-only-in-menus style to the Text member, the same target as the always-text-only
  /// closure.
  /// </summary>
  [Serializable]
  public class ActiveToolBars_Constants_DisplayStyle_ssDisplayTextOnlyInMenus : ClosureAtom {
    #region Constructor
    public ActiveToolBars_Constants_DisplayStyle_ssDisplayTextOnlyInMenus (Environment env)
      : base(env) {}
    #endregion
    #region public Apply method
    public override Flowable apply (Compound args, Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Environment run_env = null;
      Flowable values = BuildTextOnlyInMenusArgumentFrame (args, run_env, globals);
      if (values == KStream.theEmptyStream) {
        throw new Exception("Map out the language");
      }
      run_env = env.adjoin((Frame) values.getHead());
      Flowable t114 = run_env.lookupVariable(MapSymbols.IdKeyword);
      Compound t116;
      // Whichever of the two text-only closures runs first fills TextOnlyMenusCache, and the other
      // then reuses that list.
      if (MapConstants.TextOnlyMenusCache != null) t116 = MapConstants.TextOnlyMenusCache;
      else {
        t116 = new Compound(MapConstants.TextStyleValue, Compound.nil);
        MapConstants.TextOnlyMenusCache = t116;
      }
      return t114.apply(t116, null, globals);
    }
    #endregion
    public Flowable BuildTextOnlyInMenusArgumentFrame (Compound exp, Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Frame ret = PairFrame.nil;
      if (!(exp == Compound.nil || exp.cdr != Compound.nil)) {
        return ret;
      }
      else {
        return KStream.theEmptyStream;
      }
    }
  }
  #endregion
  #endregion
}
namespace Zenletia.VBUpgrade.Maps.pnmtq_Dpotubout_EjtqmbzTuzmf_drarovel {
  #region Mapped Literals
  /// <summary>
  /// Interned symbols used as lookup keys; because they come from SymbolTable.getSymbol, lookups in
  /// the closures use the same symbol objects that the runtime binds.
  /// </summary>
  [Serializable]
  public class MapSymbols {
    /// <summary>
    /// :id is the function the four member closures apply to their single style string.
    /// </summary>
    public static SymbolAtom IdKeyword = SymbolTable.getSymbol(":id");
    public static SymbolAtom ConstructorKeyword = SymbolTable.getSymbol(":constructor");
    public static SymbolAtom EpairSymbol = SymbolTable.getSymbol("epair");
    public static SymbolAtom ExtendSymbol = SymbolTable.getSymbol("extend");
    public static SymbolAtom SegmentSymbol = SymbolTable.getSymbol("segment");
    public static SymbolAtom CallOperatorSymbol = SymbolTable.getSymbol("callxoperator");
    public static SymbolAtom OriginalStructureSymbol = SymbolTable.getSymbol("original-structure");
    public static SymbolAtom FunctorSymbol = SymbolTable.getSymbol("functor");
    public static SymbolAtom RestSymbol = SymbolTable.getSymbol("rest");
    public static SymbolAtom MapSegmentSymbol = SymbolTable.getSymbol("map-segment");
    public static SymbolAtom NewRestSymbol = SymbolTable.getSymbol("new-rest");
    public static SymbolAtom XSymbol = SymbolTable.getSymbol("x");
    public static SymbolAtom EvalSymbol = SymbolTable.getSymbol("eval");
    public static SymbolAtom ResultSymbol = SymbolTable.getSymbol("result");
    public static SymbolAtom EvalDepthFirstSymbol = SymbolTable.getSymbol("eval-depth-first");
    public static SymbolAtom DefIndentationSymbol = SymbolTable.getSymbol("*deff-identation*");
  }
  #endregion
  #region Blocks
  /// <summary>
  /// Static lazily filled list caches plus the string atoms those lists are made of.
  /// </summary>
  [Serializable]
  public class MapConstants {
    #region Fields
    /// <summary>
    /// The five cache fields start null and are set by the first apply that needs them; the null
    /// test in each closure decides whether to build or reuse.
    /// </summary>
    public static Compound TextOnlyMenusCache = null;
    public static Compound ImageAndTextCache = null;
    public static Compound DefaultStyleCache = null;
    public static Compound TypeMapCache = null;
    public static Compound ActiveXMapCache = null;
    /// <summary>
    /// Fully qualified member names are stored as plain string atoms, not as resolved types or
    /// values.
    /// </summary>
    public static StringAtom TextStyleValue = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Text");
    public static StringAtom ImageAndTextStyleValue = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.ImageAndText");
    public static StringAtom ImageStyleValue = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle.Image");
    /// <summary>
    /// TYPEMAPS and ACTIVEXTOINTRINSIC are the two keys that the type closure pairs with its
    /// entries through epair.
    /// </summary>
    public static StringAtom TypeMapsKey = new StringAtom("TYPEMAPS");
    public static StringAtom ToolStripDisplayStyleName = new StringAtom("System.Windows.Forms.ToolStripItemDisplayStyle");
    public static StringAtom ActiveXToIntrinsicKey = new StringAtom("ACTIVEXTOINTRINSIC");
    public static StringAtom EmptyStringValue = new StringAtom("");
    #endregion
  }
  #endregion
}
