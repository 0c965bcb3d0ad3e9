/*
 * Implements four single-argument rewrite rules, one per closureid value, that match an expression
 * by shape and build a new expression from the parts they bind. apply binds the lone argument to
 * Expression, and the matching Evaluate…Body method then tries two shapes in order: a DotType
 * expression with exactly two operands, which binds SymbolX and SymbolY, and an
 * AmpersandEqualsMarker expression whose first operand is such a DotType pair and whose one
 * remaining operand binds SymbolZ. Bindings build up in frames that are adjoined to the closure's
 * environment, and the output is made by applying functions looked up there. Operands after the
 * first are matched inside a stream flatmap that re-enters call with a numeric label, so every
 * label given to GenericInternalFunction must keep matching a case in call with the same state
 * layout.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using VbRuntimeNames = Zenletia.VBUpgrade.Mappings.VbRuntimeNames;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Nbqqjoht_WC7_epu_nbqqjoh_hfofsbm_ubcmf_mtq 
      {
  /// <summary>
  /// Closure atom whose only state of its own is closureid. The environment handed to the
  /// constructor goes to the base class, and every lookup in the rule bodies resolves against it
  /// after match frames have been adjoined.
  /// </summary>
  [Serializable]
  public class PatternRuleClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
  {
    /// <summary>
    /// Continuation entry point for the GenericInternalFunction objects built in this class. Labels
    /// 0, 2, 3 and 4 receive state {remaining operands, Environment, Globals}, and arg is the frame
    /// produced by the preceding match step. Label 1 receives state {frame} and arg is one result
    /// of the NumberPredicate call.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable res=null;
      switch (label)
      {   
      // MATCH 1
      case 4:
        // Label 4 comes from MatchArgumentSequence (closureid 3). It checks that the operands left
        // after the DotType pair are exactly one, and binds that one to SymbolZ in the frame
        // already holding SymbolX and SymbolY.
        res=BindSecondArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // MATCH 2
      case 3:
        // Label 3 comes from MatchArgumentSequenceAlt (closureid 2) and does the same SymbolZ step
        // for that rule.
        res=BindSecondArgumentAlt((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // MATCH 3
      case 2:
        // Label 2 comes from MatchArgumentSequenceThird (closureid 1) and does the same SymbolZ
        // step for that rule.
        res=BindFourthArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      // MATCH 4
      case 1:
        // Label 1 comes from ResolveMatchResult when the predicate result is neither empty nor a
        // singleton. Each non-FALSE result maps back to the saved frame in state[0] and each FALSE
        // maps to the empty stream, so the flatmap yields the frame once for every true answer.
        if(!(arg==(Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)))
        {
          res= (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)state[0];
        }
        else
        {
          return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        break;
      // MATCH 5
      case 0:
        // Label 0 comes from MatchArgumentsFromList (closureid 0) and binds SymbolZ for the rule
        // whose tail goes through EvaluateRuleTail.
        res=BindSixthArgument((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)state[0],(Zenletia.Kablok.Runtime.evaluator.environments.Frame)arg, (Zenletia.Kablok.Runtime.evaluator.environments.Environment)state[1],(Zenletia.Kablok.Runtime.evaluator.Globals)state[2]);
        break;
      }
      // A label with no case leaves res null, and that null is what the flatmap receives.
      return res;
    }
    
    /// <summary>
    /// Chooses the rule apply runs. Only 0 to 3 have a case; any other value makes apply return
    /// null. getcopy carries it over to the copy.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// The globals parameter is neither stored nor passed to the base, so the null given by getcopy
    /// changes nothing. Only env reaches ClosureAtom.
    /// </summary>
    public PatternRuleClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base(env)
      {
        closureid=cid;
      }
    /// <summary>
    /// Runs the rule picked by closureid on the argument list. A match result of theEmptyStream
    /// means the argument list was not a single expression. In that case exp, the expression being
    /// evaluated, chooses the fallback below.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {  Zenletia.Kablok.Runtime.evaluator.streams.Flowable value=null; Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult=null; 
      // Every case follows the same steps: bind the single argument to Expression, and if that
      // worked, evaluate the rule body in env extended with that one-binding frame.
      switch (closureid)
      {  
	      // MATCH METHOD 1
        case 3:
          // Example: args (e) gives a frame binding Expression to e, and the body then inspects e.
          // args () or (e f) gives theEmptyStream, so the body is skipped and the fallback runs.
          matchresult=BindSingleArgument(args,env, globals);
          if (matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // getHead on the match result gives the frame that env.adjoin expects. The body's
            // lookups of Expression depend on this frame being adjoined.
            value=EvaluateFirstMatch(env.adjoin(matchresult.getHead()), globals);
          }
          break;
	      // MATCH METHOD 2
        case 2:
          matchresult=BindSingleArgumentAlt(args,env, globals);
          if (matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            value=EvaluateSecondMatch(env.adjoin(matchresult.getHead()), globals);
          }
          break;
	      // MATCH METHOD 3
        case 1:
          matchresult=BindThirdArgument(args,env, globals);
          if (matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            value=EvaluateThirdMatch(env.adjoin(matchresult.getHead()), globals);
          }
          break;
	      // MATCH METHOD 4
        case 0:
          matchresult=BindFifthArgument(args,env, globals);
          if (matchresult!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            value=EvaluateFourthMatch(env.adjoin(matchresult.getHead()), globals);
          }
          break;
      }
      // The fallback runs only for a bad argument count. When the count is right but neither shape
      // matches, the body returns Compound.nil, which is not theEmptyStream, so that value is
      // returned as the result.
      if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      { 
        // A reference comparison with the catalog's CallXOperator atom. That caller gets an empty
        // stream rather than an exception.
        if (exp==SymbolCatalog.CallXOperator) 
        {
          value=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else if (exp is SymbolAtom) 
        {
          // A symbol being evaluated is returned as itself. Any other expression reaches the
          // throw, which carries that expression.
          value = exp; 
        }
        else
        {  throw new OutOfTheLanguageException(exp);}
      }
      // Still null if closureid was outside 0 to 3, because no case ran and matchresult never
      // became theEmptyStream.
      return value;
    }
    
    /// <summary>
    /// Gives a closure with the same rule id bound to a different environment. Nothing else from
    /// this instance carries over.
    /// </summary>
    public override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
      return new PatternRuleClosure(closureid, env, null); 
    }
    
	/// <summary>
	/// Succeeds only for a list of exactly one element. It starts from PairFrame.nil, so the
	/// resulting frame holds nothing but Expression. Example: (e) binds Expression to e, while nil
	/// or (e f) returns theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{ Zenletia.Kablok.Runtime.evaluator.environments.Frame bind;
	  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    bind=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	    // The element is cast to Flowable because Binding stores Flowable values. The frame is
	    // returned as the match result.
	    bind=bind.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression,(Flowable)(exp.car)));return bind;
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Entry for closureid 3, kept separate from its body.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
          return EvaluateFirstMatchBody(env, globals);
	}
	
	/// <summary>
	/// First rule. A DotType pair becomes a call to the PowerpacksMapDotCoordProperty function, and
	/// an AmpersandEqualsMarker expression over such a pair becomes a call to the
	/// PowerpacksMapDotCoordFuncCallProperty function. Each output adds the constant
	/// VbRuntimeNames.Y1 and the environment's value of AxisY after the bound parts.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFirstMatchBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  // Takes the head of the Expression binding set by BindSingleArgument. Each shape test starts
	  // from an empty frame bind.
	  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SymbolCatalog.Expression).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame bind=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	  
	  // The DotType shape is tried before the AmpersandEqualsMarker shape. Each test returns a
	  // frame on success or theEmptyStream on failure.
	  if((result=MatchFunctorPair(exp,bind,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    // Adjoins the frame holding SymbolX and SymbolY so the lookups below can see them.
	    env=env.adjoin(result.getHead());
	     // Builds the argument list (X Y Y1 AxisY) with crossCons, ending in Compound.nil, and
	     // applies the function bound to PowerpacksMapDotCoordProperty with a null expression.
	     // Example: (. a b) gives a call on (a b Y1 <AxisY value>).
	     return env.lookupVariable(SymbolCatalog.PowerpacksMapDotCoordProperty).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(VbRuntimeNames.Y1.crossCons(env.lookupVariable(SymbolCatalog.AxisY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null, globals);	  }
	  else if ((result=MatchFunctorTail(exp,bind,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    // The flatmap result here is a stream, and its head is the frame holding SymbolX, SymbolY
	    // and SymbolZ.
	    env=env.adjoin(result.getHead());
	     // Same as the pair case with SymbolZ added after Y: the list (X Y Z Y1 AxisY) goes to
	     // PowerpacksMapDotCoordFuncCallProperty.
	     return env.lookupVariable(SymbolCatalog.PowerpacksMapDotCoordFuncCallProperty).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(VbRuntimeNames.Y1.crossCons(env.lookupVariable(SymbolCatalog.AxisY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null, globals);	  }
	  else { result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	    // Neither shape matched. Returning Compound.nil rather than theEmptyStream means apply
	    // passes it back as the result instead of falling back.
	    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	  }
	}

	/// <summary>
	/// Accepts only an expression whose functor is AmpersandEqualsMarker. Its operand list, the
	/// cdr, is matched as a DotType pair followed by one more operand.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  // wfeFunctorCheckExpression returns null when the functor does not match. Otherwise its
	  // result is cast to Compound so that its cdr, the operand list, can be taken.
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpersandEqualsMarker))!=null)
	  {
	    return MatchArgumentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// An empty operand list fails at once. Otherwise the first operand must be a DotType pair, and
	/// the rest is checked by a continuation.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    // MatchFunctorHead returns a frame or theEmptyStream, and flatmap sends each result to
	    // call label 4 with state {rest of operands, env, globals}. When the head fails, label 4
	    // is never reached and the empty stream is returned.
	    return ((MatchFunctorHead(exp.car,cframe,env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,4,new Object[]{exp.cdr,env,globals}))));
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Reached through call label 4. The remaining operands must be exactly one; it is bound to
	/// SymbolZ in the incoming frame. Example: rest (c) binds Z to c, while rest nil or (c d)
	/// returns theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ,(Flowable)(exp.car)));return cframe;
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Matches the first operand of the AmpersandEqualsMarker expression as a DotType expression
	/// and hands its operands to MatchTwoArgumentList, threading cframe through.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotType))!=null)
	  {
	    return MatchTwoArgumentList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Requires exactly two operands. Example: (a b) adds X=a and Y=b to cframe, while (a) or (a b
	/// c) returns theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgumentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp.Length()==2))
	  {
	    // X is bound before Y, each from the current head, stepping exp forward once between them.
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,(Flowable)(exp.car)));exp=exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY,(Flowable)(exp.car)));exp=exp.cdr;return cframe;
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Top-level DotType test for the first rule. It does the same check as MatchFunctorHead, but
	/// on Expression itself instead of on an operand.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPair(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotType))!=null)
	  {
	    return ExtractTwoArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Binds SymbolX and SymbolY from a two-element operand list. Any other length gives
	/// theEmptyStream, and the body then tries the AmpersandEqualsMarker shape.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractTwoArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp.Length()==2))
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,(Flowable)(exp.car)));exp=exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY,(Flowable)(exp.car)));exp=exp.cdr;return cframe;
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}

	/// <summary>
	/// Single-argument check for closureid 2. It works like BindSingleArgument: a fresh frame
	/// binding Expression, or theEmptyStream for any count other than one.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgumentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{ Zenletia.Kablok.Runtime.evaluator.environments.Frame bind;
	  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    bind=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	    bind=bind.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression,(Flowable)(exp.car)));return bind;
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Entry for closureid 2.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
          return EvaluateSecondMatchBody(env, globals);
	}
	
	/// <summary>
	/// Second rule. It has the same two shapes and target functions as the first rule, but uses
	/// VbRuntimeNames.X1 and the environment's AxisX where the first rule uses Y1 and AxisY.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateSecondMatchBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SymbolCatalog.Expression).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame bind=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	  
	  // The DotType pair is tried first. A failure falls through to the AmpersandEqualsMarker
	  // shape.
	  if((result=MatchFunctorPairAlt(exp,bind,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    env=env.adjoin(result.getHead());
	     // Applies PowerpacksMapDotCoordProperty to (X Y X1 AxisX).
	     return env.lookupVariable(SymbolCatalog.PowerpacksMapDotCoordProperty).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(VbRuntimeNames.X1.crossCons(env.lookupVariable(SymbolCatalog.AxisX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))),null, globals);	  }
	  else if ((result=MatchFunctorTailAlt(exp,bind,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    env=env.adjoin(result.getHead());
	     // Applies PowerpacksMapDotCoordFuncCallProperty to (X Y Z X1 AxisX). SymbolZ was bound by
	     // BindSecondArgumentAlt through call label 3.
	     return env.lookupVariable(SymbolCatalog.PowerpacksMapDotCoordFuncCallProperty).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(VbRuntimeNames.X1.crossCons(env.lookupVariable(SymbolCatalog.AxisX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null, globals);	  }
	  else { result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	    // Neither shape matched. Compound.nil is returned as the result.
	    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	  }
	}

	/// <summary>
	/// Accepts an AmpersandEqualsMarker expression for the second rule and matches its operands
	/// with MatchArgumentSequenceAlt.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpersandEqualsMarker))!=null)
	  {
	    return MatchArgumentSequenceAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Matches the first operand as a DotType pair, then uses call label 3 for the rest. An empty
	/// operand list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentSequenceAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    // Label 3 must select BindSecondArgumentAlt in call, and the state order {rest, env,
	    // globals} must match the casts made there.
	    return ((MatchFunctorHeadAlt(exp.car,cframe,env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,3,new Object[]{exp.cdr,env,globals}))));
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Binds SymbolZ when exactly one operand remains after the DotType pair. Otherwise it returns
	/// theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSecondArgumentAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ,(Flowable)(exp.car)));return cframe;
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// DotType test for the first operand in the second rule. The pair's operands go to
	/// MatchTwoArgumentListAlt.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHeadAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotType))!=null)
	  {
	    return MatchTwoArgumentListAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Exactly two operands bind SymbolX and SymbolY. Any other length fails with theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgumentListAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp.Length()==2))
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,(Flowable)(exp.car)));exp=exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY,(Flowable)(exp.car)));exp=exp.cdr;return cframe;
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Top-level DotType test for the second rule.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPairAlt(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotType))!=null)
	  {
	    return ExtractTwoArgumentsAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Exactly two operands bind SymbolX and SymbolY for the second rule's pair output. Any other
	/// length fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractTwoArgumentsAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp.Length()==2))
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,(Flowable)(exp.car)));exp=exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY,(Flowable)(exp.car)));exp=exp.cdr;return cframe;
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}

	/// <summary>
	/// Single-argument check for closureid 1. It gives a fresh frame binding Expression, or
	/// theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThirdArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{ Zenletia.Kablok.Runtime.evaluator.environments.Frame bind;
	  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    bind=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	    bind=bind.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression,(Flowable)(exp.car)));return bind;
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Entry for closureid 1.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
          return EvaluateThirdMatchBody(env, globals);
	}
	
	/// <summary>
	/// Third rule. A DotType pair becomes a DotMarker expression over ArrowRes of X and an IdMarker
	/// of Visible. An AmpersandEqualsMarker over a pair is rebuilt with DotType and
	/// AmpersandEqualsMarker and handed to whatever StandardFieldOptions returns.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateThirdMatchBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SymbolCatalog.Expression).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame bind=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	  
	  // The DotType pair is tried first.
	  if((result=MatchFunctorPairThird(exp,bind,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    env=env.adjoin(result.getHead());
	     // Builds DotMarker(ArrowRes(X), IdMarker((Visible))). The one-element list holding
	     // VbRuntimeNames.Visible is created on first use and cached in the static
	     // PendingCompound18, so later calls reuse the same Compound.
	     return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound18 ?? (VbRuntimeNames.PendingCompound18 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Visible, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);	  }
	  else if ((result=MatchFunctorTailThird(exp,bind,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    // The frame now holds SymbolX, SymbolY and SymbolZ, with Z bound through call label 2.
	    env=env.adjoin(result.getHead());
	     // StandardFieldOptions is applied to (Visible, BooleanType()), and the value it returns
	     // is applied in turn to a one-element list. That element is AmpersandEqualsMarker over
	     // DotType(X Y) and Z, so the matched expression is rebuilt from the looked-up functions.
	     return env.lookupVariable(SymbolCatalog.StandardFieldOptions).apply(VbRuntimeNames.Visible.crossCons(env.lookupVariable(SymbolCatalog.BooleanType).apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).apply(env.lookupVariable(SymbolCatalog.AmpersandEqualsMarker).apply(env.lookupVariable(SymbolCatalog.DotType).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(env.lookupVariable(SymbolCatalog.SymbolY).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals);	  }
	  else { result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	    // Neither shape matched. Compound.nil is returned as the result.
	    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	  }
	}

	/// <summary>
	/// Accepts an AmpersandEqualsMarker expression for the third rule and matches its operands with
	/// MatchArgumentSequenceThird.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTailThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpersandEqualsMarker))!=null)
	  {
	    return MatchArgumentSequenceThird(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Matches the first operand as a DotType pair, then uses call label 2 for the rest. An empty
	/// operand list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentSequenceThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    // Label 2 must select BindFourthArgument in call, and the state must keep the order {rest,
	    // env, globals}.
	    return ((MatchFunctorHeadThird(exp.car,cframe,env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,2,new Object[]{exp.cdr,env,globals}))));
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Binds SymbolZ when exactly one operand remains. Otherwise it returns theEmptyStream, which
	/// fails the whole AmpersandEqualsMarker match.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ,(Flowable)(exp.car)));return cframe;
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// DotType test for the first operand in the third rule. The pair's operands go to
	/// MatchTwoArgumentListThird.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHeadThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotType))!=null)
	  {
	    return MatchTwoArgumentListThird(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Exactly two operands bind SymbolX and SymbolY. Any other length fails with theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchTwoArgumentListThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp.Length()==2))
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,(Flowable)(exp.car)));exp=exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY,(Flowable)(exp.car)));exp=exp.cdr;return cframe;
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Top-level DotType test for the third rule.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorPairThird(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotType))!=null)
	  {
	    return ExtractTwoArgumentsThird(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Exactly two operands bind SymbolX and SymbolY for the third rule's pair output. Any other
	/// length fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractTwoArgumentsThird(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp.Length()==2))
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,(Flowable)(exp.car)));exp=exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY,(Flowable)(exp.car)));exp=exp.cdr;return cframe;
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}

	/// <summary>
	/// Single-argument check for closureid 0. It gives a fresh frame binding Expression, or
	/// theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFifthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{ Zenletia.Kablok.Runtime.evaluator.environments.Frame bind;
	  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    bind=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	    bind=bind.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Expression,(Flowable)(exp.car)));return bind;
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Entry for closureid 0.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
          return EvaluateFourthMatchBody(env, globals);
	}
	
	/// <summary>
	/// Fourth rule. A DotType pair becomes DotMarker(ArrowRes(X), IdMarker((Width))). An
	/// AmpersandEqualsMarker over a pair becomes AssignOperator with that same target and a value
	/// that EvaluateRuleTail builds from SymbolZ.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateFourthMatchBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SymbolCatalog.Expression).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;Zenletia.Kablok.Runtime.evaluator.environments.Frame bind=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	  
	  // The DotType pair is tried first.
	  if((result=MatchFunctorSeven(exp,bind,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    env=env.adjoin(result.getHead());
	     // The one-element list holding VbRuntimeNames.Width is cached in the static
	     // PendingCompound20 on first use. The assignment branch below shares that cache.
	     return env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound20 ?? (VbRuntimeNames.PendingCompound20 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Width, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);	  }
	  else if ((result=MatchFunctorExpression(exp,bind,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    // The frame holds SymbolX, SymbolY and SymbolZ, with Z bound through call label 0.
	    // EvaluateRuleTail depends on this adjoined env to find SymbolZ.
	    env=env.adjoin(result.getHead());
	     // Builds AssignOperator(DotMarker(ArrowRes(X), IdMarker((Width))), tail), where tail is
	     // the expression EvaluateRuleTail chooses for the value of SymbolZ.
	     return env.lookupVariable(SymbolCatalog.AssignOperator).apply(env.lookupVariable(SymbolCatalog.DotMarker).apply(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolX).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound20 ?? (VbRuntimeNames.PendingCompound20 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.Width, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(EvaluateRuleTail(env, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);	  }
	  else { result=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	    // Neither shape matched. Compound.nil is returned as the result.
	    return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
	  }
	}
	
	/// <summary>
	/// Rewrites the value bound to SymbolZ by trying three cases in order. A value equal to
	/// VbRuntimeNames.TextClipboardFormatId gives ArrowRes(Z). A value for which NumberPredicate
	/// succeeds gives MapHorizontalTwips(Value). Anything else gives
	/// FuncallMarker(IdMarker((TwipsToPixelsX)), ArrowRes(Other)).
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateRuleTail(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp=env.lookupVariable(SymbolCatalog.SymbolZ).getHead();Zenletia.Kablok.Runtime.evaluator.streams.Flowable result=null;
	  Zenletia.Kablok.Runtime.evaluator.environments.Frame bind=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
	  
	  // CheckPatternEquality returns the empty PairFrame on success. That frame is not
	  // theEmptyStream, so it counts as a match while adding no bindings.
	  if((result=CheckPatternEquality(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    env=env.adjoin(result.getHead());
	     // Z is still visible from the caller's frame, so ArrowRes is applied to it directly.
	     return env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.SymbolZ).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals);	  }
	  else if ((result=ResolveMatchResult(BindPatternHead(exp,bind,env, globals),env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    env=env.adjoin(result.getHead());
	     // The frame returned by ResolveMatchResult binds Value to Z, and Value is what
	     // MapHorizontalTwips receives.
	     return env.lookupVariable(SymbolCatalog.MapHorizontalTwips).apply(env.lookupVariable(SymbolCatalog.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals);	  }
	  else if ((result=BindRestBinding(exp,Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil,env, globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
	  {
	    env=env.adjoin(result.getHead());
	     // BindRestBinding puts no condition on Z, so it handles every value that failed the first
	     // two tests, binding it as Other. The TwipsToPixelsX list is cached in PendingCompound19
	     // on first use.
	     return env.lookupVariable(SymbolCatalog.FuncallMarker).apply(env.lookupVariable(SymbolCatalog.IdMarker).apply(VbRuntimeNames.PendingCompound19 ?? (VbRuntimeNames.PendingCompound19 = new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)VbRuntimeNames.TwipsToPixelsX, (Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Other).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)),null, globals);	  }
	  else
	  { throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(VbRuntimeNames.MatchCaseFlag);
	  }
	}

	/// <summary>
	/// Unconditional binding of the whole expression to Other, used as the last case in
	/// EvaluateRuleTail.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestBinding(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
          cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Other, (Flowable)expr));return cframe;
	}
	
	/// <summary>
	/// Guards a binding frame with a predicate. An empty match stays empty. Otherwise
	/// RunMatchPattern runs in env extended with the frame, and the frame survives only for
	/// predicate results other than FALSE.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{ Zenletia.Kablok.Runtime.evaluator.streams.Flowable result; 
    	  // The frame from BindPatternHead is never theEmptyStream as shown, but the check keeps
    	  // the guard usable with a failing matcher.
    	  if (matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
	  {
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	  }
    	  else 
	  { result=null;result=RunMatchPattern(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(object)matchresult), globals); 
	    // An empty predicate result means the guard failed.
	    if (result==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) 
	    {
	      result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	     }
	    else if(result.isSingletonStream())
	    {    if (result!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) 
	      {
	        // A single non-FALSE result keeps the original frame, not the predicate's value, so
	        // the caller can still look up Value.
	        result=matchresult;
	      }
	      else
	      {result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	      }
	    }
	    else
	    { result=result.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,1,new Object[]{matchresult}));
	    }
            // For a result that is neither empty nor a singleton, the label 1 flatmap has already
            // replaced each true answer with the frame and each FALSE with an empty stream.
            return result;
	  }
	}
	
	/// <summary>
	/// Applies the function bound to NumberPredicate to a one-element list holding the current
	/// Value. The frame adjoined by ResolveMatchResult supplies Value.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunMatchPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
          return env.lookupVariable(SymbolCatalog.NumberPredicate).apply(env.lookupVariable(SymbolCatalog.Value).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null, globals);
	}
	
	/// <summary>
	/// Binds the whole expression to Value with no condition. ResolveMatchResult then applies the
	/// NumberPredicate test.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPatternHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.Value, (Flowable)exp));return cframe;
	}
	
	/// <summary>
	/// Structural test of the expression against VbRuntimeNames.TextClipboardFormatId using equalp.
	/// It adds no bindings.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckPatternEquality(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp expr,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  // Any value not equalp to the constant fails with theEmptyStream.
	  if(!(expr.equalp(VbRuntimeNames.TextClipboardFormatId)))
	  {
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	  }
	  // Success returns the incoming frame unchanged. EvaluateRuleTail passes PairFrame.nil here.
	  return cframe;
	}
	
	/// <summary>
	/// Accepts an AmpersandEqualsMarker expression for the fourth rule and matches its operands
	/// with MatchArgumentsFromList.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.AmpersandEqualsMarker))!=null)
	  {
	    return MatchArgumentsFromList(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Matches the first operand as a DotType pair, then uses call label 0 for the rest. An empty
	/// operand list fails.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchArgumentsFromList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    // Label 0 must select BindSixthArgument in call, and the state must keep the order {rest,
	    // env, globals}.
	    return ((MatchFunctorOperand(exp.car,cframe,env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this,0,new Object[]{exp.cdr,env,globals}))));
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Binds SymbolZ when exactly one operand remains. EvaluateRuleTail later reads this binding.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSixthArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if (exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolZ,(Flowable)(exp.car)));return cframe;
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// DotType test for the first operand in the fourth rule. The pair's operands go to
	/// ExtractOperandPair.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorOperand(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotType))!=null)
	  {
	    return ExtractOperandPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Exactly two operands bind SymbolX and SymbolY. Any other length fails with theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractOperandPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp.Length()==2))
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,(Flowable)(exp.car)));exp=exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY,(Flowable)(exp.car)));exp=exp.cdr;return cframe;
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Top-level DotType test for the fourth rule, tried before the AmpersandEqualsMarker shape.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorSeven(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.DotType))!=null)
	  {
	    return ExtractSeventhPair(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(exp)).cdr,cframe,env, globals);
	  }
	  else  
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
	/// <summary>
	/// Exactly two operands bind SymbolX and SymbolY for the fourth rule's pair output. Any other
	/// length fails with theEmptyStream.
	/// </summary>
	public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtractSeventhPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	{
	  if((exp.Length()==2))
	  {
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,(Flowable)(exp.car)));exp=exp.cdr;cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolY,(Flowable)(exp.car)));exp=exp.cdr;return cframe;
	  }
	  else 
            { 
	      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	    }
	}
	
      
    
  }
}

#pragma warning restore 1591
