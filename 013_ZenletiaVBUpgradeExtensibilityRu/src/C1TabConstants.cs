/*
 * Sets up an interpreter environment for a rule program and binds a series of named definitions in
 * it. Main turns the command-line strings into an ordered list, wraps it in a SegmentAtom and
 * passes it to mainmethod. mainmethod creates the Globals and user environment when neither exists
 * yet and records the arguments under CommandLineArguments. It then runs InitializeEnvironment and
 * defines more variables, each built from an integer index plus the shared env and globals, and
 * forces each result before the next step. C1TabConstants holds static atoms that every user of
 * the class shares.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade.ExtensibilityRules {

/// <summary>
/// The static atoms are created once, when the class is first used, so every reader gets the same
/// instances; the instance constructor adds nothing.
/// </summary>
[System.Serializable]
 public class C1TabConstants
{
    public C1TabConstants() {}
    public static StringAtom   SelectedIndexChangedName = new StringAtom("SelectedIndexChanged");
    public static StringAtom   SwitchName = new StringAtom("Switch");
    public static StringAtom   TabControlHelperName = new StringAtom("TabControlHelper");
    public static StringAtom   C1TabTypeName = new StringAtom("C1SizerLib.C1Tab");
    public static IntegerAtom   OneValue = new IntegerAtom(1);
    public static StringAtom   FakeTabControlName = new StringAtom("FakeC1SizerLibC1TabControl");
    public static IntegerAtom   FortyFiveValue = new IntegerAtom(45);
    public static IntegerAtom   ZeroValue = new IntegerAtom(0);
    public static StringAtom   FakeTabIndexName = new StringAtom("FakeC1SizerLibC1TabIndex");
    public static StringAtom   LeftName = new StringAtom("Left");
    public static StringAtom   C1TabName = new StringAtom("C1Tab");
    public static StringAtom   C1SizerLibCtlName = new StringAtom("C1SizerLibCtl");
    /// <summary>
    /// InitializeEnvironment binds DeffIdentation to this atom.
    /// </summary>
    public static StringAtom   EmptyString = new StringAtom("");
public static Compound CachedCompoundA = null;
public static Compound CachedCompoundB = null;
public static Compound CachedCompoundC = null;
public static Compound CachedCompoundD = null;
}
/// <summary>
/// Holds the environment setup for this program; the globals and env fields it reads and assigns
/// belong to MainBase.
/// </summary>
[System.Serializable]
 public class mainclass: MainBase 
{
    /// <summary>
    /// Returns the forced result of the last definition, RubyEventCorrectionActions. The
    /// definitions after InitializeEnvironment are made in the same env, so they are added
    /// alongside the bindings it created.
    /// </summary>
    public override Flowable mainmethod(SegmentAtom arguments) {
       // True only when both globals and env are null; if either is already set, no new Globals is
       // made and the existing state is reused.
       if (globals==null? env == null:false) {
         globals = new Globals();
         // reinitializeKablok runs before THE_USER_ENVIRONMENT is read, so the environment is
         // taken from globals that have already been reinitialized.
         globals.reinitializeKablok();
         env = globals.THE_USER_ENVIRONMENT;
         // The argument list is bound before InitializeEnvironment and the later definitions run,
         // so it is already in the environment when they do.
         env.addBinding(new Binding(CoreSymbols.CommandLineArguments, arguments));
      }
       InitializeEnvironment(env, globals).forceAllSolutions();
       // C1TabTabs is bound to the result of applying the Segment variable to the empty list, with
       // null as the second argument.
       env.defineVariable(CoreSymbols.C1TabTabs, env.lookupVariable(CoreSymbols.Segment)
      .apply(Compound.nil, null, globals)).forceAllSolutions(); 
       env.defineVariable(CoreSymbols.ResetSpecificExtensionsGlobalVars, new EvalClosure(3, env, globals)).forceAllSolutions();
       env.defineVariable(CoreSymbols.VbObject, new ProcedureDefinition(0, env, globals)).forceAllSolutions();
       env.defineVariable(CoreSymbols.GetLeftProp, new ProcedureDefinition(1, env, globals)).forceAllSolutions();
       env.defineVariable(CoreSymbols.AddIndexProp, new ProcedureDefinition(2, env, globals)).forceAllSolutions();
       env.defineVariable(CoreSymbols.AddIndexProp, new ProcedureDefinition(3, env, globals)).forceAllSolutions();
       env.defineVariable(CoreSymbols.AddIndexProp, new ControlStream(0, env, globals)).forceAllSolutions();
       env.defineVariable(CoreSymbols.ExtractAllLeftProps, new ControlStream(1, env, globals)).forceAllSolutions();
       env.defineVariable(CoreSymbols.ExtractAllLeftProps, new ControlStream(2, env, globals)).forceAllSolutions();
       env.defineVariable(CoreSymbols.CreateAddons, new ControlStream(3, env, globals)).forceAllSolutions();
       return env.defineVariable(CoreSymbols.RubyEventCorrectionActions, new EntryStream(0, env, globals)).forceAllSolutions();
}
    
      /// <summary>
      /// Binds DeffIdentation to an empty string and EvalDepthFirst to closures in env. It then
      /// returns the result of applying the environment's Segment variable to the empty list.
      /// </summary>
      public Flowable InitializeEnvironment(Environment env,Globals globals) 
      {
        Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
       env.defineVariable(CoreSymbols.DeffIdentation, C1TabConstants.EmptyString).forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
       env.defineVariable(CoreSymbols.EvalDepthFirst, new EvalClosure(0, env, globals)).forceAllSolutions(); 
       env.defineVariable(CoreSymbols.EvalDepthFirst, new EvalClosure(1, env, globals)).forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
      Compound.nil.forceAllSolutions(); 
       // This is the same call used for C1TabTabs in mainmethod, but here the result goes back to
       // the caller unforced, and mainmethod forces it.
       return env.lookupVariable(CoreSymbols.Segment).apply(Compound.nil,null,globals);    }

 /// <summary>
 /// Builds the argument list by prepending each string, which leaves it backwards, then reverses
 /// it. For args "a", "b", the loop yields (b a) and reverse gives (a b). Main always returns 0,
 /// and the Flowable from mainmethod is discarded.
 /// </summary>
 public static int Main(string[] args) {
	Compound f = Compound.nil;
	for(int i=0;i < args.Length;i++) {
		f=new Compound(new StringAtom(args[i]),f);
	}
	f = f.reverse();
	new  mainclass().mainmethod(new SegmentAtom(f, Compound.nil));
	return 0;
}
}
}
