/*
 * Rewrites a matched expression into a new one. It tries two shapes in order: a two-argument
 * DotRef form, then an AndAssignOperator form whose first argument is a two-argument DotRef and
 * which takes exactly one more argument. The matchers build a binding frame step by step, with
 * each step chained to the next through flatmap and the numbered labels of call. DefineBindings
 * and ifmethod then build the result by defining variables in the adjoined environment and
 * choosing branches through ifmethod labels 23 to 28. Shared array values come lazily from
 * CompoundCache.
 */
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using System;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Maps {
  [Serializable()]
  public class SSDataWidgets_B_SSDBCombo_DataFieldToDisplay:ClosureAtom{
    public SSDataWidgets_B_SSDBCombo_DataFieldToDisplay(Environment env) : base(env){
    }
    /// <summary>
    /// Binds the incoming arguments to Expression through pattern matching in the closure's
    /// environment, then builds the result from that environment.
    /// </summary>
    public override Flowable apply(Compound args,Flowable exp,Globals globals){
      Environment matchEnv = null;
      matchEnv = MUtils.mmpat(SymbolAtoms.Expression,args,env);
      return this.EvaluateBody(matchEnv,globals);
    }
    public Flowable EvaluateBody(Environment env,Globals globals){
      // Only the head of the Expression binding is matched. Every later step tests and
      // destructures this value.
      Sexp SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_ComboListIndex_8_197 = env.lookupVariable(SymbolAtoms.Expression).getHead();
      Flowable matched = null;
      Frame frame = PairFrame.nil;
      // Takes the first shape. It succeeds when the value is a DotRef with exactly two arguments,
      // bound as XSymbol and YSymbol, and only the first frame of the resulting stream is
      // adjoined.
      if((matched = MatchExpressionList(SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_ComboListIndex_8_197,frame,env,globals))!=KStream.theEmptyStream){
      env = env.adjoin((Frame)matched.getHead());
      Flowable dotSymbol = env.lookupVariable(SymbolAtoms.DotSymbol);
      Flowable arrowRes = env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.XSymbol).crossCons(Compound.nil),null,globals);
      Flowable idSymbol = env.lookupVariable(SymbolAtoms.IdSymbol);
      // Builds the argument list for IdSymbol on first use and stores it in CompoundCache.m522, so
      // later calls here and in ifmethod label 27 reuse the same Compound.
      Compound idArgs;if(CompoundCache.m522!=null)idArgs=CompoundCache.m522;else{
      idArgs = new Compound(CompoundCache.z1521,Compound.nil);
      CompoundCache.m522=idArgs;}
      // Result is DotSymbol applied to two values: ArrowRes applied to the bound X, and IdSymbol
      // applied to the cached list. YSymbol is bound but not used here.
      Flowable result = dotSymbol.apply(arrowRes.crossCons(idSymbol.apply(idArgs,null,globals).crossCons(Compound.nil)),null,globals);
      return result;    
      } else {
      // Falls back to the second shape. Every frame it produces also carries an Expression binding
      // from label 1.
      Flowable expanded = this.ExpandExpression(SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_ComboListIndex_8_197,frame,env,globals);
      Flowable filtered = null;
      // Label 3 keeps only frames in which the IsDesignMode variable is not FALSE. Only the first
      // surviving frame is adjoined before DefineBindings runs.
      if((filtered = expanded.flatmap(new GenericInternalFunction(this,3,env,globals)))!=KStream.theEmptyStream){
      env = env.adjoin((Frame)filtered.getHead());
      Flowable bindings = this.DefineBindings(env,globals);
      return bindings;    
      } else {
      // Neither shape matched, or every frame was filtered out, so an empty Compound is returned.
      return Compound.nil;    
    }    
    }    
    }
    /// <summary>
    /// The order of steps matters. IndexSymbol, IsFound and ColumnsCount must be defined before the
    /// IsNumber test and the branches that read them, and NameValue must exist before the final
    /// IsNull test.
    /// </summary>
    public Flowable DefineBindings(Environment env,Globals globals){
      ((Sexp)env.defineVariable(SymbolAtoms.IndexSymbol,CompoundCache.z1461)).forceAllSolutions();
      ((Sexp)env.defineVariable(SymbolAtoms.IsFound,Globals.FALSE)).forceAllSolutions();
      ((Sexp)env.defineVariable(SymbolAtoms.ColumnsCount,env.lookupVariable(SymbolAtoms.GetDesignPropertyValue).apply(env.lookupVariable(SymbolAtoms.ComboSymbol).crossCons(CompoundCache.m494.crossCons(Compound.nil)),null,globals))).forceAllSolutions();
      // Branches on whether ColumnsCount is a number, through ifmethod labels 24 and 23. The value
      // is forced and then dropped, so this step only has an effect through what it changes.
      env.lookupVariable(SymbolAtoms.IsNumber).apply(env.lookupVariable(SymbolAtoms.ColumnsCount).crossCons(Compound.nil),null,globals).flatmap(new ifinternalfunction(24,23,this,env,globals)).forceAllSolutions();
      ((Sexp)env.defineVariable(SymbolAtoms.NameValue,env.lookupVariable(SymbolAtoms.IsFound).flatmap(new ifinternalfunction(26,25,this,env,globals)))).forceAllSolutions();
      // Chooses between label 28, which logs the expression as not upgraded, and label 27, which
      // builds the assignment, by whether NameValue is null.
      return env.lookupVariable(SymbolAtoms.IsNull).apply(env.lookupVariable(SymbolAtoms.NameValue).crossCons(Compound.nil),null,globals).flatmap(new ifinternalfunction(28,27,this,env,globals));
    }
    /// <summary>
    /// Used as the filter test of label 3. An empty stream drops the frame, a single value is
    /// tested against FALSE, and any other stream is checked value by value in label 2.
    /// </summary>
    public Flowable LookupResult(Environment env,Globals globals){
      return env.lookupVariable(SymbolAtoms.IsDesignMode);
    }
    public Flowable ExpandExpression(Sexp exp,Frame frame,Environment env,Globals globals){
      return ExpandWithFrames(exp,frame,env,globals);
    }
    /// <summary>
    /// The frames come from ValidateFunctor. Label 1 then adds the whole original expression to
    /// each frame as Expression.
    /// </summary>
    public Flowable ExpandWithFrames(Sexp exp,Frame frame,Environment env,Globals globals){
      Flowable frames = null;
      frames = this.ValidateFunctor(exp,frame,env,globals);
      return frames.flatmap(new GenericInternalFunction(this,1,exp,env,globals));
    }
    public Flowable AddArgumentBinding(Sexp exp,Frame frame,Environment env,Globals globals){
      frame = frame.addBinding(new Binding(SymbolAtoms.Expression,exp));
      return frame;
    }
    public Flowable ValidateFunctor(Sexp exp,Frame frame,Environment env,Globals globals){
      // The value must have the AndAssignOperator functor. Its argument list, which is the cdr, is
      // passed on.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.AndAssignOperator))!=null)return this.MatchArguments(((Compound)exp).cdr,frame,env,globals);
      else return KStream.theEmptyStream; 
    }
    public Flowable MatchArguments(Compound exp,Frame frame,Environment env,Globals globals){
      // An empty argument list fails. Otherwise the first argument must pass ValidateListFunctor,
      // and label 0 checks the remaining arguments against each resulting frame.
      if(exp!=Compound.nil)return this.ValidateListFunctor(exp.car,frame,env,globals).flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
      else return KStream.theEmptyStream; 
    }
    public Flowable BindSingleArgument(Compound exp,Frame frame,Environment env,Globals globals){
      // The condition holds only for a list of exactly one element. For example, (v) binds
      // ValueSymbol to v, while () or (v w) gives the empty stream.
      if(!(exp==Compound.nil||!(exp.cdr==Compound.nil))){
      frame = frame.addBinding(new Binding(SymbolAtoms.ValueSymbol,exp.car));
      return frame;
      }else return KStream.theEmptyStream; 
    }
    public Flowable ValidateListFunctor(Sexp exp,Frame frame,Environment env,Globals globals){
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotRef))!=null)return this.BindPairedArguments(((Compound)exp).cdr,frame,env,globals);
      else return KStream.theEmptyStream; 
    }
    public Flowable BindPairedArguments(Compound exp,Frame frame,Environment env,Globals globals){
      // Needs exactly two DotRef arguments but binds only the first, as ComboSymbol. The second is
      // only counted.
      if(exp.Length()==2){
      frame = frame.addBinding(new Binding(SymbolAtoms.ComboSymbol,exp.car));
      exp = exp.cdr;
      exp = exp.cdr;
      return frame;
      }else return KStream.theEmptyStream; 
    }
    public Flowable MatchExpressionList(Sexp exp,Frame frame,Environment env,Globals globals){
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolAtoms.DotRef))!=null)return this.BindTwoParameters(((Compound)exp).cdr,frame,env,globals);
      else return KStream.theEmptyStream; 
    }
    public Flowable BindTwoParameters(Compound exp,Frame frame,Environment env,Globals globals){
      // For example, arguments (a b) bind XSymbol to a and YSymbol to b. Any other length gives
      // the empty stream.
      if(exp.Length()==2){
      frame = frame.addBinding(new Binding(SymbolAtoms.XSymbol,exp.car));
      exp = exp.cdr;
      frame = frame.addBinding(new Binding(SymbolAtoms.YSymbol,exp.car));
      exp = exp.cdr;
      return frame;
      }else return KStream.theEmptyStream; 
    }
    /// <summary>
    /// Continuation dispatcher for the flatmap steps. The state array holds whatever each
    /// GenericInternalFunction was built with, so the casts must match the order used at each
    /// creation site.
    /// </summary>
    public override Flowable call(int label,Object[] state,Sexp arg){
      Flowable ret = null;
      switch(label){
        case 3:
        Flowable lookup = null;
        lookup = this.LookupResult(((Environment)state[0]).adjoin((Frame)arg),(Globals)state[1]);
        if(lookup==KStream.theEmptyStream){ret = KStream.theEmptyStream;
        // A single-valued lookup is tested directly. This keeps the candidate frame in arg, or
        // drops it when the value is FALSE.
        break;}if(lookup.isSingletonStream()){
        if(lookup!=Globals.FALSE)return arg;ret = KStream.theEmptyStream;
        break;}
        return lookup.flatmap(new GenericInternalFunction(this,2,arg));
        case 2:
        // Label 2 handles one value of a multi-valued lookup. FALSE drops it, and any other value
        // passes on the stored frame.
        if(arg!=Globals.FALSE)ret = (Flowable)state[0];else return KStream.theEmptyStream;
        break;
        case 1:
        ret = this.AddArgumentBinding((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
        case 0:
        ret = this.BindSingleArgument((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
        break;
      }
      return ret;}
    /// <summary>
    /// Branch bodies for the ifinternalfunction tests in DefineBindings. Each label reads variables
    /// already defined in env.
    /// </summary>
    public override Flowable ifmethod(int label,Environment env,Globals globals){
      Flowable ret = null;
      switch(label){
        case 27:
        Compound idArgs;if(CompoundCache.m522!=null)idArgs=CompoundCache.m522;else{
        idArgs = new Compound(CompoundCache.z1521,Compound.nil);
        CompoundCache.m522=idArgs;}
        // Builds the assignment. The left side is DotSymbol over ArrowRes of the combo and
        // IdSymbol with the cached list, and the right side is NameValue.
        Flowable SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_LastPos_7_508 = env.lookupVariable(SymbolAtoms.AssignOperator).apply(env.lookupVariable(SymbolAtoms.DotSymbol).apply(env.lookupVariable(SymbolAtoms.ArrowRes).apply(env.lookupVariable(SymbolAtoms.ComboSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolAtoms.IdSymbol).apply(idArgs,null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(SymbolAtoms.NameValue).crossCons(Compound.nil)),null,globals);
        ret = SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_LastPos_7_508;
        break;
        case 28:
        // Passes a cached Compound and the whole original expression to LogWasNotUpgraded.
        Flowable SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_ItemsFound_9_543 = env.lookupVariable(SymbolAtoms.LogWasNotUpgraded).apply(CompoundCache.m542.crossCons(env.lookupVariable(SymbolAtoms.Expression).crossCons(Compound.nil)),null,globals);
        ret = SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_ItemsFound_9_543;
        break;
        case 25:
        Compound SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_Items_10_544 = Compound.nil;
        ret = SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_Items_10_544;
        break;
        case 26:
        // Reads a design property of the combo. The property name is built by joining a cached
        // prefix, the current IndexSymbol as a string and a cached suffix.
        Flowable SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_Items_11_545 = env.lookupVariable(SymbolAtoms.GetDesignPropertyValue).apply(env.lookupVariable(SymbolAtoms.ComboSymbol).crossCons(env.lookupVariable(SymbolAtoms.StringAppend).apply(CompoundCache.m504.crossCons(env.lookupVariable(SymbolAtoms.NumberToString).apply(env.lookupVariable(SymbolAtoms.IndexSymbol).crossCons(Compound.nil),null,globals).crossCons(CompoundCache.m510.crossCons(Compound.nil))),null,globals).crossCons(Compound.nil)),null,globals);
        ret = SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_Items_11_545;
        break;
        case 23:
        Flowable SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_found_12_554 = Globals.TRUE;
        ret = SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_found_12_554;
        break;
        case 24:
        // Hands DoWhile two SequenceClosures over this environment, with sequence indexes 0 and 1.
        Flowable SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_iPos_13_555 = env.lookupVariable(SymbolAtoms.DoWhile).apply(new SequenceClosure(0,env,globals).crossCons(new SequenceClosure(1,env,globals).crossCons(Compound.nil)),null,globals);
        ret = SSDataWidgets_B_SSDBCombo_DataFieldToDisplay_iPos_13_555;
        break;
      }
      return ret;}
    
  }
  
}
