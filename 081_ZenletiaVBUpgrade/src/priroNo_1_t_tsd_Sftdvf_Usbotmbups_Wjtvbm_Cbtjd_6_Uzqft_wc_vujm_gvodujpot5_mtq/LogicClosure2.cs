/*
 * A closure value for a logic-language runtime whose apply picks one of four behaviours by
 * closureid. In each one, the argument list is matched into a variable frame; on success, a body
 * runs in the closure's environment extended with that frame, and on failure the fallback at the
 * end of apply decides the result. The condition behaviour (id 0) tests up to three conditions in
 * sequence. Each next step is passed to flatmap as a GenericInternalFunction carrying a label and
 * saved state, and the runtime later routes it back through call, which sends the label to the
 * matching continuation method. The no-argument behaviour (id 1) caches its constant lists in
 * static Keywords fields, shared by every instance.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_vujm_gvodujpot5_mtq
{
  [System.Serializable]
  public class LogicClosure2 : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Matcher for closure id 3: accepts exactly one argument and hands it to MatchStringAtom with
    /// an empty starting frame. For example, (s) matches, while () or (s t) yield the empty stream,
    /// which apply treats as no match.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame qframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      // The test means a non-empty list whose tail is empty, so the list has a length of exactly
      // one.
      if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return MatchStringAtom(exp.car,qframe,env,globals);
      }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Only a StringAtom argument can match; its characters are turned into a list and bound by
    /// BindCharList, and any other atom or compound gives the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
      {
        return BindCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(),cframe,env,globals);
      }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Passes the character list as both list arguments of BindCharSegment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindCharSegment(exp,exp,cframe,env,globals);
    }
    
    /// <summary>
    /// Adds one binding, from SymbolCatalog.m49754 to a SegmentAtom built from the character list
    /// and Compound.nil, and returns the extended frame itself as the match result. apply takes the
    /// head of this result as the frame to adjoin.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCharSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m49754,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    
    /// <summary>
    /// Body for closure id 3: reads back the value that BindCharSegment bound, so it works only in
    /// an environment adjoined with that frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CharSegmentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.m49754);
    }
    
    /// <summary>
    /// Matcher for closure id 2: it requires exactly one argument but binds nothing, so success
    /// returns the empty frame and the argument itself is never seen by SingleArgumentBody.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame qframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return qframe;
      }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Body for closure id 2: calls the function bound to SymbolCatalog.z149699 with an empty
    /// argument list and returns its stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SingleArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.z149699).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    }
    
    /// <summary>
    /// Runs one named step for NoArgumentBody. Each value is looked up or applied in the order
    /// written, since C# evaluates left to right. The executor, the combined base and name values,
    /// and a scope value are then put into the list (name combined scope TRUE) and passed to the
    /// executor.
    /// </summary>
    private Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteForName(Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom name, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound nameList, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound baseList, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The executor is built by MUtils.the_sexecuting from SymbolCatalog.m51328 and the value
      // bound to SymbolCatalog.z149785.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable executor = Zenletia.Kablok.Runtime.matcher.MUtils.the_sexecuting(SymbolCatalog.m51328,env.lookupVariable(SymbolCatalog.z149785));
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable combiner = env.lookupVariable(SymbolCatalog.m49966);
      // The same function, SymbolCatalog.z149749, is applied first to baseList and then to
      // nameList, so baseValue is computed before nameValue.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable baseValue = env.lookupVariable(SymbolCatalog.z149749).apply(baseList,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable nameValue = env.lookupVariable(SymbolCatalog.z149749).apply(nameList,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      // The combiner receives a two-element list, with the base value first and the name value
      // second.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable combined = combiner.apply(baseValue.crossCons(nameValue.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      // The scope is the function at SymbolCatalog.z149699 applied to a one-element list holding
      // the result of calling SymbolCatalog.m51332 with no arguments.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable scope = env.lookupVariable(SymbolCatalog.z149699).apply(env.lookupVariable(SymbolCatalog.m51332).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
      // The argument list is built with crossCons from the innermost element outwards, giving
      // name, combined, scope, Globals.TRUE, followed by Compound.nil.
      return executor.apply(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)name).crossCons(combined.crossCons(scope.crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.evaluator.Globals.TRUE).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals);
    }
    
    /// <summary>
    /// Body for closure id 1: runs six ExecuteForName steps, one per name, all sharing one base
    /// list. Each name's list is a one-element list holding that same name.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable NoArgumentBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound baseList;
      // A null static field means the one-element list has not been built yet. The first call
      // builds it and stores it, and later calls reuse the same instance. The same pattern is
      // repeated for each list below.
      if (Keywords.m51330!=null)
        baseList=Keywords.m51330;
      else
      {
        baseList=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.m50974 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        Keywords.m51330=baseList;
      }
      
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mtemp1;
      if (Keywords.z151331!=null)
        mtemp1=Keywords.z151331;
      else
      {
        mtemp1=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z151329 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        Keywords.z151331=mtemp1;
      }
      // forceAllSolutions drains this step's whole result stream before the next step begins, so
      // the first five steps run fully and in order.
      ExecuteForName(Keywords.z151329,mtemp1,baseList,env,globals).forceAllSolutions();
      
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mtemp2;
      if (Keywords.m51334!=null)
        mtemp2=Keywords.m51334;
      else
      {
        mtemp2=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z151333 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        Keywords.m51334=mtemp2;
      }
      ExecuteForName(Keywords.z151333,mtemp2,baseList,env,globals).forceAllSolutions();
      
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mtemp3;
      if (Keywords.m51336!=null)
        mtemp3=Keywords.m51336;
      else
      {
        mtemp3=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z151335 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        Keywords.m51336=mtemp3;
      }
      ExecuteForName(Keywords.z151335,mtemp3,baseList,env,globals).forceAllSolutions();
      
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mtemp4;
      if (Keywords.m51338!=null)
        mtemp4=Keywords.m51338;
      else
      {
        mtemp4=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z151337 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        Keywords.m51338=mtemp4;
      }
      ExecuteForName(Keywords.z151337,mtemp4,baseList,env,globals).forceAllSolutions();
      
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mtemp5;
      if (Keywords.m51340!=null)
        mtemp5=Keywords.m51340;
      else
      {
        mtemp5=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z151339 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        Keywords.m51340=mtemp5;
      }
      ExecuteForName(Keywords.z151339,mtemp5,baseList,env,globals).forceAllSolutions();
      
      Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound mtemp6;
      if (Keywords.m51342!=null)
        mtemp6=Keywords.m51342;
      else
      {
        mtemp6=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Keywords.z151341 , (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
        Keywords.m51342=mtemp6;
      }
      // The sixth step is not forced; its stream is returned as this closure's result and is
      // consumed by the caller.
      return ExecuteForName(Keywords.z151341,mtemp6,baseList,env,globals);
    }
    
    /// <summary>
    /// Matcher for closure id 0: on a single argument, binds SymbolCatalog.m51314 to that argument
    /// as it stands, so ConditionBody can read it back.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchConditionArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame qframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        qframe=qframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.m51314,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return qframe;
      }else{
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    
    /// <summary>
    /// Body for closure id 0: applies the function at SymbolCatalog.z151307 to the bound argument,
    /// then flatmaps each result into label 2, which is ContinueAfterFirstCondition. The
    /// environment and globals travel in the state array, in that order.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ConditionBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(SymbolCatalog.z151307).apply(env.lookupVariable(SymbolCatalog.m51314).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 2 ,new object[] { env, globals }));
    }
    
    /// <summary>
    /// First continuation in the condition chain. A symbolic result throws. A non-FALSE result ends
    /// the chain and is returned as it stands. FALSE moves on to the second test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterFirstCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Every step in the chain needs a constant; a result that is still symbolic cannot be
      // tested, so the step raises UnknownErrorException.
      if (arg.symbolicP())
      {
        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        // Second test: applies SymbolCatalog.m50102 to (argument, value of SymbolCatalog.z151323)
        // and flatmaps into label 1, which is ContinueAfterSecondCondition.
        return env.lookupVariable(SymbolCatalog.m50102).apply(env.lookupVariable(SymbolCatalog.m51314).crossCons(env.lookupVariable(SymbolCatalog.z151323).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 1 ,new object[] { env, globals }));
      }else{
        return arg;
      }
    }
    
    /// <summary>
    /// Second continuation. It follows the same rules as the first, except that FALSE leads to the
    /// third test.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueAfterSecondCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        // Third test: like the second, but the first element is the function at
        // SymbolCatalog.z151313 applied to the bound argument, not the argument itself. Results
        // flatmap into label 0, which is FinishConditions.
        return env.lookupVariable(SymbolCatalog.m50102).apply(env.lookupVariable(SymbolCatalog.z151313).apply(env.lookupVariable(SymbolCatalog.m51314).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).crossCons(env.lookupVariable(SymbolCatalog.z151323).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 0 ,new object[] { env, globals }));
      }else{
        return arg;
      }
    }
    
    /// <summary>
    /// Last step of the chain: any non-symbolic result, FALSE included, is returned as the value of
    /// the whole condition.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishConditions(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (arg.symbolicP())
      {
        throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
      }
      if (arg == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
      }else{
        return arg;
      }
    }
    
    
    /// <summary>
    /// Entry point for the delayed continuations created in this class. The label chooses the
    /// method, and state holds what the creating code packed: only globals for label 3, and
    /// environment then globals for labels 2, 1 and 0. An unknown label falls through and returns
    /// null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object [] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      
      switch(label)
      {
        case 3 : {
        // Label 3 adjoins the frame at the head of arg to this closure's own env and keeps the
        // result in the static InternalFunction.addjoinresult, which the next line reads right
        // away.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead()));
        result = CharSegmentBody(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,((Zenletia.Kablok.Runtime.evaluator.Globals)state[0]));
        break;
      }
        case 2 : {
        result = ContinueAfterFirstCondition(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
        break;
      }
        case 1 : {
        result = ContinueAfterSecondCondition(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
        break;
      }
        case 0 : {
        result = FinishConditions(arg,((Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[0]),((Zenletia.Kablok.Runtime.evaluator.Globals)state[1]));
        break;
      }
      }
      return result;
    }
    
    /// <summary>
    /// Chooses the behaviour in apply: 3 for the string segment, 2 for the single argument, 1 for
    /// no arguments, and 0 for the condition chain.
    /// </summary>
    public int closureid=0;
    
    /// <summary>
    /// Only the id and the environment are kept; the globals argument is not stored by this
    /// constructor.
    /// </summary>
    public LogicClosure2(int cid ,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env) {
      closureid=cid;
    }
    
    /// <summary>
    /// Runs the matcher for closureid; any result other than the empty stream is a match, and the
    /// body runs in env adjoined with the head of that result. When nothing matches, exp decides
    /// the outcome, as handled after the switch.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable fresult=null;
      
      switch(closureid)
      {
        case 3 : {
        fresult=MatchStringArgument(args ,env ,globals);
        if ((fresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
         {
          // With any exp other than EndMarker, the body runs at once on the first frame. With
          // EndMarker, the body is instead mapped lazily over the match stream through label 3.
          if ((exp!=SymbolCatalog.EndMarker))
          {
            result=CharSegmentBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fresult.getHead()),globals);
          }else{
            result=fresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction((Zenletia.Kablok.Runtime.utils.DelayedCallInterface)this, 3 ,new object[] { globals }));
          }
        }
        break;
      }
        case 2 : {
        fresult=MatchSingleArgument(args ,env ,globals);
        if ((fresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
         {
          result=SingleArgumentBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fresult.getHead()),globals);
        }
        break;
      }
        // Closure id 1 matches only the empty argument list, using the empty frame; any argument
        // makes it fail.
        case 1 : {
        if ((args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
        {
          fresult=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
          result=NoArgumentBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fresult.getHead()),globals);
        }else{
          fresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
      }
        case 0 : {
        fresult=MatchConditionArgument(args ,env ,globals);
        if ((fresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
         {
          result=ConditionBody(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)fresult.getHead()),globals);
        }
        break;
      }
      }
      // Fallback on no match: EndMarker gives the empty stream, a SymbolAtom exp is returned
      // unchanged, and any other exp raises OutOfTheLanguageException.
      if ((fresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
       {
        if ((exp==SymbolCatalog.EndMarker))
        {
          result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }else{
          if ((exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom))
          {
            result=exp;
          }else{
            throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
          }
          
        }
      }
      return result;
    }
    
    /// <summary>
    /// Builds a closure with the same id bound to the given environment; globals is null because
    /// the constructor does not store it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new LogicClosure2( closureid  ,env  ,  null );
    }
  }
}
