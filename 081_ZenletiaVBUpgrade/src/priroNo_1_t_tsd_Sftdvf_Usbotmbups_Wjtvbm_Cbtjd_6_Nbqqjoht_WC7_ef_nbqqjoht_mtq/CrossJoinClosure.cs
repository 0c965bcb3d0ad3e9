/*
 * Rewrites one-argument expressions for the evaluator by pattern matching. Each instance uses
 * closureid 0–3 to pick one of four rules. Each rule recognises two shapes of its argument: a
 * DotRef form with exactly two operands, and an AssignRef form whose first operand is such a
 * DotRef form followed by exactly one more operand. apply binds the argument to the Expression
 * variable and passes control to the case's evaluate method, which tries the DotRef shape first.
 * The AssignRef shape is matched in two stages: the DotRef operand yields frames, and flatmap
 * sends them through a GenericInternalFunction back into call, whose label binds Z to the last
 * operand. The four rules differ only in the key wrapped by IdMarker: QueryInterfaceKey, EnumKey,
 * ItemKey or CountKey.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;



namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_ef_nbqqjoht_mtq
{
  /// <summary>
  /// A closure whose behaviour is fixed entirely by closureid; apart from the environment inherited
  /// from ClosureAtom, closureid is its only state.
  /// </summary>
  [Serializable]
  public class CrossJoinClosure : ClosureAtom {
  /// <summary>
  /// Selects the rule in apply: 3 uses QueryInterfaceKey, 2 uses EnumKey, 1 uses ItemKey, and 0
  /// uses CountKey. Any other value matches no case, so apply returns null.
  /// </summary>
  public int closureid=0;
  /// <summary>
  /// The globals argument is not stored, which is why getcopy can pass null for it.
  /// </summary>
  public CrossJoinClosure(int cid,Environment env, Globals globals):base (env)
  {
  closureid=cid;
  }
  /// <summary>
  /// args is the argument list of the call; exp is what the fallback returns or rejects when args
  /// does not hold exactly one element.
  /// </summary>
  public override Flowable apply(Compound  args, Flowable exp, Globals globals)
  {
      Flowable auxresult = null;
      Flowable resultargs = null;
      // Each case binds the argument list to a frame, or gets the empty stream if the list is not
      // one element long. It then adjoins that frame to the closure's environment so the evaluate
      // method can read Expression from it.
      switch(closureid)
      {
        case 3:
        resultargs = BindSingleArgument(args, env,globals);
        if (resultargs != KStream.theEmptyStream)
        {
        auxresult=EvaluateFromEnvironment(env.adjoin((Frame)resultargs.getHead()), globals);
        }
        break;
        case 2:
        resultargs = BindHeadVariable(args, env,globals);
        if (resultargs != KStream.theEmptyStream)
        {
        auxresult=EvaluateLeft(env.adjoin((Frame)resultargs.getHead()), globals);
        }
        break;
        case 1:
        resultargs = BindRootVariable(args, env,globals);
        if (resultargs != KStream.theEmptyStream)
        {
        auxresult=EvaluateRoot(env.adjoin((Frame)resultargs.getHead()), globals);
        }
        break;
        case 0:
        resultargs = BindRootHead(args, env,globals);
        if (resultargs != KStream.theEmptyStream)
        {
        auxresult=EvaluateSecondary(env.adjoin((Frame)resultargs.getHead()), globals);
        }
        break;
      }
      // Reached only when the argument list itself had the wrong length. If the list was accepted
      // but matched neither shape, the evaluate method has already returned Compound.nil, and that
      // value is returned instead.
      if (resultargs == KStream.theEmptyStream)
      {
      // For the CallXOperator the result is an empty stream, a bare symbol is returned unchanged,
      // and anything else is rejected with OutOfTheLanguageException.
      if (exp == LispSymbols.CallXOperator)
      auxresult = KStream.theEmptyStream;
      else
      if (exp is SymbolAtom)
      auxresult = exp;
      else
      throw new OutOfTheLanguageException(exp);
      }
      return auxresult;
  }
  /// <summary>
  /// Continuation entry point used by the GenericInternalFunction objects built in the Expand
  /// methods. The casts require state to hold the remaining operand list, the environment and the
  /// globals in that order, with arg being a frame produced by the DotRef match.
  /// </summary>
  public override Flowable call(int label, object[] state, Sexp arg)
  {
      Flowable auxresult = null;
      // Each label matches the closureid of the rule that created the continuation, so the Z
      // binding is added to the frames of the same rule. An unknown label returns null.
      switch(label)
      {
        case 3:
        auxresult = BindLastItem((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
        case 2:
        auxresult = BindTailVariable((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
        case 1:
        auxresult = BindRootTailVariable((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
        case 0:
        auxresult = BindSecondaryTail((Compound)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
        break;
      }
      return auxresult;
  }
  /// <summary>
  /// Keeps the rule id and swaps in the given environment. Passing null for globals is harmless
  /// because the constructor ignores it.
  /// </summary>
  public override ClosureAtom getcopy(Environment env)
  {
      return new CrossJoinClosure(closureid, env, null);
  }
 /// <summary>
 /// Accepts only a one-element list: (e) gives a frame with Expression bound to e, while () or (e
 /// f) gives the empty stream.
 /// </summary>
 public Flowable BindSingleArgument(Compound  exp, Environment env, Globals globals) {
      Frame auxframe=PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
	   auxframe = auxframe.addBinding(new Binding(LispSymbols.Expression,((Flowable)((Compound)exp).car)));
	   return auxframe;}
      else return(KStream.theEmptyStream );
  }
 /// <summary>
 /// Wrapper kept separate from EvaluateBody; it adds no logic of its own.
 /// </summary>
 public Flowable EvaluateFromEnvironment(Environment env, Globals globals) {
      return EvaluateBody(env, globals);
  }
 /// <summary>
 /// Only the first frame of each match stream is used (getHead), so any later frames a match might
 /// yield are ignored.
 /// </summary>
 public Flowable EvaluateBody(Environment env, Globals globals) {
      // Expression is guaranteed to be bound here because apply adjoined the frame from
      // BindSingleArgument before calling in.
      Sexp expx=env.lookupVariable(LispSymbols.Expression).getHead();
      Flowable r;
      Frame auxframe=PairFrame.nil;
      // The DotRef shape is tried first. The two shapes have different functors, so at most one
      // can match a given expression.
      if ((r=MatchOuterForm(expx, auxframe, env, globals))!=KStream.theEmptyStream) {
	   env = env.adjoin((Frame)r.getHead());
	   // For (DotRef a b) this binds X=a and Y=b and builds DotMarker applied to the list
	   // (ArrowRes applied to (a), IdMarker applied to (QueryInterfaceKey)). The one-element key
	   // list is created on first use and cached in DataEnvironmentAtoms for later calls.
	   return (env.lookupVariable(LispSymbols.DotMarker).apply((env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil),null,globals)).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(DataEnvironmentAtoms.ReservedCompound68 ?? (DataEnvironmentAtoms.ReservedCompound68 = new Compound(DataEnvironmentAtoms.QueryInterfaceKey,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals));
       }
      else if ((r=MatchFirstForm(expx, auxframe, env, globals))!=KStream.theEmptyStream) {
	   env = env.adjoin((Frame)r.getHead());
	   // For (AssignRef (DotRef a b) c) the frame holds X=a, Y=b and Z=c. The result is
	   // AssignMarker applied to the list (the same DotMarker expression as above, ArrowRes
	   // applied to (c)).
	   return (env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(DataEnvironmentAtoms.ReservedCompound68 ?? (DataEnvironmentAtoms.ReservedCompound68 = new Compound(DataEnvironmentAtoms.QueryInterfaceKey,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals));
       }
      else	return Compound.nil;
  }
  /// <summary>
  /// A non-null result from wfeFunctorCheckExpression is treated as a compound whose cdr holds the
  /// AssignRef operands; null means the functor did not match.
  /// </summary>
  public Flowable MatchFirstForm(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AssignRef))!=null) {
          return ExpandRemaining(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// exp is the operand list of the AssignRef form. An empty list, as in a bare (AssignRef), cannot
  /// match and gives the empty stream.
  /// </summary>
  public Flowable ExpandRemaining(Compound  exp, Frame cframe,Environment env, Globals globals) {
     if (exp != Compound.nil)
     {
     Flowable resultframe;
     resultframe=MatchPairForm(exp.car,cframe,env,globals);
     // Each frame from the DotRef match of the first operand is passed, through flatmap and call
     // with label 3, to BindLastItem together with the remaining operands. If the first operand
     // fails, the stream is empty and so is the result.
     return resultframe.flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
     }
     else
     return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Adds Z to a frame that already holds X and Y. For remaining operands (c) it binds Z=c; for ()
  /// or (c d) it fails with the empty stream.
  /// </summary>
  public Flowable BindLastItem(Compound  exp, Frame cframe,Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
	   cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol,((Flowable)((Compound)exp).car)));
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// Matches the first AssignRef operand. It must itself be a DotRef form so that X and Y are bound
  /// before Z is added.
  /// </summary>
  public Flowable MatchPairForm(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef))!=null) {
          return BindAdjacentPair(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Called on the DotRef operand list. It needs exactly two operands: (a b) binds X=a and Y=b,
  /// while (a) or (a b c) yields the empty stream.
  /// </summary>
  public Flowable BindAdjacentPair(Compound  exp, Frame cframe,Environment env, Globals globals) {
       // Length() is checked before any car is taken, so the two cdr steps below cannot run past
       // the end of the list.
       if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// The standalone DotRef shape tried first by EvaluateBody, with a fresh empty frame.
  /// </summary>
  public Flowable MatchOuterForm(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef))!=null) {
          return BindLeadingPair(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Same two-operand rule as BindAdjacentPair, used for the top-level DotRef shape rather than the
  /// nested one.
  /// </summary>
  public Flowable BindLeadingPair(Compound  exp, Frame cframe,Environment env, Globals globals) {
       if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// Rule 2's argument check: identical to BindSingleArgument, binding the single argument to
  /// Expression.
  /// </summary>
  public Flowable BindHeadVariable(Compound  exp, Environment env, Globals globals) {
      Frame auxframe=PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
	   auxframe = auxframe.addBinding(new Binding(LispSymbols.Expression,((Flowable)((Compound)exp).car)));
	   return auxframe;}
      else return(KStream.theEmptyStream );
  }
 /// <summary>
 /// Wrapper for rule 2; it delegates directly to EvaluateLeftBody.
 /// </summary>
 public Flowable EvaluateLeft(Environment env, Globals globals) {
      return EvaluateLeftBody(env, globals);
  }
 /// <summary>
 /// Same flow as EvaluateBody, but it uses rule 2's matchers and wraps EnumKey under IdMarker.
 /// </summary>
 public Flowable EvaluateLeftBody(Environment env, Globals globals) {
      Sexp expx=env.lookupVariable(LispSymbols.Expression).getHead();
      Flowable r;
      Frame auxframe=PairFrame.nil;
      if ((r=MatchPrimaryForm(expx, auxframe, env, globals))!=KStream.theEmptyStream) {
	   env = env.adjoin((Frame)r.getHead());
	   // For (DotRef a b) the result is DotMarker applied to (ArrowRes applied to (a), IdMarker
	   // applied to (EnumKey)). The key list is cached in ReservedCompound59.
	   return (env.lookupVariable(LispSymbols.DotMarker).apply((env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil),null,globals)).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(DataEnvironmentAtoms.ReservedCompound59 ?? (DataEnvironmentAtoms.ReservedCompound59 = new Compound(DataEnvironmentAtoms.EnumKey,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals));
       }
      else if ((r=MatchTrailingForm(expx, auxframe, env, globals))!=KStream.theEmptyStream) {
	   env = env.adjoin((Frame)r.getHead());
	   // For (AssignRef (DotRef a b) c) the DotMarker expression becomes the first element and
	   // ArrowRes applied to (c) the second of the list given to AssignMarker.
	   return (env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(DataEnvironmentAtoms.ReservedCompound59 ?? (DataEnvironmentAtoms.ReservedCompound59 = new Compound(DataEnvironmentAtoms.EnumKey,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals));
       }
      else	return Compound.nil;
  }
  /// <summary>
  /// Rule 2's AssignRef matcher; its operands go to ExpandTrailing.
  /// </summary>
  public Flowable MatchTrailingForm(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AssignRef))!=null) {
          return ExpandTrailing(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Continuations built here carry label 2, so call routes their frames to BindTailVariable.
  /// </summary>
  public Flowable ExpandTrailing(Compound  exp, Frame cframe,Environment env, Globals globals) {
     if (exp != Compound.nil)
     {
     Flowable resultframe;
     resultframe=MatchLeadingForm(exp.car,cframe,env,globals);
     return resultframe.flatmap(new GenericInternalFunction(this,2,exp.cdr,env,globals));
     }
     else
     return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Binds Z only when exactly one operand follows the DotRef operand.
  /// </summary>
  public Flowable BindTailVariable(Compound  exp, Frame cframe,Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
	   cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol,((Flowable)((Compound)exp).car)));
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// Rule 2's matcher for the nested DotRef operand; a non-DotRef first operand ends the match.
  /// </summary>
  public Flowable MatchLeadingForm(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef))!=null) {
          return BindLeadingArguments(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Requires exactly two DotRef operands and binds them to X and Y in order.
  /// </summary>
  public Flowable BindLeadingArguments(Compound  exp, Frame cframe,Environment env, Globals globals) {
       if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// Rule 2's top-level DotRef matcher, tried before the AssignRef shape.
  /// </summary>
  public Flowable MatchPrimaryForm(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef))!=null) {
          return BindPrimaryArguments(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Two-operand binding for rule 2's top-level DotRef form; any other length gives the empty
  /// stream.
  /// </summary>
  public Flowable BindPrimaryArguments(Compound  exp, Frame cframe,Environment env, Globals globals) {
       if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// Rule 1's argument check, accepting only a one-element argument list.
  /// </summary>
  public Flowable BindRootVariable(Compound  exp, Environment env, Globals globals) {
      Frame auxframe=PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
	   auxframe = auxframe.addBinding(new Binding(LispSymbols.Expression,((Flowable)((Compound)exp).car)));
	   return auxframe;}
      else return(KStream.theEmptyStream );
  }
 /// <summary>
 /// Wrapper for rule 1, delegating to EvaluateRootBody.
 /// </summary>
 public Flowable EvaluateRoot(Environment env, Globals globals) {
      return EvaluateRootBody(env, globals);
  }
 /// <summary>
 /// Rule 1's body: the same two shapes, with ItemKey as the key under IdMarker.
 /// </summary>
 public Flowable EvaluateRootBody(Environment env, Globals globals) {
      Sexp expx=env.lookupVariable(LispSymbols.Expression).getHead();
      Flowable r;
      Frame auxframe=PairFrame.nil;
      if ((r=MatchRootForm(expx, auxframe, env, globals))!=KStream.theEmptyStream) {
	   env = env.adjoin((Frame)r.getHead());
	   // For (DotRef a b) this yields DotMarker applied to (ArrowRes applied to (a), IdMarker
	   // applied to (ItemKey)), with the key list cached in ReservedCompound60.
	   return (env.lookupVariable(LispSymbols.DotMarker).apply((env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil),null,globals)).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(DataEnvironmentAtoms.ReservedCompound60 ?? (DataEnvironmentAtoms.ReservedCompound60 = new Compound(DataEnvironmentAtoms.ItemKey,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals));
       }
      else if ((r=MatchRootTail(expx, auxframe, env, globals))!=KStream.theEmptyStream) {
	   env = env.adjoin((Frame)r.getHead());
	   // The AssignRef result pairs that DotMarker expression with ArrowRes applied to (Z) under
	   // AssignMarker.
	   return (env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(DataEnvironmentAtoms.ReservedCompound60 ?? (DataEnvironmentAtoms.ReservedCompound60 = new Compound(DataEnvironmentAtoms.ItemKey,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals));
       }
      else	return Compound.nil;
  }
  /// <summary>
  /// Rule 1's AssignRef matcher; its operand list goes to ExpandRootTail.
  /// </summary>
  public Flowable MatchRootTail(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AssignRef))!=null) {
          return ExpandRootTail(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Continuations built here carry label 1, so the frames reach BindRootTailVariable through call.
  /// </summary>
  public Flowable ExpandRootTail(Compound  exp, Frame cframe,Environment env, Globals globals) {
     if (exp != Compound.nil)
     {
     Flowable resultframe;
     resultframe=MatchRootLeading(exp.car,cframe,env,globals);
     return resultframe.flatmap(new GenericInternalFunction(this,1,exp.cdr,env,globals));
     }
     else
     return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Adds Z from a one-element remainder; longer or empty remainders fail.
  /// </summary>
  public Flowable BindRootTailVariable(Compound  exp, Frame cframe,Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
	   cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol,((Flowable)((Compound)exp).car)));
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// Requires the first AssignRef operand of rule 1 to be a DotRef form.
  /// </summary>
  public Flowable MatchRootLeading(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef))!=null) {
          return BindRootArguments(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Binds the two DotRef operands of the nested form to X and Y; any other count fails.
  /// </summary>
  public Flowable BindRootArguments(Compound  exp, Frame cframe,Environment env, Globals globals) {
       if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// Rule 1's top-level DotRef matcher.
  /// </summary>
  public Flowable MatchRootForm(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef))!=null) {
          return BindRootPair(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Two-operand binding for rule 1's top-level DotRef form.
  /// </summary>
  public Flowable BindRootPair(Compound  exp, Frame cframe,Environment env, Globals globals) {
       if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// Rule 0's argument check; it binds Expression only when exactly one argument was passed.
  /// </summary>
  public Flowable BindRootHead(Compound  exp, Environment env, Globals globals) {
      Frame auxframe=PairFrame.nil;
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
	   auxframe = auxframe.addBinding(new Binding(LispSymbols.Expression,((Flowable)((Compound)exp).car)));
	   return auxframe;}
      else return(KStream.theEmptyStream );
  }
 /// <summary>
 /// Wrapper for rule 0, delegating to EvaluateSecondaryBody.
 /// </summary>
 public Flowable EvaluateSecondary(Environment env, Globals globals) {
      return EvaluateSecondaryBody(env, globals);
  }
 /// <summary>
 /// Rule 0's body: the same two shapes, with CountKey as the key under IdMarker.
 /// </summary>
 public Flowable EvaluateSecondaryBody(Environment env, Globals globals) {
      Sexp expx=env.lookupVariable(LispSymbols.Expression).getHead();
      Flowable r;
      Frame auxframe=PairFrame.nil;
      if ((r=MatchSecondaryPrimary(expx, auxframe, env, globals))!=KStream.theEmptyStream) {
	   env = env.adjoin((Frame)r.getHead());
	   // For (DotRef a b) this yields DotMarker applied to (ArrowRes applied to (a), IdMarker
	   // applied to (CountKey)), with the key list cached in ReservedCompound61.
	   return (env.lookupVariable(LispSymbols.DotMarker).apply((env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil),null,globals)).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(DataEnvironmentAtoms.ReservedCompound61 ?? (DataEnvironmentAtoms.ReservedCompound61 = new Compound(DataEnvironmentAtoms.CountKey,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals));
       }
      else if ((r=MatchSecondaryTail(expx, auxframe, env, globals))!=KStream.theEmptyStream) {
	   env = env.adjoin((Frame)r.getHead());
	   // For (AssignRef (DotRef a b) c) this wraps that expression and ArrowRes applied to (c) in
	   // AssignMarker.
	   return (env.lookupVariable(LispSymbols.AssignMarker).apply(env.lookupVariable(LispSymbols.DotMarker).apply(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.XSymbol).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(LispSymbols.IdMarker).apply(DataEnvironmentAtoms.ReservedCompound61 ?? (DataEnvironmentAtoms.ReservedCompound61 = new Compound(DataEnvironmentAtoms.CountKey,Compound.nil)),null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(LispSymbols.ArrowRes).apply(env.lookupVariable(LispSymbols.ZSymbol).crossCons(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals));
       }
      else	return Compound.nil;
  }
  /// <summary>
  /// Rule 0's AssignRef matcher; its operand list goes to ExpandSecondaryTail.
  /// </summary>
  public Flowable MatchSecondaryTail(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.AssignRef))!=null) {
          return ExpandSecondaryTail(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Continuations built here carry label 0, so call sends their frames to BindSecondaryTail.
  /// </summary>
  public Flowable ExpandSecondaryTail(Compound  exp, Frame cframe,Environment env, Globals globals) {
     if (exp != Compound.nil)
     {
     Flowable resultframe;
     resultframe=MatchSecondaryLeading(exp.car,cframe,env,globals);
     return resultframe.flatmap(new GenericInternalFunction(this,0,exp.cdr,env,globals));
     }
     else
     return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Binds Z when exactly one operand remains after the DotRef operand.
  /// </summary>
  public Flowable BindSecondaryTail(Compound  exp, Frame cframe,Environment env, Globals globals) {
      if (exp != Compound.nil && exp.cdr == Compound.nil) {
	   cframe = cframe.addBinding(new Binding(LispSymbols.ZSymbol,((Flowable)((Compound)exp).car)));
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// Rule 0's matcher for the nested DotRef operand.
  /// </summary>
  public Flowable MatchSecondaryLeading(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef))!=null) {
          return BindSecondaryArguments(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Needs exactly two operands, bound to X then Y.
  /// </summary>
  public Flowable BindSecondaryArguments(Compound  exp, Frame cframe,Environment env, Globals globals) {
       if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  /// <summary>
  /// Rule 0's top-level DotRef matcher, tried before the AssignRef shape.
  /// </summary>
  public Flowable MatchSecondaryPrimary(Sexp exp, Frame cframe,Environment env, Globals globals) {
      if ((exp=WfeHelper.wfeFunctorCheckExpression(exp,LispSymbols.DotRef))!=null) {
          return BindSecondaryPair(((Compound)exp).cdr,cframe,env,globals);
      }
      return (KStream.theEmptyStream);
  }
  /// <summary>
  /// Two-operand binding for rule 0's top-level DotRef form; a wrong length gives the empty stream,
  /// so the AssignRef shape is tried next.
  /// </summary>
  public Flowable BindSecondaryPair(Compound  exp, Frame cframe,Environment env, Globals globals) {
       if (exp.Length() == 2) {
            cframe = cframe.addBinding(new Binding(LispSymbols.XSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
             cframe = cframe.addBinding(new Binding(LispSymbols.YSymbol,((Flowable)((Compound)exp).car)));
            exp = exp.cdr;
	   return cframe;}
      else return(KStream.theEmptyStream );
  }
  }
}
