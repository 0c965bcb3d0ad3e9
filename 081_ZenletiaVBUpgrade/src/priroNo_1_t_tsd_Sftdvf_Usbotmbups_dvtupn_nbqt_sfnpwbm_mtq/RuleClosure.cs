/*
 * Rewrites Kablok s-expression forms. A closure picked by closureid matches its argument list
 * against one of four patterns and records the matched parts as bindings in a Frame. It then
 * builds a new form by applying functions looked up under fixed symbols in the environment
 * extended with that frame. apply pairs each matcher (ExpandRule, BindSingle, MatchSchemeArgs,
 * MatchArgsList) with a builder (BuildJoinQuery, BuildSimpleQuery, RunAllSolutions,
 * RunEmptyQuery); a matcher returns theEmptyStream for no match. For ids 3, 1 and 0, a
 * CallXOperatorSymbol caller gets every matching frame rebuilt through call, while others get only
 * the head frame; the nested ExpressionMatcher and SegmentMatcher plug into MatchSchArgs for ids 1
 * and 0.
 */
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvtupn_nbqt_sfnpwbm_mtq 
{
 using System;

  /// <summary>
  /// Closure atom whose behaviour is chosen by closureid; the id survives getcopy, so copies bound
  /// to other environments keep the same rule.
  /// </summary>
  [Serializable()]
  public class RuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Selects the case in apply: 3 rewrites an IfKeywordSymbol form, 2 wraps one statement, 1
    /// takes a number plus an UpgradeTodoKeywordSymbol form, 0 takes an UpgradeTodoKeywordSymbol
    /// form alone.
    /// </summary>
    public int closureid = 0;

    /// <summary>
    /// The environment goes to the base ClosureAtom and is read later as env; globals is not
    /// stored.
    /// </summary>
    public RuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env){ closureid = cid; }
    /// <summary>
    /// Matches args, then builds the result in env extended with the match frame. On no match, a
    /// CallXOperatorSymbol caller gets an empty stream, a symbol passed as exp is returned as the
    /// result, and any other exp raises OutOfTheLanguageException.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
      // tmp keeps the match outcome after the switch, where comparing it with theEmptyStream
      // selects the shared failure handling.
      switch (closureid)
      {

              case 3:
            // Example: args ((K m1 c s)) with K the IfKeywordSymbol, m1 a modifier, c an
            // expression and s a statement yields a frame binding ModSymbol to (m1), ExpSymbol to
            // c and StThenSymbol to s.
            tmp = ExpandRule(args, env, globals);
            if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              // Without CallXOperatorSymbol only the head frame of the match is used; with it,
              // flatmap runs call label 3 on each frame.
              if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.CallXOperatorSymbol)
              {
                res = BuildJoinQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
              }
              else {
                // globals travels as state[0] because call receives only the label, this state
                // array and one stream element.
                res = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 3, new object [] {globals}));
              }
            }
            break;
            case 2:
            tmp = BindSingle(args, env, globals);
            if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              // Case 2 has no CallXOperatorSymbol branch, so a successful BindSingle frame goes
              // straight to BuildSimpleQuery.
              res = BuildSimpleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
            }
            break;
            case 1:
            // Binds the first argument as EwiNumberSymbol and needs exactly one further argument,
            // an UpgradeTodoKeywordSymbol form whose first argument equals that number.
            tmp = MatchSchemeArgs(args, env, globals);
            if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              // Same split as case 3, with call label 1 handling each frame when exp is
              // CallXOperatorSymbol.
              if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.CallXOperatorSymbol)
              {
                res = RunAllSolutions(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
              }
              else {
                res = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new object [] {globals}));
              }
            }
            break;
            case 0:
            // Needs exactly one argument, an UpgradeTodoKeywordSymbol form; the frame binds
            // RestSymbol to its arguments and TheEwiSymbol to the whole form.
            tmp = MatchArgsList(args, env, globals);
            if (tmp != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
            {
              if (exp != (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.CallXOperatorSymbol)
              {
                res = RunEmptyQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead()), globals);
              }
              else {
                res = tmp.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object [] {globals}));
              }
            }
            break;
      }
      // A failed match in any of the four cases leaves tmp equal to theEmptyStream, so failure is
      // handled once here.
      if (tmp == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
        if (exp == (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.CallXOperatorSymbol)
        {
          res = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom){
          res = exp;
        }
        else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
      return res;
    }
    /// <summary>
    /// Receives the label and state array given to GenericInternalFunction together with one stream
    /// element; labels 3, 1 and 0 finish the matching apply case on that element, and label 2
    /// resumes MatchSegments.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
      switch (label)
      {
        case 3:
          // The adjoined environment is stored in the static InternalFunction.addjoinresult,
          // shared by every user of that field, and the query is then built from it; state[0]
          // holds globals.
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
          res = BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
        case 2:
          // state is {exp, iseg, env, globals} as captured in MatchSegments, with exp already past
          // the consumed modifier, and arg is the next frame to continue from.
          res = MatchSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[1], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[2], (Zenletia.Kablok.Runtime.evaluator.Globals)state[3]);
          break;
        case 1:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
          res = RunAllSolutions(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
        case 0:
          Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
          res = RunEmptyQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
          break;
      }
      return res;
    }
    /// <summary>
    /// Accepts only a one-element argument list and starts matching from an empty PairFrame; nil or
    /// longer lists give theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExpandRule(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
        return MatchRuleHead(exp.car, cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // A non-null result is treated as the form headed by IfKeywordSymbol, and its cdr as the
      // arguments after the keyword; null means no match.
      if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.IfKeywordSymbol)) != null){
        return MatchRuleTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// The same list is passed as both the remainder and the segment start, so the modifier segment
    /// begins at the first argument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchSegments(exp, exp, cframe, env, globals);
    }
    /// <summary>
    /// Consumes leading elements whose type is RModifierSymbol into a segment bound under
    /// ModSymbol, then requires the rest to be exactly a condition and a statement. Example: for
    /// (m1 m2 c s) the segment grows to (m1 m2) and BindPair then sees (c s).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tmp = null;
      // res is the frame before the ModSymbol binding; it is only fed to RequireType, whose frame
      // result replaces it.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame  res=cframe ;
      // The segment spans from iseg up to exp; when resumed through call label 2 iseg is still the
      // original start, so earlier modifiers stay inside it.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  seg=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom  (iseg,exp);
      // cframe, not res, carries the ModSymbol binding and is the frame handed to BindPair.
      cframe=cframe.addBinding (new Zenletia.Kablok.Runtime.evaluator.environments.Binding  (SymbolNames.ModSymbol,seg));
    
      while (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
      {
        // A non-modifier ends the loop: the remaining list, including this element, must be the
        // condition and statement pair.
        if ((tmp = RequireType(exp.car, res, env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
        {
          exp = exp.cdr;
          // A single frame continues the loop in place; more than one frame forks, each continuing
          // through call label 2.
          if (tmp.isSingletonStream()){ res=(Zenletia.Kablok.Runtime.evaluator.environments.Frame)tmp.getHead();}
          else {
            // state captures exp after it was advanced, so each resumed match starts at the next
            // element.
            return tmp.flatmap(new  Zenletia.Kablok.Runtime.utils.GenericInternalFunction  (this,2, new Object [] {exp, iseg, env, globals}));
          }
    }
        else {
          tmp = BindPair(exp, cframe, env, globals);
          return tmp;
        }
        // setEnd moves the segment end past the modifier just consumed; the non-modifier path
        // returns before this, so the end stops at the first non-modifier.
        seg.setEnd(exp);
      }
      // Reached only when every element was a modifier; BindPair is given the empty remainder and
      // matches only a two-element list.
      tmp = BindPair(exp, cframe, env, globals);
      return tmp;
    }
    /// <summary>
    /// isType does not read cframe; on success the frame is returned unchanged as the result,
    /// otherwise theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RequireType(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.RModifierSymbol, exp, env, globals)){
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Requires exactly two elements: an RExpressionSymbol item bound as ExpSymbol and an
    /// RStatementSymbol item bound as StThenSymbol; any failed check returns theEmptyStream and
    /// drops the partial frame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if (exp.Length() == 2){
        if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.RExpressionSymbol, exp.car, env, globals)){
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolNames.ExpSymbol,exp.car));
        }
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        if (Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolNames.RStatementSymbol, exp.car, env, globals)){
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolNames.StThenSymbol,exp.car));
        }
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        exp = exp.cdr;
        return cframe;
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Applies the functions bound to SeqKeywordSymbol, RemKeywordSymbol and IfKeywordSymbol to
    /// lists built from the bindings. crossCons puts its receiver before the list built so far and
    /// crossAppend splices the ModSymbol segment in, so for Mod (m1), Exp c and StThen s the If
    /// call receives (m1 c s).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildJoinQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        // The Seq function receives a two-element list: the Rem result and the StThenSymbol value
        // again, so the statement appears both inside the If call and after it; each apply gets
        // null as exp.
        return 
        
        
          env.lookupVariable (SymbolNames.SeqKeywordSymbol).apply
          (
            env.lookupVariable (SymbolNames.RemKeywordSymbol).apply
            (
              env.lookupVariable (SymbolNames.IfKeywordSymbol).apply
              (
                env.lookupVariable (SymbolNames.ModSymbol).crossAppend
                (
                  env.lookupVariable (SymbolNames.ExpSymbol).crossCons
                  (
                    env.lookupVariable (SymbolNames.StThenSymbol).crossCons
                    (
                      (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                    )
                  )
                ),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  
                globals
              )
              .crossCons 
              (
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
              ),
              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  
              globals
            )
            .crossCons 
            (
              env.lookupVariable (SymbolNames.StThenSymbol).crossCons
              (
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
              )
            )
          ,
          (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  
          globals
      );
    }
    /// <summary>
    /// Accepts exactly one argument and binds it to StatementSymbol in a fresh frame; any other
    /// count yields theEmptyStream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
        
            cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolNames.StatementSymbol,exp.car));
        
                    return cframe;
      }
      else {
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    /// <summary>
    /// The StatementSymbol value goes in a one-element list to the RemoveEwisSymbol function, and
    /// that result is the sole element of the list handed to the RemKeywordSymbol function.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildSimpleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        return 
        
        
          env.lookupVariable (SymbolNames.RemKeywordSymbol).apply
          (
            env.lookupVariable (SymbolNames.RemoveEwisSymbol).apply
            (
              env.lookupVariable (SymbolNames.StatementSymbol).crossCons 
              (
                
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
              ),
              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  
              globals
            )
            .crossCons 
            (
              
              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
            ),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  
            globals
          )
      ;
    }
    /// <summary>
    /// The EwiNumberSymbol binding is made before matching, because ExpressionMatcher.MatchTail
    /// reads it back from the frame to compare the number.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSchemeArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil ){
        // The first argument is taken as the number whatever its form; no type check is made on
        // it.
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolNames.EwiNumberSymbol,exp.car));
        exp = exp.cdr;
      }
      else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
        // The second argument is matched through MatchSchArgs with an ExpressionMatcher, and each
        // resulting frame then goes through SchMatcherInternalFunction, given SchSymbol, a fresh
        // matcher list and the same argument; RunAllSolutions later looks up SchSymbol.
        return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList (new RuleClosure.ExpressionMatcher(env),null),exp.car,cframe,env,globals).
        flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolNames.SchSymbol,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList (new RuleClosure.ExpressionMatcher(env),null),exp.car,env));
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Uses the bindings from case 1 matching: EwiNumberSymbol, RestSymbol and SchSymbol.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunAllSolutions(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Calls the RemoveLogSymbol function on (number rest...), with the RestSymbol segment
      // spliced after the number, and forceAllSolutions makes the whole stream be produced here
      // even though its value is dropped.
      env.lookupVariable (SymbolNames.RemoveLogSymbol).apply
          (
            env.lookupVariable (SymbolNames.EwiNumberSymbol).crossCons (
            env.lookupVariable (SymbolNames.RestSymbol).crossAppend(
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
            )),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
            globals
          ).forceAllSolutions();
        // Returns the RemoveEwisSymbol function applied to (number caret), where caret is the
        // CaretSymbol function applied to (sch seq), and seq is the SeqKeywordSymbol function
        // applied to the empty list.
        return 
          env.lookupVariable (SymbolNames.RemoveEwisSymbol).apply(
            env.lookupVariable (SymbolNames.EwiNumberSymbol).crossCons (
              env.lookupVariable (SymbolNames.CaretSymbol).apply(
                env.lookupVariable (SymbolNames.SchSymbol).crossCons (
                  env.lookupVariable (SymbolNames.SeqKeywordSymbol).apply 
                  (
                    (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                  globals
                ).crossCons 
                  (
                    (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                  )
                ),
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                globals
              )
              .crossCons 
              (
                
                (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
              )
            ),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
            globals
          );
    }
    /// <summary>
    /// Accepts exactly one argument and matches it with a SegmentMatcher through MatchSchArgs from
    /// an empty frame; unlike MatchSchemeArgs, no number binding is made first.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgsList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
        return new Zenletia.Kablok.Runtime.matcher.MatchSchArgs().apply(new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList (new RuleClosure.SegmentMatcher(env),null),exp.car,cframe,env,globals).
        flatmap(new Zenletia.Kablok.Runtime.matcher.SchMatcherInternalFunction(SymbolNames.SchSymbol,new Zenletia.Kablok.Runtime.matcher.SchMatcherFuncList (new RuleClosure.SegmentMatcher(env),null),exp.car,env));
      }
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    /// <summary>
    /// Same shape as RunAllSolutions without the number: RemoveLog is forced on (TheEwi value) and
    /// the result is RemoveEwis applied to (caret).
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunEmptyQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        env.lookupVariable (SymbolNames.RemoveLogSymbol).apply
          (
            env.lookupVariable (SymbolNames.TheEwiSymbol).crossCons(
              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
            ),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,  
            globals
          ).forceAllSolutions();
        // TheEwiSymbol, bound by SegmentMatcher to the whole matched form, is used only in the
        // forced RemoveLog call above; the returned form uses SchSymbol instead.
        return 
          env.lookupVariable (SymbolNames.RemoveEwisSymbol).apply(
            env.lookupVariable (SymbolNames.CaretSymbol).apply(
              env.lookupVariable (SymbolNames.SchSymbol).crossCons (
                env.lookupVariable (SymbolNames.SeqKeywordSymbol).apply 
                (
                  (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
                  globals
                ).crossCons 
                (
                  (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
                )
              ),
              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
              globals
            )
            .crossCons 
            (
              (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil 
            ),
            (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
            globals
          );
    }
    /// <summary>
    /// Matcher for case 1: an UpgradeTodoKeywordSymbol form whose first argument equals the
    /// EwiNumberSymbol value already in the frame, binding RestSymbol to the arguments after it.
    /// </summary>
    [Serializable()]
    public class ExpressionMatcher: Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
      private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
      
      public ExpressionMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
      {
        env=e;
      }
      /// <summary>
      /// Returns theEmptyStream unless the form is headed by UpgradeTodoKeywordSymbol; the tail
      /// after the keyword goes to MatchTail.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.UpgradeTodoKeywordSymbol)) != null){
          return MatchTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {
        // The frame must already bind EwiNumberSymbol, and the first argument is compared with
        // equalp. Example: with number 5 and K the keyword, (K 5 a b) passes and leaves (a b),
        // while (K 6 a b) fails.
        if (exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(SymbolNames.EwiNumberSymbol).firstValue().equalp(exp.car)){
          exp = exp.cdr;
        }
        else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        // exp and iseg are the same list, so the Rest segment is the whole remainder.
        return BindSegment(exp, exp, cframe, env, globals);
      }
      
    /// <summary>
    /// Binds RestSymbol to the segment from exp to the end of the list without reading iseg; it
    /// returns a frame for any input, so an empty remainder gives an empty segment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        
            return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolNames.RestSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }
      
      
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        return MatchExpression(exp, cframe, env, globals );
      }
    }
    
    /// <summary>
    /// Matcher for case 0: an UpgradeTodoKeywordSymbol form, binding RestSymbol to all of its
    /// arguments and TheEwiSymbol to the whole form.
    /// </summary>
    [Serializable()]
    public class SegmentMatcher: Zenletia.Kablok.Runtime.matcher.SchMatcherFunc
    {
      private Zenletia.Kablok.Runtime.evaluator.environments.Environment env = null;
      
      public SegmentMatcher(Zenletia.Kablok.Runtime.evaluator.environments.Environment e)
      {
        env=e;
      }
      /// <summary>
      /// Matches the functor first, then call label 0 binds the form on each resulting frame; state
      /// keeps exp as received, since MatchFunctorExpression reassigns only its own parameter.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFromExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
            res=MatchFunctorExpression(exp, cframe, env, globals);
            return res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction (this, 0, new Object[]{exp,env,globals}));
      }
      /// <summary>
      /// Binds TheEwiSymbol to exp and returns the extended frame; it has no failing path.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        {
          cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolNames.TheEwiSymbol,exp));
          return cframe;
        }
      }
      /// <summary>
      /// Returns theEmptyStream unless the form is headed by UpgradeTodoKeywordSymbol; unlike
      /// ExpressionMatcher, no number is checked.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)SymbolNames.UpgradeTodoKeywordSymbol)) != null){
          return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
        }
        return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
      /// <summary>
      /// Passes the whole argument list as both remainder and segment start.
      /// </summary>
      public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
       {
        
            return BindSegmentTail(exp, exp, cframe, env, globals);
      }
      
    /// <summary>
    /// Binds RestSymbol to the segment from exp to the list end; iseg is not read.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
        
            return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding (SymbolNames.RestSymbol,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom (exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
      }
      
      
      /// <summary>
      /// Only label 0 is handled: state is {exp, env, globals} from MatchFromExpression and arg is
      /// a frame from the functor match; other labels return null.
      /// </summary>
      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
     {
       Zenletia.Kablok.Runtime.evaluator.streams.Flowable res = null;
       switch(label){ 
        case 0:
          res = BindSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
          break;
            }
        return res;
      }

      public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
      {
        return MatchFromExpression(exp, cframe, env, globals );
      }
    }
    
    /// <summary>
    /// The copy keeps closureid but takes the given environment; passing null globals has no effect
    /// since the constructor does not store it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new RuleClosure(closureid, env, null);
    }
  }
}
