/*
 * Prepares a rule environment for one translation pass. initialize first runs
 * EvaluateListBoxSetup, which binds one symbol to an empty string atom and then calls a function
 * taken from the environment with no arguments. initialize then binds pattern closures, rule
 * closures and match special forms under two symbols, and registers a named closure through a
 * function resolved by MUtils. Every step's result is passed to forceAllSolutions before the next
 * step starts, so the steps run in the order written. ListBoxSymbols holds the static atoms that
 * these steps share.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_BqqmzTqfdjbmNbqSvmft_mtq {

  using System; 
  using Zenletia.Kablok.Runtime; 
  using Zenletia.Kablok.Runtime.parser; 
  using Zenletia.Kablok.Runtime.parser.sexpressions; 
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms; 
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds; 
  using Zenletia.Kablok.Runtime.evaluator; 
  using Zenletia.Kablok.Runtime.evaluator.environments; 
  using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
  using Zenletia.Kablok.Runtime.evaluator.streams; 
  using Zenletia.Kablok.Runtime.matcher; 

  /// <summary>
  /// Static atoms that live for the whole process and are shared by every environment that uses
  /// them; they are built once, when the class is first initialized.
  /// </summary>
  [Serializable()]
  public class ListBoxSymbols {
    public static StringAtom NewIndexAtom = new StringAtom("NewIndex");
    public static StringAtom ListBoxItemTypeName = new StringAtom("Microsoft.VisualBasic.Compatibility.VB6.ListBoxItem");
    public static StringAtom ItemsAtom = new StringAtom("Items");
    /// <summary>
    /// Nothing in this file assigns the Compound fields, so as static reference fields they start
    /// out null.
    /// </summary>
    public static Compound NewIndexCompound;
    public static Compound ListBoxItemCompound;
    public static StringAtom AddAtom = new StringAtom("Add");
    public static StringAtom InsertAtom = new StringAtom("Insert");
    public static StringAtom UnderscoreNewIndexAtom = new StringAtom("_NewIndex");
    public static Compound ItemsCompound;
    public static StringAtom InStrSpecialMapAtom = new StringAtom("InStrSpecialMap");
    /// <summary>
    /// Integer atoms for 1 and 0, kept as shared instances so they are not rebuilt on each use.
    /// </summary>
    public static IntegerAtom OneAtom = new IntegerAtom(1);
    public static IntegerAtom ZeroAtom = new IntegerAtom(0);
    public static StringAtom IndexOfAtom = new StringAtom("IndexOf");
    public static Compound IndexOfCompound;
    /// <summary>
    /// The empty string atom that EvaluateListBoxSetup binds in the environment.
    /// </summary>
    public static StringAtom EmptyStringAtom = new StringAtom("");
  }
  /// <summary>
  /// Loads the definitions above into a given environment; initialize is the entry point.
  /// </summary>
  [Serializable()]
  public class ListBoxFile : Zenletia.Kablok.Runtime.utils.FileBase {

    /// <summary>
    /// The setup must run and be forced before the bindings below, because it defines a variable
    /// and calls a function that must already be in env. Two symbols are each defined more than
    /// once with different closures, and Environment.defineVariable decides what happens to an
    /// earlier binding.
    /// </summary>
    public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
      // Forcing here makes the setup's defines and its final call finish before any closure is
      // bound.
      EvaluateListBoxSetup(env, globals).forceAllSolutions();
      ((Sexp) env.defineVariable(SchemeSymbols.z1193703, (Flowable) new PatternClosureAtom(0, env, globals))).forceAllSolutions();
      ((Sexp) env.defineVariable(SchemeSymbols.z1193703, (Flowable) new PatternClosureAtom(1, env, globals))).forceAllSolutions();
      // Resolves a function from a symbol and a looked-up variable, then applies it to the list
      // (InStrSpecialMapAtom, closure 2). crossCons onto Compound.nil builds that list as a proper
      // nil-terminated list of two items.
      MUtils.the_sexecuting(SchemeSymbols.m193766, env.lookupVariable(SchemeSymbols.z1193767)).apply(((Sexp) 
ListBoxSymbols.InStrSpecialMapAtom).crossCons(((Sexp) new PatternClosureAtom(2, env, globals)).crossCons((Flowable) Compound.nil)), null, globals).forceAllSolutions();
      ((Sexp) env.defineVariable(SchemeSymbols.m193772, (Flowable) new PatternClosureAtom(3, env, globals))).forceAllSolutions();
      ((Sexp) env.defineVariable(SchemeSymbols.m193772, (Flowable) new RuleClosure(0, env, globals))).forceAllSolutions();
      ((Sexp) env.defineVariable(SchemeSymbols.m193772, (Flowable) new RuleClosure(1, env, globals))).forceAllSolutions();
      ((Sexp) env.defineVariable(SchemeSymbols.m193772, (Flowable) new RuleClosure(3, env, globals))).forceAllSolutions();
      ((Sexp) env.defineVariable(SchemeSymbols.m193772, (Flowable) new MatchSpecialForm(0, env, globals))).forceAllSolutions();
      ((Sexp) env.defineVariable(SchemeSymbols.m193772, (Flowable) new MatchSpecialForm(1, env, globals))).forceAllSolutions();
      // The result is always 1, no matter what the definitions above return.
      return 1;
    }
    /// <summary>
    /// Binds one symbol to ListBoxSymbols.EmptyStringAtom, then looks up another symbol and applies
    /// its value to an empty argument list. The result comes back unforced, so the caller must
    /// force it.
    /// </summary>
    public Flowable EvaluateListBoxSetup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Globals globals) {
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
      ((Sexp) env.defineVariable(SchemeSymbols.m193672, (Flowable) ListBoxSymbols.EmptyStringAtom)).forceAllSolutions();
      ((Sexp) Compound.nil).forceAllSolutions();
      ((Sexp) Compound.nil).forceAllSolutions();
      ((Sexp) Compound.nil).forceAllSolutions();
      ((Sexp) Compound.nil).forceAllSolutions();
      ((Sexp) Compound.nil).forceAllSolutions();
      ((Sexp) Compound.nil).forceAllSolutions();
      ((Sexp) Compound.nil).forceAllSolutions();
      // Compound.nil stands for no arguments. The lookup has to find a value that can be applied,
      // and the define above has already run before this call.
      return env.lookupVariable(SchemeSymbols.m193702).apply(Compound.nil, null, globals);
    }

  }

}
