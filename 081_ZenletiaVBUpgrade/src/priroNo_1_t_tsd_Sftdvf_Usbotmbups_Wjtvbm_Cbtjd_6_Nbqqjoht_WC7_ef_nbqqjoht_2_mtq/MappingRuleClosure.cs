/*
 * Implements a rule closure whose behaviour is chosen by an integer id, so one class serves as
 * four cooperating rule bodies. apply runs the matcher for the id against the argument list. A
 * matcher returns either a Frame of pattern bindings or KStream.theEmptyStream on mismatch. A
 * matching frame is adjoined to the captured environment and the body for that id is evaluated in
 * it. Multi-step matches continue through flatmap with a GenericInternalFunction, which calls back
 * into call with a label and a state array. Body 1 creates a closure with id 2 over its own
 * environment and hands it on, and body 3 classifies a bound expression against two nested
 * patterns.
 */
using System;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_2_mtq
{
  [System.Serializable()]
  public class MappingRuleClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// apply's switch handles ids 0, 1, 2 and 3. Body 1 creates id 2 itself with the literal 02,
    /// which is the same value.
    /// </summary>
    public int closureid; //id of closure for multimethod
    
    /// <summary>
    /// The globals argument is not stored; only the id and the environment passed to the base
    /// constructor are kept, which is why getcopy can pass null for it.
    /// </summary>
    public MappingRuleClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env) 
    {
      this.closureid = cid;
    }
    
    /// <summary>
    /// Matches args with the matcher for closureid and evaluates the matching body. exp decides two
    /// things: whether closure 1 evaluates every match frame, and what is returned when nothing
    /// matches.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable evalres = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_res = null;
      // In every case a result other than the empty stream carries a Frame at its head. That frame
      // is adjoined to the captured env, so the body can look up the pattern variables bound by
      // the matcher.
      switch (closureid)
      {
        case 2:
        
        match_res = MatchClosure2Args(args, env, globals);
        if(match_res!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          evalres = EvalClosure2Body(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match_res.getHead()), globals);
        }
        break;
        case 3:
        
        match_res = MatchClosure3Args(args, env, globals);
        if(match_res!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          evalres = (EvalClosure3Body(this.env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match_res.getHead()), globals));
        }
        break;
        case 1:
        
        match_res = MatchClosure1Args(args, env, globals);
        if(match_res!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          // When exp is the symbol m222364, the body is run for every frame in the match stream
          // through flatmap and call label 1. Otherwise only the head frame is used.
          if(exp != ClosureSymbols.m222364) {
            evalres = (EvalClosure1Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match_res.getHead()),  globals));
          } else {
            // The state array holds only globals, which call label 1 reads back as state[0]; the
            // label number and this layout must stay in step with call.
            evalres = (match_res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1, new Object[]{globals})));
          }
        }
        break;
        case 0:
        
        match_res = MatchClosure0Args(args, env, globals);
        if(match_res!= Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
          evalres = (EvalClosure0Body(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match_res.getHead()),  globals));
        }
        break;
      }
      // An id outside 0 to 3 matches no case and leaves match_res and evalres null, so apply
      // returns null without reaching this fallback. For ids 0 to 3 this branch runs exactly when
      // the matcher returned the empty stream.
      if(match_res == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // Fallback order: m222364 yields the empty stream, meaning no solutions. Any other
        // SymbolAtom is returned unchanged. Every other expression raises
        // OutOfTheLanguageException carrying exp.
        if (exp == ClosureSymbols.m222364) evalres = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        else if (exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom) evalres = exp;
        else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
      }
      return evalres;
    }
    
    /// <summary>
    /// Creates the same rule with the same id over a different environment; passing null for
    /// globals is harmless because the constructor ignores it.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new MappingRuleClosure(closureid, env, null);
    }
    
    /// <summary>
    /// Callback target for the GenericInternalFunction objects built in this class. Label 0 comes
    /// from MatchCompoundArgument with state {exp, env, globals}, label 1 from apply with
    /// {globals}, and label 2 from MatchSecondPatternArgs with {remaining args, env, globals}.
    /// Labels 0 and 2 cast arg directly to Frame, while label 1 takes the Frame from arg's head.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      switch (label)
      {
        case 2:
        result = BindTrailingArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
        case 1:
        // The adjoined environment is written to the static field InternalFunction.addjoinresult
        // and read back on the next line. Because the field is shared, its value is only
        // meaningful right after this write.
        Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg.getHead());
        result = EvalClosure1Body(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult, (Zenletia.Kablok.Runtime.evaluator.Globals)state[0]);
        break;
        case 0:
        result = BindWholeExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)state[0], (Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1], (Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      }
      return result;
    }
    
    /// <summary>
    /// Second step of the second pattern, reached via call label 2. What follows the inner pattern
    /// must be exactly one element, which is bound as m222388 on top of the inner pattern's frame.
    /// For example, (x) binds m222388 to x, while () or (x y) fails with the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222388,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// wfeFunctorCheckExpression returns null unless exp is a form headed by the functor z1222379.
    /// The form's arguments (its cdr) are then bound by BindInnerPatternArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchInnerPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClosureSymbols.z1222379)) != null)
      {
        return BindInnerPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Requires exactly two arguments: the first is bound as m222342 and the second as m222376. For
    /// example, (a b) binds both, while one or three arguments fail. The bindings are the same as
    /// in BindFirstPatternArgs, so both branches of TranslateBoundExpression can read m222342.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindInnerPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp.Length() == 2))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        return cframe;
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// The first argument must itself match the inner z1222379 pattern. Each resulting frame is
    /// then handed, together with the remaining arguments, to call label 2, which accepts exactly
    /// one more element. An empty argument list fails at once.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return (MatchInnerPattern(exp.car,cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new Object[]{exp.cdr,env,globals})));
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Entry point of the second pattern: the top-level functor must be z1222391, and its argument
    /// list is matched by MatchSecondPatternArgs.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSecondPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClosureSymbols.z1222391)) != null)
      {
        return MatchSecondPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Closure 3 accepts exactly one argument and binds it as z1222375 in a fresh frame;
    /// TranslateBoundExpression later reads that name back from the adjoined environment.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure3Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeTemp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframeTemp = cframeTemp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222375,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframeTemp;
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure3Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return TranslateBoundExpression(env,globals);
    }
    
    /// <summary>
    /// Classifies the expression bound to z1222375. The first pattern is a z1222379 form with two
    /// arguments. The second is a z1222391 form whose first argument is such a form and whose
    /// second is one more element. If neither matches, Compound.nil is returned rather than the
    /// empty stream, so apply treats it as a normal result.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable TranslateBoundExpression(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Only the head of the bound variable's stream is examined.
      Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp = env.lookupVariable(ClosureSymbols.z1222375).getHead();
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_res = null;
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeTemp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if ((match_res = MatchFirstPattern(exp, cframeTemp, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match_res.getHead());
        // Applies m222380 to two values: z1222381 applied to (m222342), and m222382 applied to a
        // one-element list holding z1222383. That list is stored in CachedLists.m222384 on first
        // use and reused afterwards.
        return env.lookupVariable(ClosureSymbols.m222380).apply(env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.m222384 ?? (CachedLists.m222384 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1222383, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals);
      } else if ((match_res = MatchSecondPattern(exp, cframeTemp, env, globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)match_res.getHead());
        // m222394 is not bound by either matcher, so it is resolved from the environment around
        // the match frame. Any value other than Globals.FALSE selects a call of z1222393 with no
        // arguments.
        if (env.lookupVariable(ClosureSymbols.m222394).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
        return env.lookupVariable(ClosureSymbols.z1222393).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null,globals);
        // Otherwise m222392 is applied to two values: the same expression built in the first
        // branch from m222342, and z1222381 applied to (m222388), the trailing element matched by
        // BindTrailingArgument.
        return (env.lookupVariable(ClosureSymbols.m222392).apply(env.lookupVariable(ClosureSymbols.m222380).apply(env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(env.lookupVariable(ClosureSymbols.m222382).apply(CachedLists.m222384 ?? (CachedLists.m222384 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)CachedLists.z1222383, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).crossCons(env.lookupVariable(ClosureSymbols.z1222381).apply(env.lookupVariable(ClosureSymbols.m222388).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals));
      } else return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
    }
    
    /// <summary>
    /// First pattern: the expression must be a form headed by z1222379; it uses the same functor
    /// check as MatchInnerPattern.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstPattern(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ClosureSymbols.z1222379)) != null)
      {
        return BindFirstPatternArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr, cframe, env, globals);
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Exactly two arguments are bound as m222342 and m222376; any other count returns the empty
    /// stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstPatternArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp.Length() == 2))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222376,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
        return cframe;
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Succeeds only for a one-element list, adding m222342 bound to that element to the frame
    /// passed in.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframe;
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Overload used by apply for closure 0; it starts from the empty PairFrame.nil so the match
    /// frame holds only this closure's binding.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure0Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeTemp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      return MatchClosure0Args(exp, cframeTemp, env, globals);
    }
    
    /// <summary>
    /// Final step of the closure 1 match, reached via call label 0. It binds z1222359 to the whole
    /// argument, so the body can use the original expression alongside its head and rest.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindWholeExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222359,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
      return cframe;
    }
    
    /// <summary>
    /// wfeCheckExpression returns null when exp is not usable as a compound; in that case the match
    /// fails with the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeCheckExpression(exp)) != null)
      {
        return MatchHeadAndRest(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp), cframe, env, globals);
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Splits a compound into head and rest. For example, (f a b) binds m222352 to f, and
    /// BindRestSegment then binds z1222351 to a segment over (a b). An empty compound fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchHeadAndRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222352,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        exp = (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp.cdr;
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      return BindRestSegment(exp, exp, cframe, env, globals);
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Always succeeds: it wraps the tail in a SegmentAtom ended by Compound.nil and returns the
      // frame with z1222351 added.
      return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.z1222351,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
    
    /// <summary>
    /// Closure 2 accepts exactly one argument, bound as m222342, which EvalClosure2Body passes on.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure2Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeTemp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        cframeTemp = cframeTemp.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ClosureSymbols.m222342,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
        return cframeTemp;
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    /// <summary>
    /// Closure 1 accepts exactly one argument, which must then split as a compound in
    /// MatchCompoundArgument.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchClosure1Args(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,  Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframeTemp = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if((exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) && (exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
      {
        return MatchCompoundArgument(exp.car,cframeTemp, env, globals);
      } else return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchCompoundArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,  Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable match_res = null;
      match_res = MatchCompoundHead(exp,cframe, env, globals);
      // Each frame from the head and rest match is passed to call label 0, which adds the whole
      // expression as z1222359. The resulting frame holds m222352, z1222351 and z1222359.
      return match_res.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{exp,env,globals}));
    }
    
    /// <summary>
    /// Applies z1222341 to (m222342, env.optimize()), defines the result as m222340 in the given
    /// environment and forces all of its solutions. The value is then read back by lookup rather
    /// than returned directly.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure0Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClosureSymbols.m222340,env.lookupVariable(ClosureSymbols.z1222341).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
      return env.lookupVariable(ClosureSymbols.m222340);
    }
    
    /// <summary>
    /// Order matters here. First, z1222347 is applied to a new closure 2 over this environment and
    /// the rest segment z1222351, and the result is defined as m222346. Then z1222341 is applied to
    /// (m222352, env.optimize()), and that result is applied to the elements of m222346, giving
    /// m222340. The second step reads m222346, so the two steps cannot be swapped.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure1Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClosureSymbols.m222346,env.lookupVariable(ClosureSymbols.z1222347).apply(new MappingRuleClosure(02,env, globals).crossCons(env.lookupVariable(ClosureSymbols.z1222351).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals))).forceAllSolutions();
      ((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(ClosureSymbols.m222340,env.lookupVariable(ClosureSymbols.z1222341).apply(env.lookupVariable(ClosureSymbols.m222352).crossCons(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.optimize()).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null,globals).apply(env.lookupVariable(ClosureSymbols.m222346).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals))).forceAllSolutions();
      // Returns the value defined as m222340 by the second step above.
      return env.lookupVariable(ClosureSymbols.m222340);
    }
    
    /// <summary>
    /// Body of closure 2, the closure that EvalClosure1Body creates and passes to z1222347. It
    /// applies z1222337 to the single argument that MatchClosure2Args bound.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalClosure2Body(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(ClosureSymbols.z1222337).apply(env.lookupVariable(ClosureSymbols.m222342).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals);
    }
    
  }
}
