/*
 * Implements two compiled closures for the Kablok runtime, each of which picks its behaviour from
 * a closureid set at construction. An apply call first matches the argument list against an
 * expected shape, building a Frame of bindings, or yields KStream.theEmptyStream when the shape
 * does not fit. On a match, the frame's head is adjoined to the closure's environment, and a
 * goal-building method evaluates further lookups and applications in that environment. When apply
 * receives the WellKnownSymbols.z193805 marker, matching frames are instead flat-mapped lazily
 * through GenericInternalFunction objects, which route back into call with a label that selects
 * the continuation. Unmatched arguments end in an empty stream, the passed symbol, or an
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_ebubcbtf_mtq
{
	/// <summary>
	/// Closure with four behaviours keyed by closureid 0 to 3; cases 1 and 3 build goals from
	/// frames produced by the matcher methods, and DefineAppendRelation creates further instances
	/// with id 2.
	/// </summary>
	[Serializable]
	public class AppendClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	  /// <summary>
	  /// Matcher for closureid 3: accepts exactly one argument and hands it to ResolveGoal with a
	  /// fresh empty frame.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveHeadGoal( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    Frame cframe_1=PairFrame.nil;
	    
	    // Passes only a one-element list: for (g) the test is !(false || false), which is true;
	    // for () or (g h) it is false and no frame results.
	    if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
	    {
	      return ResolveGoal( exp.car , cframe_1 , env , globals );
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	  }
	  /// <summary>
	  /// Succeeds when wfeFunctorCheckExpression accepts exp with the functor z193817; the helper's
	  /// result replaces exp, and its argument tail goes on to BindRestArguments.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveGoal( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    if((exp=WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.z193817))!=null)
	    {
	      return BindRestArguments( ((Compound)exp).cdr , cframe , env , globals );
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	  }
	  /// <summary>
	  /// Accepts a tail of exactly one element and binds m93814 to it, returning the extended frame
	  /// as the single result; any other length yields the empty stream.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArguments( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    
	    if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
	    {
	      cframe=cframe.addBinding(new Binding(WellKnownSymbols.m93814,exp.car));
	      return cframe;
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	  }
	  /// <summary>
	  /// Goal for closureid 3 and call label 2: applies the value of m93870 to a two-element list,
	  /// the result of z193875 applied to no arguments and the result of z193817 applied to the
	  /// value of m93814, which the frame from BindRestArguments supplies through the adjoined
	  /// environment.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildAppendGoal( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    
	    return 
	    env.lookupVariable(WellKnownSymbols.m93870).apply(
	      env.lookupVariable(WellKnownSymbols.z193875).apply(
	        Compound.nil,null,globals
	      )
	      .crossCons(
	        env.lookupVariable(WellKnownSymbols.z193817).apply(
	          env.lookupVariable(WellKnownSymbols.m93814).crossCons(Compound.nil)
	          ,null,globals
	        ).crossCons(
	          Compound.nil))
	      ,null,globals
	    );
	  }
	  /// <summary>
	  /// Matcher for closureid 1: accepts exactly one argument and passes it to FlatmapGoal with a
	  /// fresh empty frame.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSecondGoal( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    Frame cframe_2=PairFrame.nil;
	    
	    if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
	    {
	      return FlatmapGoal( exp.car , cframe_2 , env , globals );
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	  }
	  /// <summary>
	  /// Matches exp through CheckGoalExpression, then flat-maps each resulting frame through call
	  /// label 0, whose state array holds exp, env and globals in that order, so every frame also
	  /// gains a binding of m93800 to the whole expression.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable FlatmapGoal( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs_3=null;
	    
	    rs_3=CheckGoalExpression(exp,cframe,env,globals);
	    
	    return rs_3
	      .flatmap(
	        new GenericInternalFunction(this,0,
	          exp,env,globals));
	  }
	  /// <summary>
	  /// Continuation for call label 0: extends the matched frame with m93800 bound to the
	  /// expression captured when FlatmapGoal built the function.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCopyFrame( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    cframe=cframe.addBinding(new Binding(WellKnownSymbols.m93800,exp));
	    return cframe;
	  }
	  /// <summary>
	  /// Accepts exp only if wfeCheckExpression returns non-null; the returned value is treated as
	  /// a Compound by BindFirstArgument.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckGoalExpression( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    if((exp=WfeHelper.wfeCheckExpression(exp))!=null)
	    {
	      return BindFirstArgument( ((Compound)exp) , cframe , env , globals );
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	  }
	  /// <summary>
	  /// Binds z193793 to the first element and passes the rest on; an empty compound has no first
	  /// element and fails. For (x y z), z193793 is x and BindSegment receives (y z).
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFirstArgument( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    
	    if(exp!=Compound.nil)
	    {
	      cframe=cframe.addBinding(new Binding(WellKnownSymbols.z193793,exp.car));
	      exp=exp.cdr;
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	    return BindSegment(exp,exp,cframe,env,globals);
	  }
	  /// <summary>
	  /// Binds m93792 to a SegmentAtom built from the remaining elements and Compound.nil; the
	  /// value of the assignment expression, the extended frame, is the result. For (x y z) the
	  /// segment is built from (y z).
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegment( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    return 
	    cframe=cframe.addBinding(new Binding(WellKnownSymbols.m93792,
	      new SegmentAtom(
	        exp
	        ,Compound.nil
	      )
	    ));
	  }
	  /// <summary>
	  /// Goal for closureid 1 and call label 1. It first defines z193787 as m93788 applied to a new
	  /// id-2 AppendClosure over this environment plus the value of m93792, then defines z193781 by
	  /// applying m93782 to the value of z193793 and env.optimize(), and applying that result to
	  /// the value of z193787. The second definition reads z193787, so the two steps must stay in
	  /// this order; the final lookup returns z193781.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineAppendRelation( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    
	     // The closure created here has id 2, so when it is later applied it runs
	     // ReadFirstArgumentFrame and ContinueWithFrame against this environment.
	     env.defineVariable(WellKnownSymbols.z193787,
	      env.lookupVariable(WellKnownSymbols.m93788).apply(
	        new AppendClosure(2,env,globals).crossCons(env.lookupVariable(WellKnownSymbols.m93792).crossCons(Compound.nil))
	        ,null,globals
	      )
	    ).forceAllSolutions();
	    
	     env.defineVariable(WellKnownSymbols.z193781,
	      env.lookupVariable(WellKnownSymbols.m93782).apply(
	        env.lookupVariable(WellKnownSymbols.z193793).crossCons(
	          env.optimize().crossCons(Compound.nil))
	          ,null,globals
	      ).apply(env.lookupVariable(WellKnownSymbols.z193787).crossAppend(Compound.nil)
	      ,null,globals
	      )
	    ).forceAllSolutions();
	    
	    return env.lookupVariable(WellKnownSymbols.z193781);
	  }
	  /// <summary>
	  /// Matcher for closureid 2: binds z193783 to the single argument in a fresh frame; any other
	  /// argument count yields the empty stream.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadFirstArgumentFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    Frame cframe_4=PairFrame.nil;
	    
	    if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
	    {
	      cframe_4=cframe_4.addBinding(new Binding(WellKnownSymbols.z193783,exp.car));
	      return cframe_4;
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	  }
	  /// <summary>
	  /// Goal for closureid 2: applies the value of m93778 to a one-element list holding the value
	  /// of z193783.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithFrame( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    
	    return 
	    env.lookupVariable(WellKnownSymbols.m93778).apply(
	      env.lookupVariable(WellKnownSymbols.z193783).crossCons(Compound.nil)
	      ,null,globals
	    );
	  }
	  /// <summary>
	  /// Matcher for closureid 0, written the same way as ReadFirstArgumentFrame: a single argument
	  /// is bound to z193783.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadSecondArgumentFrame( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    Frame cframe_5=PairFrame.nil;
	    
	    if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
	    {
	      cframe_5=cframe_5.addBinding(new Binding(WellKnownSymbols.z193783,exp.car));
	      return cframe_5;
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	  }
	  /// <summary>
	  /// Goal for closureid 0: defines z193781 as m93782 applied to the value of z193783 and
	  /// env.optimize(), then returns that variable's value from the environment.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineCopyRelation( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    
	     env.defineVariable(WellKnownSymbols.z193781,
	      env.lookupVariable(WellKnownSymbols.m93782).apply(
	        env.lookupVariable(WellKnownSymbols.z193783).crossCons(
	          env.optimize().crossCons(Compound.nil))
	          ,null,globals
	      )
	    ).forceAllSolutions();
	    return env.lookupVariable(WellKnownSymbols.z193781);
	  }
	  
	  /// <summary>
	  /// Continuation entry point for the GenericInternalFunction objects created in this class;
	  /// label selects the continuation and state holds the values given when the function was
	  /// built.
	  /// </summary>
	  public   override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	  {
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs_9=null;
		  
		  switch (label)
		  {
			  
		  case 2: 
			{
			  
			  // Labels 2 and 1 are created in apply with globals as the only state, so state[0] is
			  // Globals; the adjoined environment passes through the static field
			  // InternalFunction.addjoinresult, which every caller shares, and is read back at
			  // once.
			  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			  rs_9=BuildAppendGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals) state[0]);
			  break;
			}
			
		  case 1: 
			{
			  
			  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			  rs_9=DefineAppendRelation(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals) state[0]);
			  break;
			}
			
		  case 0: 
			{
			  // Label 0 comes from FlatmapGoal with state (exp, env, globals); arg here is the
			  // frame itself, not a value whose head is the frame.
			  rs_9=BindCopyFrame((Sexp) state[0],(Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment) state[1],(Globals) state[2]);
			  break;
			}
			
		  }
		  return rs_9;
	  }
	  
	  /// <summary>
	  /// Selects the apply branch and is the value passed on by getcopy.
	  /// </summary>
	  public   int closureid;
	  
	  #region constructor
	  
	  /// <summary>
	  /// The globals argument is not stored; only env goes to the base ClosureAtom and cid to
	  /// closureid.
	  /// </summary>
	  public   AppendClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
	  {
	    closureid = cid;
	  }
	  
	  #endregion
	  
	  #region apply method.
	  
	  /// <summary>
	  /// Dispatches on closureid to a matcher, with exp also acting as a mode flag. When it is not
	  /// the z193805 marker, only the head of the matched stream is adjoined and the goal runs
	  /// directly; when it is the marker, the whole stream is flat-mapped lazily through call. Ids
	  /// 2 and 0 always take the direct path.
	  /// </summary>
	  public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	  {
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs_10=null;
		  
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg_p_11=null;
		  
		  switch (closureid)
		  {
			  
		  case 2: 
			{
			  
			  arg_p_11=ReadFirstArgumentFrame(args,env,globals);
			  // Id 2 does not test exp; a match goes straight to ContinueWithFrame.
			  if(arg_p_11!=KStream.theEmptyStream)
			  {
				
				rs_10=ContinueWithFrame(env.adjoin((Frame) arg_p_11.getHead()),globals);
			  }
			  
			  break;
			}
			
		  case 3: 
			{
			  
			  arg_p_11=ResolveHeadGoal(args,env,globals);
			  if(arg_p_11!=KStream.theEmptyStream)
			  {
				
				if(exp!=WellKnownSymbols.z193805)
				{
				  
				  rs_10=BuildAppendGoal(env.adjoin((Frame) arg_p_11.getHead()),globals);
				}
				else
				{
				  
				  // Label 2 makes call run BuildAppendGoal for each frame the matcher produced,
				  // after adjoining that frame's head.
				  rs_10=arg_p_11
				    .flatmap(
				      new GenericInternalFunction(this,2,
				          globals));
				}
			  }
			  
			  break;
			}
			
		  case 1: 
			{
			  
			  arg_p_11=RunSecondGoal(args,env,globals);
			  if(arg_p_11!=KStream.theEmptyStream)
			  {
				
				if(exp!=WellKnownSymbols.z193805)
				{
				  
				  rs_10=DefineAppendRelation(env.adjoin((Frame) arg_p_11.getHead()),globals);
				}
				else
				{
				  
				  // Label 1 makes call run DefineAppendRelation for each matched frame in turn.
				  rs_10=arg_p_11
				    .flatmap(
				      new GenericInternalFunction(this,1,
				          globals));
				}
			  }
			  
			  break;
			}
			
		  case 0: 
			{
			  
			  arg_p_11=ReadSecondArgumentFrame(args,env,globals);
			  if(arg_p_11!=KStream.theEmptyStream)
			  {
				
				rs_10=DefineCopyRelation(env.adjoin((Frame) arg_p_11.getHead()),globals);
			  }
			  
			  break;
			}
			
		  }
		  // Fallback when the matcher rejected args: with the z193805 marker the result is no
		  // solutions, a symbol passed as exp is returned as the result, and anything else raises
		  // OutOfTheLanguageException carrying exp.
		  if(arg_p_11==KStream.theEmptyStream)
		  {
			
			if(exp==WellKnownSymbols.z193805)
			{
			  
			  rs_10=KStream.theEmptyStream;
			}
			else
			{
			  
			  if(exp is SymbolAtom)
			  {
				
				rs_10=exp;
			  }
			  else
			  {
				
				throw new OutOfTheLanguageException(exp);
			  }
			}
		  }
		  
		  return rs_10;
	  }
	  
	  #endregion
	  
	  #region copy method
	  
	  /// <summary>
	  /// Rebuilds the closure with the same id over a new environment; globals are passed as null,
	  /// which the constructor ignores.
	  /// </summary>
	  public  override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	  {
	    return new AppendClosure(closureid, env, null);
	  }
	  
	  #endregion
	}
	/// <summary>
	/// Closure with three behaviours keyed by closureid 0 to 2: id 2 takes one argument of the
	/// z193923 form, while ids 1 and 0 accept only an empty argument list.
	/// </summary>
	[Serializable]
	public class SequenceClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
	{
	  /// <summary>
	  /// Matcher for closureid 2: accepts exactly one argument and hands it to ResolveQuery with an
	  /// empty frame.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReadQueryArgs( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    Frame cframe_74=PairFrame.nil;
	    
	    if(!(exp==Compound.nil || exp.cdr!=Compound.nil))
	    {
	      return ResolveQuery( exp.car , cframe_74 , env , globals );
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	  }
	  /// <summary>
	  /// Accepts the argument when wfeFunctorCheckExpression finds the functor z193923, then
	  /// requires its argument tail to be empty.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveQuery( Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    if((exp=WfeHelper.wfeFunctorCheckExpression(exp,WellKnownSymbols.z193923))!=null)
	    {
	      return CheckEmptyTail( ((Compound)exp).cdr , cframe , env , globals );
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	  }
	  /// <summary>
	  /// Returns the unchanged frame only for an empty tail, so the argument must carry no
	  /// arguments of its own; any tail element rejects the match.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckEmptyTail( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    
	    if(exp==Compound.nil)
	    {
	      return cframe;
	    }
	    else
	    {
	      return KStream.theEmptyStream;
	    }
	  }
	  /// <summary>
	  /// Goal for closureid 2 and call label 0: applies m93940 to a one-element list holding m93868
	  /// applied to the value of m93908 and the result of z193923 applied to no arguments.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildQueryGoal( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    
	    return 
	    env.lookupVariable(WellKnownSymbols.m93940).apply(
	      env.lookupVariable(WellKnownSymbols.m93868).apply(
	        env.lookupVariable(WellKnownSymbols.m93908).crossCons(
	          env.lookupVariable(WellKnownSymbols.z193923).apply(
	            Compound.nil
	            ,null,globals
	          )
	          .crossCons(
	            Compound.nil))
	        ,null,globals
	      )
	      .crossCons(
	        Compound.nil)
	      ,null,globals
	    );
	  }
	  /// <summary>
	  /// Goal for closureid 1: the same construction as BuildQueryGoal without the z193923 element,
	  /// so m93868 receives only the value of m93908.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable BuildEmptyGoal( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    
	    return 
	    env.lookupVariable(WellKnownSymbols.m93940).apply(
	      env.lookupVariable(WellKnownSymbols.m93868).apply(
	        env.lookupVariable(WellKnownSymbols.m93908).crossCons(
	          Compound.nil)
	        ,null,globals
	      )
	      .crossCons(
	        Compound.nil)
	      ,null,globals
	    );
	  }
	  /// <summary>
	  /// Goal for closureid 0: returns Constants.z193777 and reads neither env nor globals.
	  /// </summary>
	  public   Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyResult( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
	  {
	    return Constants.z193777;
	  }
	  
	  /// <summary>
	  /// Only label 0 is created in this class, from apply case 2 with globals as the sole state
	  /// entry; the adjoined environment is passed through the static
	  /// InternalFunction.addjoinresult.
	  /// </summary>
	  public   override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(Int32 label, System.Object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
	  {
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs_76=null;
		  
		  switch (label)
		  {
			  
		  case 0: 
			{
			  Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
			  rs_76=BuildQueryGoal(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals) state[0]);
			  break;
			}
			
		  }
		  return rs_76;
	  }
	  
	  /// <summary>
	  /// Selects the apply branch; getcopy copies it unchanged.
	  /// </summary>
	  public   int closureid;
	  
	  #region constructor
	  
	  public   SequenceClosure(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
	  {
	    closureid = cid;
	  }
	  
	  #endregion
	  
	  #region apply method.
	  
	  /// <summary>
	  /// Same dispatch scheme as AppendClosure.apply: a matcher fills arg_p_78, the z193805 marker
	  /// chooses between a direct goal and a lazy flatmap for id 2, and a failed match reaches the
	  /// shared fallback.
	  /// </summary>
	  public  override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
	  {
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable rs_77=null;
		  
		  Zenletia.Kablok.Runtime.evaluator.streams.Flowable arg_p_78=null;
		  
		  switch (closureid)
		  {
			  
		  case 2: 
			{
			  
			  arg_p_78=ReadQueryArgs(args,env,globals);
			  if(arg_p_78!=KStream.theEmptyStream)
			  {
				
				if(exp!=WellKnownSymbols.z193805)
				{
				  
				  rs_77=BuildQueryGoal(env.adjoin((Frame) arg_p_78.getHead()),globals);
				}
				else
				{
				  
				  rs_77=arg_p_78
				    .flatmap(
				      new GenericInternalFunction(this,0,
				          globals));
				}
			  }
			  
			  break;
			}
			
		  case 1: 
			{
			  
			  // Id 1 accepts only an empty argument list; the empty frame becomes the match result
			  // and its head is adjoined before BuildEmptyGoal runs.
			  if(args==Compound.nil)
			  {
				
				arg_p_78=PairFrame.nil;
				rs_77=BuildEmptyGoal(env.adjoin((Frame) arg_p_78.getHead()),globals);
			  }
			  else
			  {
				// A non-empty list is recorded as theEmptyStream, which sends control to the
				// fallback below.
				arg_p_78=KStream.theEmptyStream;
			  }
			  
			  break;
			}
			
		  case 0: 
			{
			  
			  // Id 0 follows the same empty-list rule as id 1 but ends in ReturnEmptyResult.
			  if(args==Compound.nil)
			  {
				
				arg_p_78=PairFrame.nil;
				rs_77=ReturnEmptyResult(env.adjoin((Frame) arg_p_78.getHead()),globals);
			  }
			  else
			  {
				arg_p_78=KStream.theEmptyStream;
			  }
			  
			  break;
			}
			
		  }
		  // Same fallback as in AppendClosure: an empty stream for the z193805 marker, the symbol
		  // itself for a SymbolAtom exp, otherwise OutOfTheLanguageException.
		  if(arg_p_78==KStream.theEmptyStream)
		  {
			
			if(exp==WellKnownSymbols.z193805)
			{
			  
			  rs_77=KStream.theEmptyStream;
			}
			else
			{
			  
			  if(exp is SymbolAtom)
			  {
				
				rs_77=exp;
			  }
			  else
			  {
				
				throw new OutOfTheLanguageException(exp);
			  }
			}
		  }
		  
		  return rs_77;
	  }
	  
	  #endregion
	  
	  #region copy method
	  
	  /// <summary>
	  /// Copies the closure with its id over another environment; globals is passed as null because
	  /// the constructor does not keep it.
	  /// </summary>
	  public  override ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
	  {
	    return new SequenceClosure(closureid, env, null);
	  }
	  
	  #endregion
	}
}
