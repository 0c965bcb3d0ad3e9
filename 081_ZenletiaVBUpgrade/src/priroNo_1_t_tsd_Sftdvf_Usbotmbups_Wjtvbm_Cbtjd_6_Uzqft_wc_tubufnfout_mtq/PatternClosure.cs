/*
 * Rewrites a three-element argument list that ends in a keyword form into a new sequence, with
 * closureid choosing one of four rules. Each rule binds the first argument to PreStats and the
 * second to PostStats, and filters the candidate through an EmptySegment guard. It then requires
 * the third argument to be a ForKeyword, WhileKeyword or DoKeyword form, whose operands are bound
 * into the same Frame. Candidates travel as Flowable streams: apply calls a seed matcher, flatmap
 * chains the guard resolver and the rest matcher through numbered GenericInternalFunction labels
 * that call dispatches, and a Build method reads the bindings from the environment adjoined with a
 * matching frame. Outputs are assembled by applying keyword functions looked up in that
 * environment and handing the list to ReduceSeq.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_tubufnfout_mtq{
using Flowable = Zenletia.Kablok.Runtime.evaluator.streams.Flowable;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;
using KStream = Zenletia.Kablok.Runtime.evaluator.streams.KStream;
using InternalFunction = Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction;
using WfeHelper = Zenletia.Kablok.Runtime.matcher.WfeHelper;
using Binding = Zenletia.Kablok.Runtime.evaluator.environments.Binding;
using SymbolAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom;
using ClosureAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using GenericInternalFunction = Zenletia.Kablok.Runtime.utils.GenericInternalFunction;
using Frame = Zenletia.Kablok.Runtime.evaluator.environments.Frame;
using PairFrame = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame;
using Sexp = Zenletia.Kablok.Runtime.parser.sexpressions.Sexp;
using Compound = Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound;
using SegmentAtom = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom;
/// <summary>
/// closureid selects the rule in apply: 3 matches a ForKeyword form, 2 a WhileKeyword form with
/// exactly two operands, 1 a DoKeyword form with exactly three operands whose last equals TRUE, and
/// 0 a DoKeyword form with at least two operands. Every Build output is ReduceSeq over a list
/// ending with (SeqKeyword PostStats...). Rules 3, 2 and 1 put the PreStats items first and rebuild
/// the loop around a sequence of the PostStats items, the body operand (ForStmt or BodySymbol),
/// then the items of ReplaceDeclarationsToExpressions applied to PreStats. getcopy keeps closureid
/// and takes the new environment.
/// </summary>
[Serializable]
public class PatternClosure:ClosureAtom{public int closureid=0;public PatternClosure(int cid,Environment env,Globals globals):base(env){closureid=cid;}
/// <summary>
/// The Bind helpers return the frame from addBinding as their Flowable result, so a Frame signals
/// success and KStream.theEmptyStream signals failure. BindTwoFormItems reads the operands of a
/// ForKeyword form: the first goes to ForControl, the second to ForStmt, and whatever remains,
/// possibly nothing, goes to NextSymbol wrapped as a SegmentAtom so BuildExpansionForm can splice
/// it. Example: operands (i s a b) bind ForControl=i, ForStmt=s, NextSymbol=segment (a b); operands
/// (i) give the empty stream.
/// </summary>
public Flowable BindHeadItem(Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(
MigrationSymbols.PostStats,exp));return cframe;}public Flowable BindSegmentTail(Compound exp,Compound iseg,Frame cframe,
Environment env,Globals globals){cframe=cframe.addBinding(new Binding(MigrationSymbols.NextSymbol,new SegmentAtom(
exp,Compound.nil)));return cframe;}public Flowable EvaluateNullGuard(Environment env,Globals globals){
// Applies EmptySegment to a one-element list holding PostStats and inspects only the head of the
// result. Any head other than Globals.FALSE rejects the candidate, so the guard passes only when
// EmptySegment answers FALSE. EvaluateNotNullGuard, EvaluateTripleGuard and EvaluateTailGuard
// repeat this same test for the other three rules.
if(env.lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.PostStats).crossCons(Compound.
nil),null,globals).getHead()!=Globals.FALSE)return Globals.FALSE;return Globals.TRUE;}public 
Flowable BindTwoFormItems(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.
nil){cframe=cframe.addBinding(new Binding(MigrationSymbols.ForControl,exp.car));exp=exp.cdr;}else{return KStream.
theEmptyStream;}if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(MigrationSymbols.ForStmt,exp.car
));exp=exp.cdr;}else{return KStream.theEmptyStream;}return BindSegmentTail(exp,exp,cframe,env,globals
);}public Flowable ResolveMatchResult(Flowable matchresult,Environment env,Globals globals){Flowable ret;
// The guard runs in env adjoined with the candidate frame so PostStats resolves to its bound
// value. An empty guard result drops the candidate. A singleton result keeps the original frame
// unless it is FALSE. A multi-valued result is flatmapped through label 9, which re-emits the
// frame for each non-FALSE value, so one frame can come out several times. ResolveTripleMatch,
// ResolveCompactMatch and ResolveTailMatch follow the same steps with labels 3, 6 and 0.
if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;ret=null;ret=EvaluateNullGuard(
env.adjoin(((Frame)matchresult)),globals);if(ret==KStream.theEmptyStream)ret=KStream.theEmptyStream;
else if(ret.isSingletonStream()){if(ret!=Globals.FALSE)ret=matchresult;else ret=KStream.
theEmptyStream;}else ret=ret.flatmap(new GenericInternalFunction(this,9,new object[]{matchresult}
));return ret;}public Flowable MatchRestAfterPair(Compound exp,Frame cframe,Environment env,Globals 
globals){if(exp!=Compound.nil&&exp.cdr==Compound.nil)return MatchOpenFormRule(exp.car,cframe,env,globals
);return KStream.theEmptyStream;}public Flowable MatchPairThenRest(Compound exp,Environment env,Globals 
globals){Frame solframe=PairFrame.nil;if(exp!=Compound.nil){solframe=solframe.addBinding(new 
Binding(MigrationSymbols.PreStats,exp.car));exp=exp.cdr;}else{return KStream.theEmptyStream;}if(exp!=Compound.
nil)return ResolveMatchResult(BindHeadItem(exp.car,solframe,env,globals),env,globals).flatmap(new GenericInternalFunction(
this,10,new object[]{exp.cdr,env,globals}));return KStream.theEmptyStream;}public Flowable 
MatchOpenFormRule(Sexp exp,Frame cframe,Environment env,Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(
exp,MigrationSymbols.ForKeyword))!=null)return BindTwoFormItems(((Compound)exp).cdr,cframe,env,globals);else return KStream.
theEmptyStream;}public Flowable MatchTripleBindings(Compound exp,Frame cframe,Environment env,Globals 
globals){if(exp.Length()==3){cframe=cframe.addBinding(new Binding(MigrationSymbols.BodySymbol,exp.car));exp=exp.
cdr;cframe=cframe.addBinding(new Binding(MigrationSymbols.Condition,exp.car));exp=exp.cdr;if(!exp.car.equalp(Globals.
TRUE))return KStream.theEmptyStream;exp=exp.cdr;return cframe;}else return KStream.theEmptyStream;}
/// <summary>
/// Seed matchers start from an empty PairFrame, bind argument one to PreStats and argument two to
/// PostStats, and run the guard. Each surviving frame is then flatmapped into a rest matcher that
/// requires exactly one argument left and checks it with wfeFunctorCheckExpression against the
/// rule's keyword. Example for rule 2: args (P Q (WhileKeyword c b)) give PreStats=P, PostStats=Q,
/// Condition=c, BodySymbol=b, while args (P Q) or (P Q F G) give the empty stream.
/// MatchTripleBindings binds BodySymbol before Condition and rejects when the third operand is not
/// equalp to TRUE.
/// </summary>
public Flowable ResolveTripleMatch(Flowable 
matchresult,Environment env,Globals globals){Flowable ret;if(matchresult==KStream.theEmptyStream)
return KStream.theEmptyStream;ret=null;ret=EvaluateTripleGuard(env.adjoin(((Frame)matchresult)),globals
);if(ret==KStream.theEmptyStream)ret=KStream.theEmptyStream;else if(ret.isSingletonStream()
){if(ret!=Globals.FALSE)ret=matchresult;else ret=KStream.theEmptyStream;}else ret=ret.flatmap(
new GenericInternalFunction(this,3,new object[]{matchresult}));return ret;}public Flowable 
MatchSplitPairRest(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil&&
exp.cdr==Compound.nil)return MatchCompactFormOpen(exp.car,cframe,env,globals);return KStream.theEmptyStream;
}public Flowable MatchSplitPairHead(Compound exp,Environment env,Globals globals){Frame solframe=PairFrame.
nil;if(exp!=Compound.nil){solframe=solframe.addBinding(new Binding(MigrationSymbols.PreStats,exp.car));exp=exp.
cdr;}else{return KStream.theEmptyStream;}if(exp!=Compound.nil)return ResolveCompactMatch(BindCompactHead(exp.
car,solframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,7,new object[]{
exp.cdr,env,globals}));return KStream.theEmptyStream;}public Flowable MatchCompactFormOpen(Sexp exp,Frame 
cframe,Environment env,Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.WhileKeyword
))!=null)return MatchExactPairForm(((Compound)exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;
}public Flowable BuildExpansionForm(Environment env,Globals globals){return env.lookupVariable(MigrationSymbols.ReduceSeq
).apply(env.lookupVariable(MigrationSymbols.PreStats).crossAppend(env.lookupVariable(MigrationSymbols.ForKeyword).apply(env.lookupVariable(
MigrationSymbols.ForControl).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(
env.lookupVariable(MigrationSymbols.ForStmt).crossCons(env.lookupVariable(MigrationSymbols.ReplaceDeclarationsToExpressions).apply(env.lookupVariable(
MigrationSymbols.PreStats).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil))),null,globals).
crossCons(env.lookupVariable(MigrationSymbols.NextSymbol).crossAppend(Compound.nil))),null,globals).crossCons(
env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(Compound.nil),null,
globals).crossCons(Compound.nil))),null,globals);}public Flowable MatchExactPairForm(Compound exp,Frame 
cframe,Environment env,Globals globals){if(exp.Length()==2){cframe=cframe.addBinding(new 
Binding(MigrationSymbols.Condition,exp.car));exp=exp.cdr;cframe=cframe.addBinding(new Binding(MigrationSymbols.BodySymbol,exp.car
));exp=exp.cdr;return cframe;}else return KStream.theEmptyStream;}public Flowable ResolveCompactMatch(
Flowable matchresult,Environment env,Globals globals){Flowable ret;if(matchresult==KStream.
theEmptyStream)return KStream.theEmptyStream;ret=null;ret=EvaluateNotNullGuard(env.adjoin(((Frame)matchresult
)),globals);if(ret==KStream.theEmptyStream)ret=KStream.theEmptyStream;else if(ret.isSingletonStream()
){if(ret!=Globals.FALSE)ret=matchresult;else ret=KStream.theEmptyStream;}else ret=ret.flatmap(
new GenericInternalFunction(this,6,new object[]{matchresult}));return ret;}public Flowable 
EvaluateNotNullGuard(Environment env,Globals globals){if(env.lookupVariable(MigrationSymbols.EmptySegment).apply(
env.lookupVariable(MigrationSymbols.PostStats).crossCons(Compound.nil),null,globals).getHead()!=Globals.FALSE
)return Globals.FALSE;return Globals.TRUE;}public Flowable BindCompactHead(Sexp exp,Frame cframe,
Environment env,Globals globals){cframe=cframe.addBinding(new Binding(MigrationSymbols.PostStats,exp));return cframe;
}public Flowable BuildCompactExpansion(Environment env,Globals globals){return env.lookupVariable(MigrationSymbols.ReduceSeq
).apply(env.lookupVariable(MigrationSymbols.PreStats).crossAppend(env.lookupVariable(MigrationSymbols.WhileKeyword).apply(env.lookupVariable(
MigrationSymbols.Condition).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(
env.lookupVariable(MigrationSymbols.BodySymbol).crossCons(env.lookupVariable(MigrationSymbols.ReplaceDeclarationsToExpressions).apply(env.lookupVariable(
MigrationSymbols.PreStats).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil))),null,globals).
crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(
MigrationSymbols.PostStats).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals);
}public Flowable MatchTripleSeed(Compound exp,Environment env,Globals globals){Frame solframe=PairFrame.
nil;if(exp!=Compound.nil){solframe=solframe.addBinding(new Binding(MigrationSymbols.PreStats,exp.car));exp=exp.
cdr;}else{return KStream.theEmptyStream;}if(exp!=Compound.nil)return ResolveTripleMatch(BindTripleHead(exp.car,
solframe,env,globals),env,globals).flatmap(new GenericInternalFunction(this,4,new object[]{
exp.cdr,env,globals}));return KStream.theEmptyStream;}public Flowable MatchTripleRest(Compound exp,
Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil&&exp.cdr==Compound.nil
)return MatchTripleFormOpen(exp.car,cframe,env,globals);return KStream.theEmptyStream;}public Flowable 
MatchTripleFormOpen(Sexp exp,Frame cframe,Environment env,Globals globals){if((exp=WfeHelper.wfeFunctorCheckExpression(
exp,MigrationSymbols.DoKeyword))!=null)return MatchTripleBindings(((Compound)exp).cdr,cframe,env,globals);else return KStream.
theEmptyStream;}public Flowable EvaluateTripleGuard(Environment env,Globals globals){if(env.
lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.PostStats).crossCons(Compound.nil),null,globals
).getHead()!=Globals.FALSE)return Globals.FALSE;return Globals.TRUE;}public Flowable BindTripleHead(
Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(
MigrationSymbols.PostStats,exp));return cframe;}public Flowable BuildTrueExpansion(Environment env,Globals globals){return
 env.lookupVariable(MigrationSymbols.ReduceSeq).apply(env.lookupVariable(MigrationSymbols.PreStats).crossAppend(env.lookupVariable(
MigrationSymbols.DoKeyword).apply(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(env.
lookupVariable(MigrationSymbols.BodySymbol).crossCons(env.lookupVariable(MigrationSymbols.ReplaceDeclarationsToExpressions).apply(env.lookupVariable(MigrationSymbols.PreStats
).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil))),null,globals).crossCons(
env.lookupVariable(MigrationSymbols.Condition).crossCons(Globals.TRUE.crossCons(Compound.nil))),null,globals).
crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.PostStats).crossAppend(Compound.
nil),null,globals).crossCons(Compound.nil))),null,globals);}public Flowable MatchTailSeed(Compound 
exp,Environment env,Globals globals){Frame solframe=PairFrame.nil;if(exp!=Compound.nil){solframe=
solframe.addBinding(new Binding(MigrationSymbols.PreStats,exp.car));exp=exp.cdr;}else{return KStream.theEmptyStream;
}if(exp!=Compound.nil)return ResolveTailMatch(BindTailHead(exp.car,solframe,env,globals),env,globals).flatmap(
new GenericInternalFunction(this,1,new object[]{exp.cdr,env,globals}));return KStream.theEmptyStream;
}public Flowable MatchTailRest(Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=
Compound.nil&&exp.cdr==Compound.nil)return MatchTailFormOpen(exp.car,cframe,env,globals);return KStream.
theEmptyStream;}public Flowable MatchTailFormOpen(Sexp exp,Frame cframe,Environment env,Globals globals
){if((exp=WfeHelper.wfeFunctorCheckExpression(exp,MigrationSymbols.DoKeyword))!=null)return BindTailPairItems(((Compound)
exp).cdr,cframe,env,globals);else return KStream.theEmptyStream;}public Flowable BindTailPairItems(
Compound exp,Frame cframe,Environment env,Globals globals){if(exp!=Compound.nil){cframe=cframe.
addBinding(new Binding(MigrationSymbols.BodySymbol,exp.car));exp=exp.cdr;}else{return KStream.theEmptyStream;
}if(exp!=Compound.nil){cframe=cframe.addBinding(new Binding(MigrationSymbols.Condition,exp.car));exp=exp.cdr;
}else{return KStream.theEmptyStream;}return BindTailSegment(exp,exp,cframe,env,globals);}public 
Flowable BindTailSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
// Everything after the DoKeyword body and condition operands goes to EvalFirst as a SegmentAtom,
// which BuildDefineExpansion splices after Condition. Example: (DoKeyword b c x y) binds
// BodySymbol=b, Condition=c, EvalFirst=segment (x y), and (DoKeyword b c) binds an empty segment.
// A (DoKeyword b c TRUE) form also fits this rule, with EvalFirst=segment (TRUE).
cframe=cframe.addBinding(new Binding(MigrationSymbols.EvalFirst,new SegmentAtom(exp,Compound.nil)));return cframe;
}public Flowable ResolveTailMatch(Flowable matchresult,Environment env,Globals globals){Flowable ret;
// Same filter as ResolveMatchResult, used by rule 0. The number given to GenericInternalFunction
// is a label for call, not a closureid: label 0 here is the guard filter, while closureid 0 picks
// this rule in apply. Any new label needs a matching case in call.
if(matchresult==KStream.theEmptyStream)return KStream.theEmptyStream;ret=null;ret=EvaluateTailGuard(
env.adjoin(((Frame)matchresult)),globals);if(ret==KStream.theEmptyStream)ret=KStream.theEmptyStream;
else if(ret.isSingletonStream()){if(ret!=Globals.FALSE)ret=matchresult;else ret=KStream.
theEmptyStream;}else ret=ret.flatmap(new GenericInternalFunction(this,0,new object[]{matchresult}
));return ret;}public Flowable EvaluateTailGuard(Environment env,Globals globals){if(env.
lookupVariable(MigrationSymbols.EmptySegment).apply(env.lookupVariable(MigrationSymbols.PostStats).crossCons(Compound.nil),null,globals
).getHead()!=Globals.FALSE)return Globals.FALSE;return Globals.TRUE;}public Flowable BindTailHead(
Sexp exp,Frame cframe,Environment env,Globals globals){cframe=cframe.addBinding(new Binding(
MigrationSymbols.PostStats,exp));return cframe;}
/// <summary>
/// Builds the rule 0 output. It first defines NewVarName in the received environment as
/// GetNewVarName applied to a one-element list of FirstLoopName; that list is built once and cached
/// in SexpressionAtoms.CompoundSlot18. All solutions of the definition are forced before NewVarName
/// is looked up below. The result is ReduceSeq over (DefListKeyword (SegmentSymbol) (SegmentSymbol
/// (DefKeyword NewVarName (BooleanKeyword) TRUE))), then (DoKeyword (SeqKeyword (IfKeyword
/// (NotKeyword (IdKeyword NewVarName)) (SeqKeyword PostStats...)) (AssignKeyword (IdKeyword
/// NewVarName) FALSE) BodySymbol PreStats...) Condition EvalFirst...), then (SeqKeyword
/// PostStats...).
/// </summary>
public Flowable BuildDefineExpansion(Environment env,Globals globals){Environment defineEnv=env;SymbolAtom
newVarName=MigrationSymbols.NewVarName;Flowable newVarMaker=env.lookupVariable(MigrationSymbols.GetNewVarName);Compound x;if((x=SexpressionAtoms.CompoundSlot18)
!=null){}else{x=new Compound(SexpressionAtoms.FirstLoopName,Compound.nil);SexpressionAtoms.CompoundSlot18=x;}(((Sexp)defineEnv.defineVariable(
newVarName,newVarMaker.apply(x,null,globals)))).forceAllSolutions();return env.lookupVariable(
MigrationSymbols.ReduceSeq).apply(env.lookupVariable(MigrationSymbols.DefListKeyword).apply(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(Compound.
nil,null,globals).crossCons(env.lookupVariable(MigrationSymbols.SegmentSymbol).apply(env.lookupVariable(MigrationSymbols.DefKeyword)
.apply(env.lookupVariable(MigrationSymbols.NewVarName).crossCons(env.lookupVariable(MigrationSymbols.BooleanKeyword).apply(Compound.nil,null,globals).
crossCons(Globals.TRUE.crossCons(Compound.nil))),null,globals).crossCons(Compound.nil),
null,globals).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(MigrationSymbols.DoKeyword)
.apply(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(MigrationSymbols.IfKeyword).apply(env.lookupVariable(
MigrationSymbols.NotKeyword).apply(env.lookupVariable(MigrationSymbols.IdKeyword).apply(env.lookupVariable(MigrationSymbols.NewVarName).crossCons(Compound.nil),null,globals).
crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(env.lookupVariable(
MigrationSymbols.PostStats).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil)),null,globals)
.crossCons(env.lookupVariable(MigrationSymbols.AssignKeyword).apply(env.lookupVariable(MigrationSymbols.IdKeyword).apply(env.lookupVariable(MigrationSymbols.NewVarName).crossCons(
Compound.nil),null,globals).crossCons(Globals.FALSE.crossCons(Compound.nil)),null,globals).
crossCons(env.lookupVariable(MigrationSymbols.BodySymbol).crossCons(env.lookupVariable(MigrationSymbols.PreStats).crossAppend(
Compound.nil)))),null,globals).crossCons(env.lookupVariable(MigrationSymbols.Condition).crossCons(env.lookupVariable(
MigrationSymbols.EvalFirst).crossAppend(Compound.nil))),null,globals).crossCons(env.lookupVariable(MigrationSymbols.SeqKeyword).apply(
env.lookupVariable(MigrationSymbols.PostStats).crossAppend(Compound.nil),null,globals).crossCons(Compound.nil))),null,globals);}
/// <summary>
/// Runs the rule chosen by closureid on args. With a match, an exp other than CallXOperator builds
/// one output from the first matching frame only, while CallXOperator maps every matching frame
/// through the build label (11, 8, 5 or 2). With no match, CallXOperator yields the empty stream, a
/// SymbolAtom exp is returned unchanged, and any other exp throws OutOfTheLanguageException. A
/// closureid outside 0 to 3 leaves ret_args null, so apply returns null.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals){
// test_ret is an object, so the comparison with CallXOperator is by reference, and only that exact
// object switches apply to mapping all frames.
Flowable ret=null;Flowable ret_args=null;object test_ret;switch(closureid){case 3:ret_args=(
MatchPairThenRest(args,env,globals));if(ret_args!=KStream.theEmptyStream){test_ret=exp;if(test_ret!=
MigrationSymbols.CallXOperator)ret=BuildExpansionForm(env.adjoin(((Frame)ret_args.getHead())),globals);else ret=ret_args.flatmap(
new GenericInternalFunction(this,11,new object[]{globals}));}break;case 2:ret_args=(MatchSplitPairHead(
args,env,globals));if(ret_args!=KStream.theEmptyStream){test_ret=exp;if(test_ret!=MigrationSymbols.CallXOperator
)ret=BuildCompactExpansion(env.adjoin(((Frame)ret_args.getHead())),globals);else ret=ret_args.flatmap(
new GenericInternalFunction(this,8,new object[]{globals}));}break;case 1:ret_args=(MatchTripleSeed(
args,env,globals));if(ret_args!=KStream.theEmptyStream){test_ret=exp;if(test_ret!=MigrationSymbols.CallXOperator
)ret=BuildTrueExpansion(env.adjoin(((Frame)ret_args.getHead())),globals);else ret=ret_args.flatmap(
new GenericInternalFunction(this,5,new object[]{globals}));}break;case 0:ret_args=(MatchTailSeed(
args,env,globals));if(ret_args!=KStream.theEmptyStream){test_ret=exp;if(test_ret!=MigrationSymbols.CallXOperator
)ret=BuildDefineExpansion(env.adjoin(((Frame)ret_args.getHead())),globals);else ret=ret_args.flatmap(
new GenericInternalFunction(this,2,new object[]{globals}));}break;}if(ret_args==KStream.
theEmptyStream){if(exp==MigrationSymbols.CallXOperator)ret=KStream.theEmptyStream;else{test_ret=exp;if(!(
test_ret is SymbolAtom))throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
else ret=exp;}}return ret;}public override ClosureAtom getcopy(Environment env){return 
new PatternClosure(closureid,env,null);}public override Flowable call(int label,object[] state,
Sexp arg){Flowable ret=null;object test;switch(label){case 11:InternalFunction.addjoinresult=env.adjoin(
((Frame)arg.getHead()));return BuildExpansionForm(InternalFunction.addjoinresult,((Globals)state[0]));case 10:return 
MatchRestAfterPair(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));
// Cases 9, 6, 3 and 0 receive one guard value and re-emit the saved candidate frame in state[0]
// unless that value is Globals.FALSE, compared by reference. Cases 10, 7, 4 and 1 resume matching
// with the leftover arguments, environment and globals saved in state, taking the frame built so
// far as arg.
case 9:test=arg;if(test!=Globals.FALSE){return (Flowable)state[0];}else {return KStream.
theEmptyStream;}case 8:InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));return 
BuildCompactExpansion(InternalFunction.addjoinresult,((Globals)state[0]));case 7:return MatchSplitPairRest(((Compound)state[0]),
((Frame)arg),((Environment)state[1]),((Globals)state[2]));case 6:test=arg;if(test!=Globals
.FALSE){return (Flowable)state[0];}else {return KStream.theEmptyStream;}case 5:InternalFunction.addjoinresult=
env.adjoin(((Frame)arg.getHead()));return BuildTrueExpansion(InternalFunction.addjoinresult,((Globals)state[0]));case 4:return 
MatchTripleRest(((Compound)state[0]),((Frame)arg),((Environment)state[1]),((Globals)state[2]));case 3:test=arg;
// Cases 11, 8, 5 and 2 adjoin the head of the matching frame stream to this closure's own env, not
// the environment saved by the seed matcher. They store that in the shared static
// InternalFunction.addjoinresult and pass it, with the saved globals, to the rule's Build method.
if(test!=Globals.FALSE){return (Flowable)state[0];}else {return KStream.theEmptyStream;}case 2:
InternalFunction.addjoinresult=env.adjoin(((Frame)arg.getHead()));return BuildDefineExpansion(InternalFunction.addjoinresult,
((Globals)state[0]));case 1:return MatchTailRest(((Compound)state[0]),((Frame)arg),((Environment)state[1]),
((Globals)state[2]));case 0:test=arg;if(test!=Globals.FALSE){return (Flowable)state[0];}else {return 
KStream.theEmptyStream;}}
// A label with no case leaves ret null.
return ret;}}
}
