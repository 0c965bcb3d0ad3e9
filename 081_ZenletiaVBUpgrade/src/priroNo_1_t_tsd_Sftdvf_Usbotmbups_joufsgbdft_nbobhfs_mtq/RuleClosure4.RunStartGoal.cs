/*
 * Turns stored interface information into declarations, and records interface entries for subs,
 * properties and events. RunStartGoal reads the current module's InterfaceInfo and falls back to
 * an empty segment. It then reverses and post-processes that info and maps closure 4 over the
 * result. ProveRule takes one declaration and tries four shapes in order: SubDeclMarker,
 * PropGetMarker, PropLetMarker or PropSetMarker, and EventDeclMarker. The matched expression is
 * bound as Sub, Prop or EventKeyword, and private, friend or implementing-class members yield nil.
 * Match helpers return a frame of bindings or the empty stream, and they resume through numbered
 * labels that call in the other part of the class dispatches.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_joufsgbdft_nbobhfs_mtq
{
 #pragma warning disable 0169
 #pragma warning disable 0414
public partial class RuleClosure4 : ClosureAtom
{


/// <summary>
/// InterfaceInfo is defined in env as GetHash of the module name and the InterfaceInfo seen from
/// the outer scope. When IsNull reports it missing (any non-FALSE head), it is replaced by an empty
/// Segment. Result is then defined as ArrowRes of CorrectArgumentDeclarations of the reversed info.
/// Each step is forced with forceAllSolutions before the next line reads its variable.
/// </summary>
public Flowable RunStartGoal(Environment env, Globals globals)
{
  ((Sexp)env.defineVariable(MigrationSymbols.InterfaceInfo, env.lookupVariable(MigrationSymbols.GetHash).apply(env.lookupVariable(MigrationSymbols.CurrentModuleNameGlobal).crossCons(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
                ((env.lookupVariable(MigrationSymbols.IsNull).apply(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) ? Globals.TRUE : env.setVariable(MigrationSymbols.InterfaceInfo, env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, null, globals))).forceAllSolutions();
                ((Sexp)env.defineVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.CorrectArgumentDeclarations).apply(env.lookupVariable(MigrationSymbols.SegmentReverse).apply(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
                // The same ArrowRes chain is built again, and Result is replaced with MapSegment
                // of a new closure with id 4 over it. That closure binds each element as XMarker
                // and passes it to ConvertSubOptionalArgs. The final Result is what the caller
                // gets back.
                env.setVariable(MigrationSymbols.Result, env.lookupVariable(MigrationSymbols.MapSegment).apply(new RuleClosure4(4, env, globals).crossCons(env.lookupVariable(MigrationSymbols.ArrowRes).apply(env.lookupVariable(MigrationSymbols.CorrectArgumentDeclarations).apply(env.lookupVariable(MigrationSymbols.SegmentReverse).apply(env.lookupVariable(MigrationSymbols.InterfaceInfo).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
                return env.lookupVariable(MigrationSymbols.Result);
}


/// <summary>
/// Matches an argument list of exactly one element and binds it to XMarker in a fresh frame. An
/// empty list, or a list of two or more elements, gives the empty stream, which apply treats as no
/// match.
/// </summary>
public Flowable BindSingleArgument(Compound exp,Environment env, Globals globals)
{
 Frame cframe=PairFrame.nil;
  if(exp!=Compound.nil&&exp.cdr==Compound.nil)
  {
     cframe = cframe.addBinding(new Binding(MigrationSymbols.XMarker,exp.car));
     return cframe;
  }
  return KStream.theEmptyStream;
}



/// <summary>
/// Body of closure 4: hands the XMarker binding to ConvertSubOptionalArgs and returns its stream as
/// is.
/// </summary>
public Flowable ResolveBoundArgument(Environment env, Globals globals)
{
  return env.lookupVariable(MigrationSymbols.ConvertSubOptionalArgs).apply(env.lookupVariable(MigrationSymbols.XMarker).crossCons(Compound.nil), null, globals);
}



/// <summary>
/// Makes the same one-element check as BindSingleArgument, but binds the element to Val; closure 2
/// uses it.
/// </summary>
public Flowable BindSingleOperand(Compound exp,Environment env, Globals globals)
{
 Frame cframe=PairFrame.nil;
  if(exp!=Compound.nil&&exp.cdr==Compound.nil)
  {
     cframe = cframe.addBinding(new Binding(MigrationSymbols.Val,exp.car));
     return cframe;
  }
  return KStream.theEmptyStream;
}



/// <summary>
/// Body of closure 2: stores Val into IsReadyToAdd, which CheckMatchGuards reads as its last
/// condition.
/// </summary>
public Flowable StoreOperand(Environment env, Globals globals)
{
  return env.setVariable(MigrationSymbols.IsReadyToAdd, env.lookupVariable(MigrationSymbols.Val));
}


/// <summary>
/// Pattern for closure 1, which needs at least one argument. The first element is accepted as is,
/// because PassThroughFrame binds nothing. The guards in CheckMatchGuards must pass, and then label
/// 12 binds every remaining argument as Rest. For args (a b c) the frame holds Rest = (b c); for
/// (a) Rest is empty; for () the result is the empty stream.
/// </summary>
public Flowable MatchArgumentList(Compound exp,Environment env, Globals globals)
{
 Frame cframe=PairFrame.nil;
  if(exp!=Compound.nil)
  {
  Flowable matchresult = ContinueMatchResult((PassThroughFrame(exp.car,cframe,env,globals)),env, globals);
       // Label 12 runs MatchSegmentPrefix on the tail for each frame that passed the guards.
       return matchresult.flatmap(new GenericInternalFunction(this,12,exp.cdr,env,globals));
  }
  return KStream.theEmptyStream;
}



/// <summary>
/// Binds Rest to a segment running from exp to the end of the list, so it takes every remaining
/// argument and leaves no other split to backtrack into.
/// </summary>
public Flowable MatchSegmentPrefix(Compound exp,Frame cframe,Environment env, Globals globals)
{
  return AddSegmentBinding(exp,exp,cframe,env,globals);
}



public Flowable AddSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
    return cframe.addBinding(new Binding(MigrationSymbols.Rest,new SegmentAtom(exp,(Compound)Compound.nil)));
}


/// <summary>
/// Applies the guard to a match. An empty match stays empty; otherwise CheckMatchGuards runs in env
/// extended with the match frame. An empty guard result rejects the match.
/// </summary>
public Flowable ContinueMatchResult(Flowable matchresult,Environment env, Globals globals)
{
      Flowable commonresult = null;
   switch(matchresult!=KStream.theEmptyStream)
   {       
      case true:
   switch(((commonresult = CheckMatchGuards(env.adjoin((Frame)matchresult),globals)) !=KStream.theEmptyStream))
   {       
      case true:
    // A single guard value rejects only when it is FALSE, and otherwise the match itself is
    // returned. A multi-valued guard is flatmapped through label 11, which keeps the match once
    // for each non-FALSE value.
    commonresult = (((commonresult.isSingletonStream())) ? ((commonresult!=Globals.FALSE)? matchresult :KStream.theEmptyStream): commonresult.flatmap(new GenericInternalFunction(this,11,matchresult)));
   break;       
      default:
      commonresult = KStream.theEmptyStream;
   break; 
   }
   break;       
      default:
      commonresult = KStream.theEmptyStream;
   break; 
   }
   return commonresult;
}


/// <summary>
/// Returns TRUE only when ProcessingActivexGlobal is FALSE, BasicSkeletonsLoadedGlobal is not FALSE
/// and IsReadyToAdd is not FALSE; every other combination gives FALSE. The conditional operators
/// skip the later lookups once a check fails.
/// </summary>
public Flowable CheckMatchGuards(Environment env, Globals globals)
{
    Flowable temp=null;
     // temp inverts ProcessingActivexGlobal: it is TRUE when that global is FALSE.
     temp=((env.lookupVariable(MigrationSymbols.ProcessingActivexGlobal).getHead()==Globals.FALSE)? Globals.TRUE : Globals.FALSE);
  Flowable temp1=null;
 temp1=((temp.getHead()==Globals.FALSE)? Globals.FALSE : ((env.lookupVariable(MigrationSymbols.BasicSkeletonsLoadedGlobal).getHead()==Globals.FALSE)?Globals.FALSE:env.lookupVariable(MigrationSymbols.IsReadyToAdd)));
  Flowable temp3=null;
    // Turns temp1, which may be whatever closure 2 stored in IsReadyToAdd, into exactly TRUE or
    // FALSE.
    temp3=((temp1.getHead()==Globals.FALSE)? Globals.FALSE : Globals.TRUE);
 return temp3;
}


/// <summary>
/// Accepts any expression and returns the frame unchanged, so the first argument of closure 1 binds
/// nothing.
/// </summary>
public Flowable PassThroughFrame(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return cframe;
}



/// <summary>
/// Result of closure 1 and of label 13; it is always Compound.nil.
/// </summary>
public Flowable ReturnNilCompound(Environment env, Globals globals)
{
  return Compound.nil;
}



/// <summary>
/// Closure 0 pattern: exactly one argument, bound as Decl for ProveRuleBody.
/// </summary>
public Flowable BindHeadArgument(Compound exp,Environment env, Globals globals)
{
 Frame cframe=PairFrame.nil;
  if(exp!=Compound.nil&&exp.cdr==Compound.nil)
  {
     cframe = cframe.addBinding(new Binding(MigrationSymbols.Decl,exp.car));
     return cframe;
  }
  return KStream.theEmptyStream;
}



public Flowable ProveRule(Environment env, Globals globals)
{
  return ProveRuleBody(env,globals);
}


/// <summary>
/// Tries four declaration shapes against the head of Decl, in a fixed order, and commits to the
/// first one that matches. It uses only the first frame of that match stream, so neither later
/// frames nor later shapes are tried. If no shape matches, the result is Compound.nil.
/// </summary>
public Flowable ProveRuleBody(Environment env, Globals globals)
{
    Sexp pattern = env.lookupVariable(MigrationSymbols.Decl).getHead();
    Flowable result=null;
    Frame frame= PairFrame.nil;
    bool excluded;
     // Sub shape: a SubDeclMarker expression, bound whole as Sub, with its argument tail bound as
     // SMarker.
     if((result = MatchHead(pattern,frame,env,globals))!=KStream.theEmptyStream)
     {
          // Adjoining the frame makes Sub visible to the exclusion test and to
          // FinishAlternativeProof.
          env = env.adjoin((Frame)result.getHead());
          excluded = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.PrivateMarker).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.Modifiers, env.lookupVariable(MigrationSymbols.Sub)).crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE
                  || env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.FriendMarker).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.Modifiers, env.lookupVariable(MigrationSymbols.Sub)).crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE
                  || env.lookupVariable(MigrationSymbols.ImplementingClassMember).apply(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Sub)).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE;
       // A sub yields nil when SegmentIncludes finds PrivateMarker() or FriendMarker() in its
       // Modifiers, or when ImplementingClassMember accepts its name. The || stops at the first
       // non-FALSE test. Any other sub gets its entry built and added.
       return excluded ? Compound.nil : FinishAlternativeProof(env,globals);
     }
     // Getter shape: a PropGetMarker expression, bound as Prop, then put through the same
     // exclusion test on Prop.
     if((result = MatchFifthGoal(pattern,frame,env,globals))!=KStream.theEmptyStream)
     {
          env = env.adjoin((Frame)result.getHead());
          excluded = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.PrivateMarker).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.Modifiers, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE
                  || env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.FriendMarker).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.Modifiers, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE
                  || env.lookupVariable(MigrationSymbols.ImplementingClassMember).apply(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE;
       if(excluded) return Compound.nil;
       // A getter already recorded under GetterMarker() only gets ModifyAccessPropInInterfaceInfo
       // on its name. A new getter is added as a VbInterfacePropMarker entry of renames,
       // GetterMarker(), an empty Segment, name, params and type. The exception is when
       // GenerateCsharpGlobal is set and the params count exceeds IndexerParamLimit; then
       // ExpandGoalSequence builds the entry. With C# generation off, the count is never compared.
       return (env.lookupVariable(MigrationSymbols.ContainsPropInInterfaceInfo).apply(env.lookupVariable(MigrationSymbols.GetterMarker).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil)), null, globals).getHead()==Globals.FALSE)
            ? env.lookupVariable(MigrationSymbols.AddInterfaceInfo).apply((((env.lookupVariable(MigrationSymbols.GenerateCsharpGlobal).getHead()==Globals.FALSE) ? Globals.FALSE : env.lookupVariable(MigrationSymbols.GreaterThanOperator).apply(env.lookupVariable(MigrationSymbols.SegmentLength).apply(MUtils.the_sexecuting(MigrationSymbols.Params, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil), null, globals).crossCons(((Sexp)ClassSymbols.IndexerParamLimit).crossCons(Compound.nil)), null, globals)).getHead()==Globals.FALSE
                  ? env.lookupVariable(MigrationSymbols.VbInterfacePropMarker).apply(MUtils.the_sexecuting(MigrationSymbols.Renames, env.lookupVariable(MigrationSymbols.Prop)).crossAppend(env.lookupVariable(MigrationSymbols.GetterMarker).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(MUtils.the_sexecuting(MigrationSymbols.Params, env.lookupVariable(MigrationSymbols.Prop)).crossAppend(MUtils.the_sexecuting(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil)))))), null, globals)
                  : ExpandGoalSequence(env, globals)).crossCons(Compound.nil), null, globals)
            : env.lookupVariable(MigrationSymbols.ModifyAccessPropInInterfaceInfo).apply(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil), null, globals);
     }
     // Setter shape: a PropLetMarker or PropSetMarker expression bound as Prop;
     // CompleteAlternative does its own exclusion test.
     if((result = MatchAlternative(pattern,frame,env,globals))!=KStream.theEmptyStream)
     {
          env = env.adjoin((Frame)result.getHead());
       return CompleteAlternative(env,globals);
     }
     // Event shape: an EventDeclMarker expression bound as EventKeyword, which gets the same
     // exclusion test as subs.
     if((result = MatchClauseTail(pattern,frame,env,globals))!=KStream.theEmptyStream)
     {
          env = env.adjoin((Frame)result.getHead());
          excluded = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.PrivateMarker).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.Modifiers, env.lookupVariable(MigrationSymbols.EventKeyword)).crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE
                  || env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.FriendMarker).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.Modifiers, env.lookupVariable(MigrationSymbols.EventKeyword)).crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE
                  || env.lookupVariable(MigrationSymbols.ImplementingClassMember).apply(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.EventKeyword)).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE;
       return excluded ? Compound.nil : FinishRuleProof(env,globals);
     }
           result = PairFrame.nil;
       return Compound.nil;
}


/// <summary>
/// Builds the event entry. TypeKeyword starts as the event's type and becomes a segment holding
/// VariantMarker() when EmptySegment reports that type empty.
/// </summary>
public Flowable FinishRuleProof(Environment env, Globals globals)
{
  ((Sexp)env.defineVariable(MigrationSymbols.TypeKeyword, MUtils.the_sexecuting(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.EventKeyword)))).forceAllSolutions();
                ((env.lookupVariable(MigrationSymbols.EmptySegment).apply(MUtils.the_sexecuting(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.EventKeyword)).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE) ? Compound.nil : env.setVariable(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.VariantMarker).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
                // The entry is EventDeclMarker applied to the renames, the type elements, the name
                // and ArgListMarker of the args. AddInterfaceInfo receives that entry as its only
                // argument.
                return env.lookupVariable(MigrationSymbols.AddInterfaceInfo).apply(env.lookupVariable(MigrationSymbols.EventDeclMarker).apply(MUtils.the_sexecuting(MigrationSymbols.Renames, env.lookupVariable(MigrationSymbols.EventKeyword)).crossAppend(env.lookupVariable(MigrationSymbols.TypeKeyword).crossAppend(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.EventKeyword)).crossCons(env.lookupVariable(MigrationSymbols.ArgListMarker).apply(MUtils.the_sexecuting(MigrationSymbols.Args, env.lookupVariable(MigrationSymbols.EventKeyword)).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil)))), null, globals).crossCons(Compound.nil), null, globals);
}


/// <summary>
/// Matches an EventDeclMarker expression; label 10 then binds the whole expression, not just its
/// arguments, as EventKeyword.
/// </summary>
public Flowable MatchClauseTail(Sexp exp,Frame cframe,Environment env, Globals globals)
{
 Flowable temp=null;
  temp=MatchTermFunctor(exp, cframe,env,globals);
   return temp.flatmap(new GenericInternalFunction(this,10,exp,env,globals));
}



public Flowable AddTermBinding(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return cframe.addBinding(new Binding(MigrationSymbols.EventKeyword,exp));
}



/// <summary>
/// A non-null result from wfeFunctorCheckExpression counts as the functor matching, and its
/// argument tail is then bound whole as Rest.
/// </summary>
public Flowable MatchTermFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return (exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.EventDeclMarker)) !=null ? MatchTermSegment(((Compound)exp).cdr, cframe, env, globals):KStream.theEmptyStream;
}



public Flowable MatchTermSegment(Compound exp,Frame cframe,Environment env, Globals globals)
{
  return AddTermSegmentBinding(exp,exp,cframe,env,globals);
}



public Flowable AddTermSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
    return cframe.addBinding(new Binding(MigrationSymbols.Rest,new SegmentAtom(exp,(Compound)Compound.nil)));
}


/// <summary>
/// Builds a property setter entry. TypeKeyword is set to GetTypeProps of the params that Prop's
/// GetParams returns when it is applied with no arguments.
/// </summary>
public Flowable CompleteAlternative(Environment env, Globals globals)
{
  ((Sexp)env.defineVariable(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.GetTypeProps).apply(MUtils.the_sexecuting(MigrationSymbols.GetParams, env.lookupVariable(MigrationSymbols.Prop)).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
    // Uses the same private, friend and implementing-class test as getters; an excluded setter
    // yields nil.
    bool excluded = env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.PrivateMarker).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.Modifiers, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE
            || env.lookupVariable(MigrationSymbols.SegmentIncludes).apply(env.lookupVariable(MigrationSymbols.FriendMarker).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.Modifiers, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil)), null, globals).getHead()!=Globals.FALSE
            || env.lookupVariable(MigrationSymbols.ImplementingClassMember).apply(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil), null, globals).getHead()!=Globals.FALSE;
    if(excluded) return Compound.nil;
    // A setter already recorded under SetterMarker() only has its access modified. A new setter
    // becomes a VbInterfacePropMarker entry with SetterMarker() and TypeKeyword. When C#
    // generation is on and the params exceed IndexerParamLimit, it becomes an
    // InterfaceSubDeclMarker method instead. That method returns VoidMarker(), is named by
    // MakePropName from SetterNamePrefix and the name, and takes the params left after
    // RemoveByrefLastParam.
    return (env.lookupVariable(MigrationSymbols.ContainsPropInInterfaceInfo).apply(env.lookupVariable(MigrationSymbols.SetterMarker).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil)), null, globals).getHead()==Globals.FALSE)
         ? env.lookupVariable(MigrationSymbols.AddInterfaceInfo).apply((((env.lookupVariable(MigrationSymbols.GenerateCsharpGlobal).getHead()==Globals.FALSE) ? Globals.FALSE : env.lookupVariable(MigrationSymbols.GreaterThanOperator).apply(env.lookupVariable(MigrationSymbols.SegmentLength).apply(MUtils.the_sexecuting(MigrationSymbols.Params, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil), null, globals).crossCons(((Sexp)ClassSymbols.IndexerParamLimit).crossCons(Compound.nil)), null, globals)).getHead()==Globals.FALSE
               ? env.lookupVariable(MigrationSymbols.VbInterfacePropMarker).apply(MUtils.the_sexecuting(MigrationSymbols.Renames, env.lookupVariable(MigrationSymbols.Prop)).crossAppend(env.lookupVariable(MigrationSymbols.SetterMarker).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(env.lookupVariable(MigrationSymbols.TypeKeyword).crossCons(Compound.nil))))), null, globals)
               : env.lookupVariable(MigrationSymbols.InterfaceSubDeclMarker).apply(MUtils.the_sexecuting(MigrationSymbols.Renames, env.lookupVariable(MigrationSymbols.Prop)).crossAppend(env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.VoidMarker).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.MakePropName).apply(((Sexp)Globals.TRUE).crossCons(((Sexp)ClassSymbols.SetterNamePrefix).crossCons(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArgListMarker).apply(env.lookupVariable(MigrationSymbols.RemoveByrefLastParam).apply(MUtils.the_sexecuting(MigrationSymbols.GetParams, env.lookupVariable(MigrationSymbols.Prop)).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)))))), null, globals)).crossCons(Compound.nil), null, globals)
         : env.lookupVariable(MigrationSymbols.ModifyAccessPropInInterfaceInfo).apply(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil), null, globals);
}


/// <summary>
/// Matches a setter expression; label 9 binds the whole expression as Prop.
/// </summary>
public Flowable MatchAlternative(Sexp exp,Frame cframe,Environment env, Globals globals)
{
 Flowable temp=null;
  temp=MatchAlternativeBody(exp,cframe,env,globals);
   return temp.flatmap(new GenericInternalFunction(this,9,exp,env,globals));
}



public Flowable AddAlternativeBinding(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return cframe.addBinding(new Binding(MigrationSymbols.Prop,exp));
}



/// <summary>
/// Tries PropLetMarker first and interleaves the PropSetMarker attempt, which label 8 builds on
/// demand, so either functor is accepted. Both bind the argument tail as SMarker.
/// </summary>
public Flowable MatchAlternativeBody(Sexp exp,Frame cframe,Environment env, Globals globals)
{
 Frame cframe1=cframe;
 Flowable temp=null;
  temp=MatchOptionalFunctor(exp,cframe,env,globals);
   return temp.interleave(new GenericPromise(this,8,exp,cframe1,env,globals));
}



public Flowable MatchAlternativeFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return CheckAlternativeFunctor(exp,cframe,env,globals);
}



public Flowable CheckAlternativeFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return (exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.PropSetMarker)) !=null ? MatchAlternativeSegment(((Compound)exp).cdr, cframe, env, globals):KStream.theEmptyStream;
}



public Flowable MatchAlternativeSegment(Compound exp,Frame cframe,Environment env, Globals globals)
{
  return AddAlternativeSegmentBinding(exp,exp,cframe,env,globals);
}



public Flowable AddAlternativeSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
    return cframe.addBinding(new Binding(MigrationSymbols.SMarker,new SegmentAtom(exp,(Compound)Compound.nil)));
}



public Flowable MatchOptionalFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return (exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.PropLetMarker)) !=null ? MatchOptionalSegment(((Compound)exp).cdr, cframe, env, globals):KStream.theEmptyStream;
}



public Flowable MatchOptionalSegment(Compound exp,Frame cframe,Environment env, Globals globals)
{
  return AddOptionalSegmentBinding(exp,exp,cframe,env,globals);
}



public Flowable AddOptionalSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
    return cframe.addBinding(new Binding(MigrationSymbols.SMarker,new SegmentAtom(exp,(Compound)Compound.nil)));
}


/// <summary>
/// Builds a getter whose parameter count exceeds IndexerParamLimit under C# generation. A getter
/// shaped as a default property whose argument is ByVal goes to RunGoalSequence as an indexer. Any
/// other getter becomes an InterfaceSubDeclMarker method with Prop's type, named by MakePropName
/// from GetterNamePrefix and the name, with ArgListMarker of the params and TRUE last.
/// </summary>
public Flowable ExpandGoalSequence(Environment env, Globals globals)
{
    Sexp pattern = env.lookupVariable(MigrationSymbols.Prop).getHead();
    Flowable result=null;
    Frame frame= PairFrame.nil;
     // The shape needed is PropGetMarker, then DefaultPropMarker() with no arguments, then any
     // modifiers, a type and a name for which IsString holds. Last comes one ArgListMarker holding
     // one ArgMarker whose items include a ByvalMarker() with no arguments.
     if((result = MatchGoalFunctor(pattern,frame,env,globals))!=KStream.theEmptyStream)
     {
          env = env.adjoin((Frame)result.getHead());
       return RunGoalSequence(env,globals);
     }
     else
     {
           // Adjoins an empty frame, so the fallback reads Prop from the same bindings as before.
           result = PairFrame.nil;
          env = env.adjoin((Frame)result.getHead());
       return env.lookupVariable(MigrationSymbols.InterfaceSubDeclMarker).apply(MUtils.the_sexecuting(MigrationSymbols.Renames, env.lookupVariable(MigrationSymbols.Prop)).crossAppend(env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(env.lookupVariable(MigrationSymbols.MakePropName).apply(((Sexp)Globals.TRUE).crossCons(((Sexp)ClassSymbols.GetterNamePrefix).crossCons(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(MigrationSymbols.ArgListMarker).apply(MUtils.the_sexecuting(MigrationSymbols.Params, env.lookupVariable(MigrationSymbols.Prop)).crossAppend(Compound.nil), null, globals).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)))))), null, globals);
     }
}


/// <summary>
/// Records an indexer. IndexerProp is the VbInterfacePropMarker getter entry built from Prop; its
/// SetIsIndexer is then called with TRUE, and IndexerProp is returned.
/// </summary>
public Flowable RunGoalSequence(Environment env, Globals globals)
{
  ((Sexp)env.defineVariable(MigrationSymbols.IndexerProp, env.lookupVariable(MigrationSymbols.VbInterfacePropMarker).apply(MUtils.the_sexecuting(MigrationSymbols.Renames, env.lookupVariable(MigrationSymbols.Prop)).crossAppend(env.lookupVariable(MigrationSymbols.GetterMarker).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, null, globals).crossCons(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(MUtils.the_sexecuting(MigrationSymbols.Params, env.lookupVariable(MigrationSymbols.Prop)).crossAppend(MUtils.the_sexecuting(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.Prop)).crossCons(Compound.nil)))))), null, globals))).forceAllSolutions();
    Flowable setIndexer = MUtils.the_sexecuting(MigrationSymbols.SetIsIndexer, env.lookupVariable(MigrationSymbols.IndexerProp));
    Compound trueArgs;
    // The one-element list (TRUE) is built on the first call and kept in the static
    // ClassSymbols.TrueArgList. Later calls, from any instance, pass that same list.
    if(ClassSymbols.TrueArgList!=null)
    {
        trueArgs = ClassSymbols.TrueArgList;
    }
    else
    {
        trueArgs = new Compound(((Sexp)Globals.TRUE), (Compound)Compound.nil);
        ClassSymbols.TrueArgList = trueArgs;
    }
    // The call is forced here so that its effect has already run before IndexerProp is returned.
    setIndexer.apply(trueArgs, null, globals).forceAllSolutions();
                return env.lookupVariable(MigrationSymbols.IndexerProp);
}


/// <summary>
/// Start of the indexer shape match; only the argument tail of a PropGetMarker expression is
/// examined further.
/// </summary>
public Flowable MatchGoalFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return (exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.PropGetMarker)) !=null ? MatchGoalList(((Compound)exp).cdr, cframe, env, globals):KStream.theEmptyStream;
}



public Flowable MatchGoalList(Compound exp,Frame cframe,Environment env, Globals globals)
{
  if(exp!=Compound.nil)
  {
       // The first argument must be DefaultPropMarker() with no arguments; label 7 then matches
       // the remaining arguments.
       return MatchFourthGoalFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,7,exp.cdr,env,globals));
  }
  return KStream.theEmptyStream;
}



public Flowable MatchGoalSegment(Compound exp,Frame cframe,Environment env, Globals globals)
{
  return MatchGoalSegmentBody(exp,exp,cframe,env,globals);
}



/// <summary>
/// Splits the list into Modifiers and a tail. Modifiers starts empty and grows by one element each
/// time MatchGoalTail fails. For (m t n (ArgList ...)) the first try is Modifiers () with type m
/// and name t; the second is Modifiers (m) with type t and name n.
/// </summary>
public Flowable MatchGoalSegmentBody(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
    Frame cframe1=cframe;
    Flowable result=null;
    // The segment object is shared with the binding, and setEnd moves its end in place, so the
    // bound Modifiers always covers the elements skipped so far.
    SegmentAtom segment=new SegmentAtom(iseg,exp);
    cframe = cframe.addBinding(new Binding(MigrationSymbols.Modifiers,segment));
    while(exp!=Compound.nil)
    {
            if((result = MatchGoalTail(exp,cframe,env,globals))!=KStream.theEmptyStream)
            {
                 // On the first success the result is returned, interleaved with a promise (label
                 // 6). That promise resumes one element further from the original frame, so later
                 // splits are still tried on demand.
                 return result.interleave(new GenericPromise(this,6,exp,iseg,cframe1,env,globals));
            }
            exp=exp.cdr;
            segment.setEnd(exp);
    }
   // With exp at the end of the list, this call always returns the empty stream, because
   // MatchGoalTail rejects nil.
   return MatchGoalTail(exp,cframe,env,globals);
}


/// <summary>
/// Needs at least two elements: the first is bound as TypeKeyword and the second as NameKeyword.
/// </summary>
public Flowable MatchGoalTail(Compound exp,Frame cframe,Environment env, Globals globals)
{
   if(exp==Compound.nil)
   {
     return KStream.theEmptyStream;
   }
        cframe = cframe.addBinding(new Binding(MigrationSymbols.TypeKeyword,exp.car));
        exp = exp.cdr;
   if(exp==Compound.nil)
   {
     return KStream.theEmptyStream;
   }
        // NameKeyword must pass IsString through MatchGoalResult; label 5 then requires exactly
        // one more element, the ArgListMarker form.
        return MatchGoalResult(AddGoalBinding(exp.car,cframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,5,exp.cdr,env,globals));
}


/// <summary>
/// Accepts a list of exactly one element. That element must be ArgListMarker with exactly one
/// argument, which in turn must be an ArgMarker expression.
/// </summary>
public Flowable MatchFirstGoal(Compound exp,Frame cframe,Environment env, Globals globals)
{
  if(exp!=Compound.nil&&exp.cdr==Compound.nil)
  {
     return MatchFirstGoalFunctor(exp.car,cframe,env,globals);
  }
  return KStream.theEmptyStream;
}



public Flowable MatchFirstGoalFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return (exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.ArgListMarker)) !=null ? MatchFirstGoalArgs(((Compound)exp).cdr, cframe, env, globals):KStream.theEmptyStream;
}



public Flowable MatchFirstGoalArgs(Compound exp,Frame cframe,Environment env, Globals globals)
{
  if(exp!=Compound.nil&&exp.cdr==Compound.nil)
  {
     return MatchSecondGoalFunctor(exp.car,cframe,env,globals);
  }
  return KStream.theEmptyStream;
}



public Flowable MatchSecondGoalFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return (exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.ArgMarker)) !=null ? MatchSecondGoalArgs(((Compound)exp).cdr, cframe, env, globals):KStream.theEmptyStream;
}



public Flowable MatchSecondGoalArgs(Compound exp,Frame cframe,Environment env, Globals globals)
{
  return MatchSecondGoalSegment(exp,exp,cframe,env,globals);
}



/// <summary>
/// Runs the same growing-segment search as MatchGoalSegmentBody. Here ArgS1 is bound to the items
/// before the first point where MatchThirdGoal succeeds, and label 4 resumes one element further.
/// </summary>
public Flowable MatchSecondGoalSegment(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
    Frame cframe1=cframe;
    Flowable result=null;
    SegmentAtom segment=new SegmentAtom(iseg,exp);
    cframe = cframe.addBinding(new Binding(MigrationSymbols.ArgS1,segment));
    while(exp!=Compound.nil)
    {
            if((result = MatchThirdGoal(exp,cframe,env,globals))!=KStream.theEmptyStream)
            {
                 return result.interleave(new GenericPromise(this,4,exp,iseg,cframe1,env,globals));
            }
            exp=exp.cdr;
            segment.setEnd(exp);
    }
   return MatchThirdGoal(exp,cframe,env,globals);
}


/// <summary>
/// Needs a non-empty list whose first element is ByvalMarker() with no arguments; label 3 binds
/// everything after it as ArgS2.
/// </summary>
public Flowable MatchThirdGoal(Compound exp,Frame cframe,Environment env, Globals globals)
{
  if(exp!=Compound.nil)
  {
       return MatchThirdGoalFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this,3,exp.cdr,env,globals));
  }
  return KStream.theEmptyStream;
}



public Flowable MatchThirdGoalSegment(Compound exp,Frame cframe,Environment env, Globals globals)
{
  return AddThirdGoalSegmentBinding(exp,exp,cframe,env,globals);
}



public Flowable AddThirdGoalSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
    return cframe.addBinding(new Binding(MigrationSymbols.ArgS2,new SegmentAtom(exp,(Compound)Compound.nil)));
}



public Flowable MatchThirdGoalFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return (exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.ByvalMarker)) !=null ? CheckEmptyTail(((Compound)exp).cdr, cframe, env, globals):KStream.theEmptyStream;
}



/// <summary>
/// Succeeds, with the frame unchanged, only when the marker had no arguments, so ByvalMarker(x) is
/// rejected.
/// </summary>
public Flowable CheckEmptyTail(Compound exp,Frame cframe,Environment env, Globals globals)
{
  if(exp==Compound.nil)
  {
     return cframe;
  }
  return KStream.theEmptyStream;
}



/// <summary>
/// Guard wrapper that works like ContinueMatchResult, with ExpandGoalResult as the guard and label
/// 2 for multi-valued results.
/// </summary>
public Flowable MatchGoalResult(Flowable matchresult,Environment env, Globals globals)
{
      Flowable commonresult = null;
   switch(matchresult!=KStream.theEmptyStream)
   {       
      case true:
   switch(((commonresult = ExpandGoalResult(env.adjoin((Frame)matchresult),globals)) !=KStream.theEmptyStream))
   {       
      case true:
    commonresult = (((commonresult.isSingletonStream())) ? ((commonresult!=Globals.FALSE)? matchresult :KStream.theEmptyStream): commonresult.flatmap(new GenericInternalFunction(this,2,matchresult)));
   break;       
      default:
      commonresult = KStream.theEmptyStream;
   break; 
   }
   break;       
      default:
      commonresult = KStream.theEmptyStream;
   break; 
   }
   return commonresult;
}


/// <summary>
/// Guard of the indexer shape: IsString applied to the NameKeyword bound just before.
/// </summary>
public Flowable ExpandGoalResult(Environment env, Globals globals)
{
 return env.lookupVariable(MigrationSymbols.IsString).apply(env.lookupVariable(MigrationSymbols.NameKeyword).crossCons(Compound.nil),null,globals);
}


public Flowable AddGoalBinding(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return cframe.addBinding(new Binding(MigrationSymbols.NameKeyword,exp));
}



public Flowable MatchFourthGoalFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return (exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.DefaultPropMarker)) !=null ? CheckEmptyFourth(((Compound)exp).cdr, cframe, env, globals):KStream.theEmptyStream;
}



public Flowable CheckEmptyFourth(Compound exp,Frame cframe,Environment env, Globals globals)
{
  if(exp==Compound.nil)
  {
     return cframe;
  }
  return KStream.theEmptyStream;
}



/// <summary>
/// Matches a PropGetMarker getter for ProveRuleBody. The argument tail is bound as SMarker, and
/// then label 1 binds the whole expression as Prop.
/// </summary>
public Flowable MatchFifthGoal(Sexp exp,Frame cframe,Environment env, Globals globals)
{
 Flowable temp=null;
  temp=MatchFifthGoalFunctor(exp,cframe,env,globals);
   return temp.flatmap(new GenericInternalFunction(this,1,exp,env,globals));
}



public Flowable AddFifthGoalBinding(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return cframe.addBinding(new Binding(MigrationSymbols.Prop,exp));
}



public Flowable MatchFifthGoalFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return (exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.PropGetMarker)) !=null ? MatchFifthGoalArgs(((Compound)exp).cdr, cframe, env, globals):KStream.theEmptyStream;
}



public Flowable MatchFifthGoalArgs(Compound exp,Frame cframe,Environment env, Globals globals)
{
  return AddFifthGoalSegment(exp,exp,cframe,env,globals);
}



public Flowable AddFifthGoalSegment(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
    return cframe.addBinding(new Binding(MigrationSymbols.SMarker,new SegmentAtom(exp,(Compound)Compound.nil)));
}


/// <summary>
/// Builds the sub entry. TypeKeyword comes from Sub and becomes a segment holding VariantMarker()
/// when EmptySegment reports it empty.
/// </summary>
public Flowable FinishAlternativeProof(Environment env, Globals globals)
{
  ((Sexp)env.defineVariable(MigrationSymbols.TypeKeyword, MUtils.the_sexecuting(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.Sub)))).forceAllSolutions();
                ((env.lookupVariable(MigrationSymbols.EmptySegment).apply(MUtils.the_sexecuting(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.Sub)).crossCons(Compound.nil),null,globals).getHead()==Globals.FALSE) ? Compound.nil : env.setVariable(MigrationSymbols.TypeKeyword, env.lookupVariable(MigrationSymbols.Segment).apply(env.lookupVariable(MigrationSymbols.VariantMarker).apply((Compound)Compound.nil, null, globals).crossCons(Compound.nil), null, globals))).forceAllSolutions();
                // AddInterfaceInfo receives InterfaceSubDeclMarker applied to Sub's renames, an
                // empty Segment, the type elements, the name, ArgListMarker of the args and FALSE.
                // Getter and setter methods put TRUE in that last position.
                return env.lookupVariable(MigrationSymbols.AddInterfaceInfo).apply(env.lookupVariable(MigrationSymbols.InterfaceSubDeclMarker).apply(MUtils.the_sexecuting(MigrationSymbols.Renames, env.lookupVariable(MigrationSymbols.Sub)).crossAppend(env.lookupVariable(MigrationSymbols.Segment).apply((Compound)Compound.nil, null, globals).crossCons(env.lookupVariable(MigrationSymbols.TypeKeyword).crossAppend(MUtils.the_sexecuting(MigrationSymbols.NameKeyword, env.lookupVariable(MigrationSymbols.Sub)).crossCons(env.lookupVariable(MigrationSymbols.ArgListMarker).apply(MUtils.the_sexecuting(MigrationSymbols.Args, env.lookupVariable(MigrationSymbols.Sub)).crossAppend(Compound.nil), null, globals).crossCons(((Sexp)Globals.FALSE).crossCons(Compound.nil)))))), null, globals).crossCons(Compound.nil), null, globals);
}


/// <summary>
/// Matches a SubDeclMarker expression. The argument tail is bound as SMarker, then label 0 binds
/// the whole expression as Sub.
/// </summary>
public Flowable MatchHead(Sexp exp,Frame cframe,Environment env, Globals globals)
{
 Flowable temp=null;
  temp=MatchHeadFunctor(exp,cframe,env,globals);
   return temp.flatmap(new GenericInternalFunction(this,0,exp,env,globals));
}



public Flowable AddHeadBinding(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return cframe.addBinding(new Binding(MigrationSymbols.Sub,exp));
}



public Flowable MatchHeadFunctor(Sexp exp,Frame cframe,Environment env, Globals globals)
{
  return (exp = WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.SubDeclMarker)) !=null ? MatchHeadArgs(((Compound)exp).cdr, cframe, env, globals):KStream.theEmptyStream;
}



public Flowable MatchHeadArgs(Compound exp,Frame cframe,Environment env, Globals globals)
{
  return AddHeadSegmentBinding(exp,exp,cframe,env,globals);
}



public Flowable AddHeadSegmentBinding(Compound exp,Compound iseg,Frame cframe,Environment env, Globals globals)
{
    return cframe.addBinding(new Binding(MigrationSymbols.SMarker,new SegmentAtom(exp,(Compound)Compound.nil)));
}


}
}
