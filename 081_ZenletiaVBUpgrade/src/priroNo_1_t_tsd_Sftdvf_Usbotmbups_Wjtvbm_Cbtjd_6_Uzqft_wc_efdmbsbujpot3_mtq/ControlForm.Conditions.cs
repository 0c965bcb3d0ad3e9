/*
 * A closure whose behaviour is chosen by closureid: apply builds a binding frame from the
 * arguments, adjoins it to the captured environment and runs one body method on that extended
 * environment. Body methods look up procedures in the environment, apply them to argument lists
 * built with crossCons and ended by Compound.nil, and test the head of each result against
 * Globals.FALSE. Pattern steps return a Frame on success or KStream.theEmptyStream on failure, and
 * callers compare by reference with that empty stream. Where a body continues over a stream, it
 * passes flatmap a GenericInternalFunction carrying a label and a state array, and call switches
 * on that label to resume with the saved state.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_efdmbsbujpot3_mtq {
  public partial class ControlForm: Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
    /// <summary>
    /// Negates a call: z182381 is applied to the value of z182357 and the result of calling z182367
    /// with no arguments. A non-false head gives FALSE, and a false head gives TRUE.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalNullPredicate(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.z182357).crossCons(env.lookupVariable(SymbolCatalog.z182367).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE)
      return Globals.FALSE;
      else return Globals.TRUE;
    }

    /// <summary>
    /// When z182397 holds for z182363, this picks one of three results; otherwise ExtendEnvironment
    /// runs instead.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvalOr(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(env.lookupVariable(SymbolCatalog.z182397).apply(env.lookupVariable(SymbolCatalog.z182363).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE)
      {
      // Starts as FALSE so that a false m82396 skips the z182395 call entirely, as an "and" would.
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable test = Globals.FALSE;
      // Each element from z182395 goes through ReduceCondition (label 1), which may fall back to
      // HasMatch when the element is FALSE.
      if(env.lookupVariable(SymbolCatalog.m82396).getHead()!=Globals.FALSE)
      test = env.lookupVariable(SymbolCatalog.z182395).apply(env.lookupVariable(SymbolCatalog.z182357).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this, 1, new Object[]{env, globals}));
      if(test.getHead()!=Globals.FALSE)
      return env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182357).crossCons(KnownSymbols.RenamedSuffix.crossCons(Compound.nil)),null,globals);
      else return (env.lookupVariable(SymbolCatalog.m82382).getHead()==Globals.FALSE?Globals.FALSE:env.lookupVariable(SymbolCatalog.z182381).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(env.lookupVariable(SymbolCatalog.z182357).crossCons(Compound.nil)),null,globals)).getHead()==Globals.FALSE?((Sexp)Globals.TRUE).getHead()==Globals.FALSE?Globals.FALSE:env.lookupVariable(SymbolCatalog.z182357):env.lookupVariable(SymbolCatalog.m82378).apply(env.lookupVariable(SymbolCatalog.z182379).crossCons(KnownSymbols.UnderscoreSeparator.crossCons(env.lookupVariable(SymbolCatalog.z182357).crossCons(Compound.nil))),null,globals);
      }
      else return ExtendEnvironment(env,globals);
    }

    /// <summary>
    /// Works like an "or": a non-false constant is returned unchanged, and FALSE is replaced by the
    /// HasMatch result, passed through ReduceBoolean (label 0). An unevaluated symbolic value
    /// cannot be decided, so it raises an exception.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceCondition(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(arg.symbolicP())
      throw new UnknownErrorException("Condition not reducible to constant");
      if(arg!=Globals.FALSE)
      return arg;
      else return HasMatch(env,globals).flatmap(new GenericInternalFunction(this, 0, new Object[]{env, globals}));
    }

    /// <summary>
    /// Reports only whether the pattern match succeeded. The candidate is the head of m82388
    /// applied to z182357 and z182389, matched against a fresh empty PairFrame.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable HasMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp candidate = env.lookupVariable(SymbolCatalog.m82388).apply(env.lookupVariable(SymbolCatalog.z182357).crossCons(env.lookupVariable(SymbolCatalog.z182389).crossCons(Compound.nil)),null,globals).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = PairFrame.nil;
    // Any result other than the shared empty stream object counts as a match, even if no binding
    // was read from it.
    if((match = MatchSegment(candidate,frame,env,globals))!=KStream.theEmptyStream)
    return Globals.TRUE;
    return Globals.FALSE;
    }

    /// <summary>
    /// Only a SegmentAtom can match; any other expression fails at once with the empty stream.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegment(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
      return BindSegmentList(((Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),cframe,env,globals);
      else return KStream.theEmptyStream;
    }

    /// <summary>
    /// Needs at least one element. For the segment (a b c), m82392 is bound to a and the remainder
    /// (b c) is passed on. An empty list fails.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp!=Compound.nil)
      {cframe = cframe.addBinding(new Binding(SymbolCatalog.m82392,exp.car));
      exp = exp.cdr;}
      else return KStream.theEmptyStream;
      // The remainder is passed twice, as both the list to bind and the segment start.
      return BindRemainder(exp,exp,cframe,env,globals);
    }

    /// <summary>
    /// Binds z182391 to a new segment over the remaining list, which may be empty, so this step
    /// never fails. The extended frame itself is the returned Flowable.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainder(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.z182391,new SegmentAtom(exp,Compound.nil)));
    }

    /// <summary>
    /// Rejects symbolic values like ReduceCondition does, and otherwise yields the constant, FALSE
    /// included.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReduceBoolean(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(arg.symbolicP())
      throw new UnknownErrorException("Condition not reducible to constant");
      if(arg==Globals.FALSE)
      return Globals.FALSE;
      return arg;
    }

    /// <summary>
    /// Matches the head of z182371 applied to z182363 against a functor pattern. On success it
    /// returns the first operand, bound as m82374, from the extended environment. On failure it
    /// throws with MatchCaseFlag.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExtendEnvironment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
    Zenletia.Kablok.Runtime.parser.sexpressions.Sexp head = env.lookupVariable(SymbolCatalog.z182371).apply(env.lookupVariable(SymbolCatalog.z182363).crossCons(Compound.nil),null,globals).getHead();
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable match = null;
    Zenletia.Kablok.Runtime.evaluator.environments.Frame  frame = PairFrame.nil;
    if((match = MatchFunctorBody(head,frame,env,globals))!=KStream.theEmptyStream)
    {
    // The cast assumes the head of the match result is the frame returned by BindRestSegment.
    env = env.adjoin((Frame)match.getHead());
    return env.lookupVariable(SymbolCatalog.m82374);
    }
    throw new OutOfTheLanguageException((Flowable)KnownSymbols.MatchCaseFlag);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // A non-null check result is treated as a Compound, and its cdr, the operands after the
      // functor, is matched.
      if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.m82350))!=null)
      return BindSingleOperand(((Compound)exp).cdr,cframe,env,globals);
      else return KStream.theEmptyStream;
    }

    /// <summary>
    /// For the operands (x y), m82374 is bound to x and z182373 later to the segment (y). At least
    /// one operand is required.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      if(exp!=Compound.nil)
      {cframe = cframe.addBinding(new Binding(SymbolCatalog.m82374,exp.car));
      exp = exp.cdr;}
      else return KStream.theEmptyStream;
      return BindRestSegment(exp,exp,cframe,env,globals);
    }

    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      // Binding the rest as a segment accepts any number of further operands, including none.
      return cframe = cframe.addBinding(new Binding(SymbolCatalog.z182373,new SegmentAtom(exp,Compound.nil)));
    }

    /// <summary>
    /// Ignores the environment and always yields the KnownSymbols.EmptyString constant.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnUnspecified(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) {
      return KnownSymbols.EmptyString;
    }

    /// <summary>
    /// Resumes a continuation: the label comes from the GenericInternalFunction, and arg is the
    /// stream element, cast to Frame or used as a Sexp depending on the label. The labels that take
    /// the cdr of state[0] move one step along a list kept in the state.
    /// </summary>
    public override Flowable call(int label, object[] state, Sexp arg) {
      Flowable ret = null;
      switch(label){
      case 19:
      ret = ResolveSingleFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 18:
      ret = ResolveNegatedFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 17:
      ret = EvaluateSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
      break;
      case 16:
      ret = ReduceCondition2(arg,(Environment)state[0],(Globals)state[1]);
      break;
      case 15:
      ret = ReduceToBoolean(arg,(Environment)state[0],(Globals)state[1]);
      break;
      case 14:
      ret = MatchSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
      break;
      case 13:
      ret = EvaluateWholeSegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 12:
      ret = BindFirstValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 11:
      ret = EvaluateSingleItem((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 10:
      ret = BindThirdValue((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 9:
      ret = EvaluateSegmentLoop(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
      break;
      case 8:
      // Label 8 adjoins the frame to this closure's own captured environment, not one from state,
      // and stores the result in InternalFunction.addjoinresult before building the application.
      InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
      ret = BuildApplication(InternalFunction.addjoinresult,(Globals)state[0]);
      break;
      case 7:
      ret = BindSingleVariable((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 6:
      ret = BindFirstForm((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 5:
      ret = BindVariableFrame((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 4:
      ret = InterleaveSegments(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
      break;
      case 3:
      ret = InterleaveSegmentGoals(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
      break;
      case 2:
      ret = EvaluateGoalList((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
      break;
      case 1:
      ret = ReduceCondition(arg,(Environment)state[0],(Globals)state[1]);
      break;
      case 0:
      ret = ReduceBoolean(arg,(Environment)state[0],(Globals)state[1]);
      break;
      }
      // A label that no case handles leaves ret as null.
      return ret;}

    /// <summary>
    /// Chooses the branch in apply; getcopy carries it over to copies.
    /// </summary>
    public int closureid=0;
    /// <summary>
    /// The globals argument is not stored; only the environment goes to the base closure.
    /// </summary>
    public ControlForm(int cid, Environment env,Globals globals):base(env) {
      closureid=cid;
    }

    /// <summary>
    /// Cases 4 to 9 derive the frame from args with a binder method, while cases 0 to 3 accept only
    /// an empty argument list and use the empty PairFrame.
    /// </summary>
    public override Flowable apply(Compound args, Flowable exp, Globals globals) {
      Flowable ret = null;
      Flowable dispatch_result = null;
      switch(closureid){
      case 9:
      dispatch_result = MakeBindingFrame(args,env,globals);
      if(dispatch_result!=KStream.theEmptyStream)
      {
      ret = Start(env.adjoin((Frame)dispatch_result.getHead()),globals);
      ;}
      break;
      case 8:
      dispatch_result = BuildFrame(args,env,globals);
      if(dispatch_result!=KStream.theEmptyStream)
      {
      ret = EvaluateIfPresent(env.adjoin((Frame)dispatch_result.getHead()),globals);
      ;}
      break;
      case 7:
      dispatch_result = BuildPairFrame(args,env,globals);
      if(dispatch_result!=KStream.theEmptyStream)
      {
      ret = SelectBranch(env.adjoin((Frame)dispatch_result.getHead()),globals);
      ;}
      break;
      case 6:
      dispatch_result = BindSingleArgument(args,env,globals);
      if(dispatch_result!=KStream.theEmptyStream)
      {
      ret = EvaluateTopForm(env.adjoin((Frame)dispatch_result.getHead()),globals);
      ;}
      break;
      case 5:
      dispatch_result = EvaluateEmptyForm(args,env,globals);
      if(dispatch_result!=KStream.theEmptyStream)
      {
      // When exp is m82258, every frame from the binder is continued through label 8 and the whole
      // stream is returned. Other paths use only the first frame.
      if(exp==SymbolCatalog.m82258)
      return dispatch_result.flatmap(new GenericInternalFunction(this, 8, new Object[]{globals}));
      else ret = BuildApplication(env.adjoin((Frame)dispatch_result.getHead()),globals);
      ;}
      break;
      case 4:
      dispatch_result = AddSingleVariableFrame(args,env,globals);
      if(dispatch_result!=KStream.theEmptyStream)
      {
      ret = EvaluateBody3(env.adjoin((Frame)dispatch_result.getHead()),globals);
      ;}
      break;
      case 3:
      if(args==Compound.nil)
      {
      dispatch_result = PairFrame.nil;
      ret = EvaluateBody2(env.adjoin((Frame)dispatch_result.getHead()),globals);
      }
      else dispatch_result = KStream.theEmptyStream;
      break;
      case 2:
      if(args==Compound.nil)
      {
      dispatch_result = PairFrame.nil;
      ret = EvalNullPredicate(env.adjoin((Frame)dispatch_result.getHead()),globals);
      }
      else dispatch_result = KStream.theEmptyStream;
      break;
      case 1:
      if(args==Compound.nil)
      {
      dispatch_result = PairFrame.nil;
      ret = EvalOr(env.adjoin((Frame)dispatch_result.getHead()),globals);
      }
      else dispatch_result = KStream.theEmptyStream;
      break;
      case 0:
      if(args==Compound.nil)
      {
      dispatch_result = PairFrame.nil;
      ret = ReturnUnspecified(env.adjoin((Frame)dispatch_result.getHead()),globals);
      }
      else dispatch_result = KStream.theEmptyStream;
      break;
      }
      // On a failed binding, the marker m82258 yields an empty stream, a symbol is returned
      // unchanged, and anything else throws. A closureid outside 0 to 9 leaves both locals null
      // and returns null.
      if(dispatch_result==KStream.theEmptyStream)
      {
      if(exp==SymbolCatalog.m82258)
      return KStream.theEmptyStream;
      else if(exp is SymbolAtom)
      return exp;
      else throw new OutOfTheLanguageException(exp);
      }
      return ret;
    }

    /// <summary>
    /// Keeps the same closureid but captures the given environment; null is passed for globals,
    /// which the constructor ignores.
    /// </summary>
    public override ClosureAtom getcopy(Environment env) {
      return new ControlForm(this.closureid,env,null);
    }
}
}
