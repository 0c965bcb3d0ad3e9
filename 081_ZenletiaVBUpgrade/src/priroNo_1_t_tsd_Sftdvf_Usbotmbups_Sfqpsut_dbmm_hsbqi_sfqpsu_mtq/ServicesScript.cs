/*
 * Loads a script's definitions into a Kablok evaluator environment and keeps a table of shared
 * string and character atoms. initialize runs LoadDefinitions and forces the stream it returns, so
 * callers need only that one call. LoadDefinitions binds symbols in env in a fixed order and ends
 * by applying the value bound to SymbolTable2.m181512. The env and globals passed in are captured
 * by each QueryClosure it creates, so those closures work against the same environment.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sfqpsut_dbmm_hsbqi_sfqpsu_mtq
{
  using System;
  using Zenletia.Kablok.Runtime.evaluator.environments;
  using Zenletia.Kablok.Runtime.evaluator;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using Zenletia.Kablok.Runtime.parser.sexpressions;
  using Zenletia.VBUpgrade;

  [Serializable] public partial class ConstantTable {
    /// <summary>
    /// Each atom is built once when the class initializes and shared by every user. The fields are
    /// static and writable, so a reassignment is seen program-wide.
    /// </summary>
    public static StringAtom DotString = new StringAtom(".");
    public static StringAtom SubString = new StringAtom("Sub");
    public static StringAtom PropertyString = new StringAtom("Property");
    public static StringAtom FunctionString = new StringAtom("Function");
    public static StringAtom ModuleString = new StringAtom("Module");
    public static StringAtom UdtString = new StringAtom("UDT");
    public static StringAtom VariableString = new StringAtom("Variable");
    public static StringAtom EnumValueString = new StringAtom("EnumValue");
    public static StringAtom EnumString = new StringAtom("Enum");
    public static StringAtom EnumLowerString = new StringAtom("enum");
    public static CharacterAtom TildeChar = new CharacterAtom('~');
    public static CharacterAtom VChar = new CharacterAtom('v');
    public static CharacterAtom IChar = new CharacterAtom('i');
    public static CharacterAtom RChar = new CharacterAtom('r');
    public static CharacterAtom TChar = new CharacterAtom('t');
    public static CharacterAtom UChar = new CharacterAtom('u');
    public static CharacterAtom AChar = new CharacterAtom('a');
    public static CharacterAtom LChar = new CharacterAtom('l');
    public static StringAtom VbString = new StringAtom("VB");
    public static StringAtom VbDotString = new StringAtom("VB.");
    public static CharacterAtom UnderscoreChar = new CharacterAtom('_');
    public static CharacterAtom DotChar = new CharacterAtom('.');
    public static StringAtom OneString = new StringAtom("1");
    public static StringAtom EmptyString = new StringAtom("");
  }

  [Serializable] public partial class ServicesScript : FileBase {

    /// <summary>
    /// Forces every solution of the stream from LoadDefinitions, so the definitions and the final
    /// application have all run before it returns 1. Calling it twice runs LoadDefinitions twice on
    /// the same env.
    /// </summary>
    public int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      this.LoadDefinitions(env, globals).forceAllSolutions();
      return 1;
    }

    /// <summary>
    /// Forces each step's stream before moving to the next, so every binding exists before the
    /// final lookup. The last application's stream is returned unforced; a caller that needs its
    /// effects must force it, as initialize does.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LoadDefinitions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      // Binds SymbolTable2.m181482 to the shared ConstantTable.EmptyString atom, so every reader
      // of that symbol gets the same object.
      env.defineVariable(SymbolTable2.m181482, ConstantTable.EmptyString).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      // Binds SymbolTable2.m181484 to a QueryClosure with index 0 that captures env and globals.
      // The next line defines the same symbol again with index 1, and how the two bindings relate
      // depends on defineVariable.
      env.defineVariable(SymbolTable2.m181484, new QueryClosure(0, env, globals)).forceAllSolutions();
      env.defineVariable(SymbolTable2.m181484, new QueryClosure(1, env, globals)).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      (Compound.nil).forceAllSolutions();
      // Looks up SymbolTable2.m181512 at this point, after the bindings above, and applies it with
      // Compound.nil as its arguments and null as the second parameter. The bound value must
      // therefore be applicable.
      return env.lookupVariable(SymbolTable2.m181512).apply(Compound.nil, null, globals);
    }

    /// <summary>
    /// Only runs the FileBase constructor. Nothing is bound until initialize or LoadDefinitions is
    /// called with an environment.
    /// </summary>
    public ServicesScript() : base() {
    }

  }

}
