/*
 * Implements four small relations as one closure type, with closureid choosing which one runs.
 * apply checks the shape of the argument list and binds the arguments into a new frame under
 * symbols from SymbolRegistry. It then adjoins that frame to the captured environment and
 * evaluates a body that calls functions looked up there. The Bind methods only build frames,
 * returning theEmptyStream when the shape is wrong; the Build, Resolve and Initialize methods read
 * those bindings back by symbol, so each must run in an environment adjoined with the matching
 * frame. Stream results are continued through call, which flatmap reaches via
 * GenericInternalFunction with label 0 or 1.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_7_Hfofsbups_Wjtvbm_Cbtjd_6_wc_tubufnfou_mtq {
  using System;
  using Zenletia.Kablok.Runtime.evaluator;
  using environments = Zenletia.Kablok.Runtime.evaluator.environments;
  using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
  using Zenletia.Kablok.Runtime.exceptions;
  using Zenletia.Kablok.Runtime.parser;
  using atoms = Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
  using compounds = Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
  using Zenletia.Kablok.Runtime.utils;
  using Zenletia.Kablok.Runtime.evaluator.streams;
  
  /// <summary>
  /// Each instance captures an environment through the base constructor. getcopy binds the same
  /// relation to another environment.
  /// </summary>
  [System.Serializable]
  public class RelationClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    
    /// <summary>
    /// Accepts exactly one argument. For (x), exp.cdr is nil, so NameSymbol is bound to x. Both ()
    /// and (x y) make the flag true and yield theEmptyStream, which apply treats as no bindings.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      bool flag = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (!(flag)) {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        return (new_frame);
      }
      else {
        return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
    }
    
    /// <summary>
    /// Returns whatever NameSymbol holds in env. With the frame from BindSingleArgument adjoined,
    /// that is the single argument unchanged.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveFirstArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return (env.lookupVariable(SymbolRegistry.NameSymbol));
    }
    
    /// <summary>
    /// Needs exactly two arguments, bound to NameSymbol and CounterSymbol, then keeps the frame
    /// only if ProcessMatchResult accepts it. Traces: (n c) binds n, steps to (c) whose cdr is nil,
    /// and binds c. (n) leaves exp nil after the first step, and (n c d) leaves (c d) with a
    /// non-nil cdr; both give theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAndMatchTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      bool flag = (object)exp  == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
      if (!(flag)) {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        // Advance so the second check below looks at the rest of the list.
        exp = exp.cdr;
      }
      else {
        return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
      flag = (object)exp  == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (!(flag)) {
        return (ProcessMatchResult(BindExpressionToFrame(exp.car, new_frame, env, globals), env, globals));
      }
      else {
        return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
    }
    
    /// <summary>
    /// Turns the check's outcome into bindings. An empty check result stays empty, a single FALSE
    /// becomes empty, and any other single value returns matchresult itself. A result that is not a
    /// singleton is flatmapped through call label 0, which yields matchresult once per non-FALSE
    /// value and drops FALSE ones.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ProcessMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      bool flag = !((object)matchresult == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      if (!(flag)) {
        return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
      result = null;
      // Evaluates the check with the candidate frame adjoined, so the NameSymbol and CounterSymbol
      // lookups inside BuildMatchExpression see the new arguments.
      result = BuildMatchExpression(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))), globals);
      flag = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (!(flag)) {
        flag = !(result.isSingletonStream());
        if (!(flag)) {
          flag = (object)result == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
          if (!(flag)) {
            result = matchresult;
          }
          else {
            result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
          }
        }
        else {
          result = result.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[] {
                matchresult}))));
        }
      }
      return result;
    }
    
    /// <summary>
    /// Applies the SegmentIncludesSymbol value to two arguments. The first is the
    /// StringAppendSymbol value applied to the name and to the NumberToStringSymbol value of the
    /// counter; the second is the current BreakLabelsSymbol value. ProcessMatchResult compares the
    /// outcome with Globals.FALSE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildMatchExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return (env.lookupVariable(SymbolRegistry.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.NumberToStringSymbol).apply(env.lookupVariable(SymbolRegistry.CounterSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolRegistry.BreakLabelsSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
    }
    
    /// <summary>
    /// Adds the CounterSymbol binding to the frame that already holds NameSymbol and returns the
    /// extended frame as the candidate match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindExpressionToFrame(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CounterSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp))));
      return new_frame;
    }
    
    /// <summary>
    /// Applies the GetNextNameSymbol value to the name and to PlusSymbol applied to the counter and
    /// WellKnownAtoms.One. For name n and counter 3, that is GetNextNameSymbol's value called with
    /// n and with the result of PlusSymbol on 3 and 1.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildApplyBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return (env.lookupVariable(SymbolRegistry.GetNextNameSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.PlusSymbol).apply(env.lookupVariable(SymbolRegistry.CounterSymbol).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(WellKnownAtoms.One)).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
    }
    
    /// <summary>
    /// Uses Length instead of walking cdrs. Only a list of exactly two elements binds NameSymbol to
    /// the first and CounterSymbol to the second; (a) or (a b c) gives theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      bool flag = exp.Length() == 2;
      if (flag) {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.NameSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        exp = exp.cdr;
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CounterSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        exp = exp.cdr;
        return (new_frame);
      }
      else {
        return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
    }
    
    /// <summary>
    /// Builds the same joined value that BuildMatchExpression tests, by applying StringAppendSymbol
    /// to the name and the counter's NumberToStringSymbol form. It returns that value without any
    /// membership check.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSecondStage(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return (env.lookupVariable(SymbolRegistry.StringAppendSymbol).apply(env.lookupVariable(SymbolRegistry.NameSymbol).crossCons(env.lookupVariable(SymbolRegistry.NumberToStringSymbol).apply(env.lookupVariable(SymbolRegistry.CounterSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)), null, globals));
    }
    
    /// <summary>
    /// Same one-argument rule as BindSingleArgument, but binds the argument to CodeSymbol, which
    /// InitializeEnvironment reads.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleValue(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame new_frame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      bool flag = (object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !((object)exp.cdr == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
      if (!(flag)) {
        new_frame = new_frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CodeSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(exp.car))));
        return (new_frame);
      }
      else {
        return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
      }
    }
    
    /// <summary>
    /// Runs in an env with CodeSymbol bound. In this order, it assigns BreakLabelsSymbol from
    /// ExtractLabelsFromCodeSymbol applied to the code, sets BreakCounterSymbol to zero, and
    /// assigns BreakHashSymbol and BreakLabelHashSymbol separate results of MakeHashSymbol. It then
    /// defines FixedCodeSymbol from FixBreaksSymbol. Each of these statements is forced with
    /// forceAllSolutions in sequence.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable InitializeEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      env.setVariable(SymbolRegistry.BreakLabelsSymbol, env.lookupVariable(SymbolRegistry.ExtractLabelsFromCodeSymbol).apply(env.lookupVariable(SymbolRegistry.CodeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)).forceAllSolutions();
      env.setVariable(SymbolRegistry.BreakCounterSymbol, ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(WellKnownAtoms.Zero))).forceAllSolutions();
      env.setVariable(SymbolRegistry.BreakHashSymbol, env.lookupVariable(SymbolRegistry.MakeHashSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
      env.setVariable(SymbolRegistry.BreakLabelHashSymbol, env.lookupVariable(SymbolRegistry.MakeHashSymbol).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals)).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)(env.defineVariable(SymbolRegistry.FixedCodeSymbol, env.lookupVariable(SymbolRegistry.FixBreaksSymbol).apply(env.lookupVariable(SymbolRegistry.CodeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals)))).forceAllSolutions();
      // Reads FixedCodeSymbol back, so this must follow the defineVariable just above. Its
      // setVariable result is returned without forcing, as the closure's value.
      return env.setVariable(SymbolRegistry.FixedCodeSymbol, env.lookupVariable(SymbolRegistry.ReplaceBreakSymbol).apply(env.lookupVariable(SymbolRegistry.FixedCodeSymbol).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals));
    }
    
    /// <summary>
    /// Continuation entry used by GenericInternalFunction. The label given at construction picks
    /// the branch, state is the object array passed with it, and arg is one element of the stream
    /// being flatmapped.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label) {
        case 1 : 
          // Label 1, from apply case 2: adjoins the element's head to the captured env as a frame,
          // then stores the result in the static InternalFunction.addjoinresult. That field is
          // shared by all callers and holds the latest such environment. state[0] carries the
          // globals.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)((object)(arg.getHead()))));
          result = BuildApplyBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, ((Zenletia.Kablok.Runtime.evaluator.Globals)(state[0])));
          break;
        case 0 : 
          // Label 0, from ProcessMatchResult: state[0] is the bindings frame, emitted for each
          // non-FALSE check value.
          if (!((object)arg == (object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)) {
            result = ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]));
          }
          else {
            return (Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
          }
          break;
      }
      return result;
    }

    /// <summary>
    /// Chooses the relation apply runs. 0 is code setup, 1 is the name-and-counter string, 2 is the
    /// checked next-name step, and 3 returns its single argument.
    /// </summary>
    public int closureid = 0;
    
    /// <summary>
    /// Passes env to the base ClosureAtom; apply and call later read it as env.
    /// </summary>
    public RelationClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : 
            base(env) {
      closureid = cid;
    }
    
    /// <summary>
    /// args is the argument list and exp the operator expression. Only when exp is
    /// CallXOperatorSymbol does case 2 continue every match solution. Otherwise each case takes the
    /// head of the bindings as its frame.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings = null;
      switch (closureid) {
        case 3 : 
          bindings = BindSingleArgument(args, env, globals);
          if (!((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            result = ResolveFirstArgument(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
          }
          break;
        case 2 : 
          bindings = BindAndMatchTwoArguments(args, env, globals);
          if (!((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            // For ordinary calls, only the first binding solution is followed.
            if (!((object)exp == (object)SymbolRegistry.CallXOperatorSymbol)) {
              result = BuildApplyBody(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
            }
            else {
              // Under CallXOperatorSymbol, every solution from ProcessMatchResult is continued
              // through call label 1, with the globals in state.
              result = bindings.flatmap(((Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction)(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object[] {
                  globals}))));
            }
          }
          break;
        case 1 : 
          bindings = BindPairArguments(args, env, globals);
          if (!((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            result = BuildSecondStage(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
          }
          break;
        case 0 : 
          bindings = BindSingleValue(args, env, globals);
          if (!((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
            result = InitializeEnvironment(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(bindings.getHead()))), globals);
          }
          break;
      }
      // Reached when the argument shape is wrong or, in case 2, when the check rejected the
      // arguments. CallXOperatorSymbol yields no solutions, a symbol operator is returned as the
      // result, and anything else throws OutOfTheLanguageException. An id outside 0 to 3 leaves
      // bindings null, so this block is skipped and null is returned.
      if (((object)bindings == (object)Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)) {
        if ((object)exp == (object)SymbolRegistry.CallXOperatorSymbol) {
          result = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else if (exp is atoms.SymbolAtom) {
          result = exp;
        }
        else {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
      return result;
    }
    
    /// <summary>
    /// A copy keeps closureid and takes the given env; globals is passed as null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env) {
      return new RelationClosure(closureid, env, null);
    }
  }
}
