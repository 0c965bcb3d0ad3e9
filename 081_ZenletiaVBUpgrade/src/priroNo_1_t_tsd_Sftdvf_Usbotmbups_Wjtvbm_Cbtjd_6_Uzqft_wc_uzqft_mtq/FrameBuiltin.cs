/*
 * Implements four builtin procedures in one closure class, and the id given to the constructor
 * selects which one apply runs. Each procedure first matches its argument list into a Frame of
 * bindings, adjoins that frame to the closure's environment, and then runs an action that sets
 * environment variables. Id 3 takes a single Bag expression of three parts, records module, type,
 * mapping flag and a complete name, and may rename the current Id from a symbol-table lookup.
 * Streams of frames go through flatmap with GenericInternalFunction, which calls back into call
 * with a label and saved state.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_uzqft_mtq
{
[System.Serializable]
public class FrameBuiltin:ClosureAtom{
public Flowable MatchNewArgs(Compound exp,
Environment env,
Globals globals){
// Accepts exactly one argument, meaning a non-nil list whose cdr is nil; any other count yields
// the empty stream.
Frame framereg=PairFrame.nil;
if(!((exp==Compound.nil || exp.cdr!=Compound.nil) )){
return MatchNewExpression(exp.car,framereg,env,globals);
}else{
return KStream.theEmptyStream;}}
public Flowable MatchNewExpression(Sexp exp,
Frame cframe,
Environment env,
Globals globals){
Flowable matchresult=null;
matchresult=MatchBagFunctor(exp,cframe,env,globals);
Flowable tempR964806=(matchresult);
// Every frame produced by the Bag match gets NewInfo bound to the whole argument, through call
// label 1 with state {exp, env, globals}.
return (Flowable)tempR964806.flatmap(new GenericInternalFunction(this,1,exp,env,globals));}
public Flowable BindNewInfo(Sexp exp,
Frame cframe,
Environment env,
Globals globals){
cframe=cframe.addBinding(new Binding(SymbolCatalog.NewInfo,exp));
return (cframe);}
public Flowable MatchBagFunctor(Sexp exp,
Frame cframe,
Environment env,
Globals globals){
// The functor check returns the expression on success and null otherwise, so exp is reassigned to
// the checked result before its cdr is read.
if( (exp=(Sexp)WfeHelper.wfeFunctorCheckExpression(exp,SymbolCatalog.Bag))!=null ){
return BindBagArguments(((Compound)exp).cdr,cframe,env,globals);
}else{
return KStream.theEmptyStream;}}
public Flowable BindBagArguments(Compound exp,
Frame cframe,
Environment env,
Globals globals){
// A Bag needs exactly three arguments, bound in order to NewModule, NewType and NewMapping; for
// example, a Bag with two arguments produces no frame.
if(exp.Length()==3){
cframe=cframe.addBinding(new Binding(SymbolCatalog.NewModule,exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolCatalog.NewType,exp.car));
exp=exp.cdr;
cframe=cframe.addBinding(new Binding(SymbolCatalog.NewMapping,exp.car));
exp=exp.cdr;
return (cframe);
}else{
return KStream.theEmptyStream;}}
public Flowable ApplyNew(Environment env,
Globals globals){
env.setVariable(SymbolCatalog.Module,env.lookupVariable(SymbolCatalog.NewModule)).forceAllSolutions();
env.setVariable(SymbolCatalog.SymbolType,env.lookupVariable(SymbolCatalog.NewType)).forceAllSolutions();
// IsMapping is TRUE only when NewMapping is not FALSE and IsForcedToComInterop is FALSE, so
// forcing COM interop always clears the mapping flag.
env.setVariable(SymbolCatalog.IsMapping,((env.lookupVariable(SymbolCatalog.NewMapping).getHead()!=Globals.FALSE)?((env.lookupVariable(SymbolCatalog.IsForcedToComInterop).getHead()!=Globals.FALSE)?Globals.FALSE:Globals.TRUE):Globals.FALSE)).forceAllSolutions();
((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.NewModule).crossCons(UpgradeAtoms.NegativeOneAtom.crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE?Globals.FALSE:Globals.TRUE).getHead()==Globals.FALSE?Globals.TRUE:env.setVariable(SymbolCatalog.CompleteName,(env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE)?((env.lookupVariable(SymbolCatalog.IsEqual).apply(env.lookupVariable(SymbolCatalog.GetLastLeftSide).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(SymbolCatalog.ProjectName).crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE)?((Globals.TRUE).getHead()==Globals.FALSE?Globals.FALSE:env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(UpgradeAtoms.DotSeparatorText.crossCons(MUtils.the_sexecuting(SymbolCatalog.IdName,env.lookupVariable(SymbolCatalog.Id)).crossCons(Compound.nil))),null,globals)):env.lookupVariable(SymbolCatalog.StringAppend).apply(env.lookupVariable(SymbolCatalog.GetWithoutLeftSide).apply(env.lookupVariable(SymbolCatalog.Module).crossCons(Compound.nil),null,globals).crossCons(UpgradeAtoms.DotSeparatorText.crossCons(MUtils.the_sexecuting(SymbolCatalog.IdName,env.lookupVariable(SymbolCatalog.Id)).crossCons(Compound.nil))),null,globals)):ResolveNewIdName(env,globals))).forceAllSolutions();
// The preceding statement leaves CompleteName alone when NewModule equals the negative-one atom.
// Otherwise it uses ResolveNewIdName when Module equals ProjectName, and Module plus a dot plus
// the Id name when the module's last left side differs from ProjectName. In the remaining case it
// uses the module without its left side, plus a dot, plus the Id name. Info is set last and
// becomes the result.
return (env.setVariable(SymbolCatalog.Info,env.lookupVariable(SymbolCatalog.NewInfo)));}
public Flowable ResolveNewIdName(Environment env,
Globals globals){
// Takes the head of GetCompleteNameSafe from SymbolTableCache, applied to AmpType of the current
// Id name; this becomes the candidate SymbolTableIdName.
Sexp initialexp=MUtils.the_sexecuting(SymbolCatalog.GetCompleteNameSafe,env.lookupVariable(SymbolCatalog.SymbolTableCache)).apply(env.lookupVariable(SymbolCatalog.AmpType).apply(MUtils.the_sexecuting(SymbolCatalog.IdName,env.lookupVariable(SymbolCatalog.Id)).crossCons(Compound.nil),null,globals).crossCons(Compound.nil),null,globals).getHead();
Flowable matchresult=null;
Frame vframereg=PairFrame.nil;
// The frame is kept only if the table name differs from the Id's own name. Then the Id is renamed
// to the table name and that name is returned; otherwise the Id name is returned unchanged.
if(!( (EnumeratorFormatter.isEmptyStream(matchresult=FilterIdNameMatch(BindSymbolTableIdName(initialexp,vframereg,env,globals),env,globals))) )){
env=env.adjoin((Frame)matchresult.getHead());
return ApplyNewIdName(env,globals);
}else{
matchresult=PairFrame.nil;
env=env.adjoin((Frame)matchresult.getHead());
return MUtils.the_sexecuting(SymbolCatalog.IdName,env.lookupVariable(SymbolCatalog.Id));}}
public Flowable ApplyNewIdName(Environment env,
Globals globals){
// SetNewIdName is called on Id with the table name, and all solutions are forced so the change
// happens before the name is returned.
MUtils.the_sexecuting(SymbolCatalog.SetNewIdName,env.lookupVariable(SymbolCatalog.Id)).apply(env.lookupVariable(SymbolCatalog.SymbolTableIdName).crossCons(Compound.nil),null,globals).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.SymbolTableIdName);}
public Flowable FilterIdNameMatch(Flowable matchresult,
Environment env,
Globals globals){
if(EnumeratorFormatter.isEmptyStream(matchresult)){
return (KStream.theEmptyStream);
}else{
Flowable newExp=null;
// The test runs in the environment extended by the candidate frame, so SymbolTableIdName is
// visible to IdNameDiffers.
newExp=IdNameDiffers(env.adjoin((Frame)matchresult),globals);
if(EnumeratorFormatter.isEmptyStream(newExp)){
newExp=KStream.theEmptyStream;
}else
if(newExp.isSingletonStream()){
if(!(newExp==Globals.FALSE)){
newExp=matchresult;
}else{
newExp=KStream.theEmptyStream;}
}else{
Flowable tempR965303=(newExp);
newExp=(Flowable)tempR965303.flatmap(new GenericInternalFunction(this,0,matchresult));}
return newExp;}}
public Flowable IdNameDiffers(Environment env,
Globals globals){
// Returns TRUE when StringEquals reports the Id name and SymbolTableIdName as different, and FALSE
// otherwise.
return (((env.lookupVariable(SymbolCatalog.StringEquals).apply(MUtils.the_sexecuting(SymbolCatalog.IdName,env.lookupVariable(SymbolCatalog.Id)).crossCons(env.lookupVariable(SymbolCatalog.SymbolTableIdName).crossCons(Compound.nil)),null,globals).getHead()!=Globals.FALSE?Globals.FALSE:Globals.TRUE)));}
public Flowable BindSymbolTableIdName(Sexp exp,
Frame cframe,
Environment env,
Globals globals){
cframe=cframe.addBinding(new Binding(SymbolCatalog.SymbolTableIdName,exp));
return (cframe);}
public Flowable MatchNoArgs(Compound exp,
Environment env,
Globals globals){
Frame framereg=PairFrame.nil;
// Matches only a single argument that is itself nil, such as an empty-list argument, and binds
// nothing.
if(!((exp==Compound.nil || exp.cdr!=Compound.nil || exp.car!=Compound.nil) )){
return (framereg);
}else{
return KStream.theEmptyStream;}}
public Flowable ClearInfo(Environment env,
Globals globals){
return (env.setVariable(SymbolCatalog.Info,Compound.nil));}
public Flowable MatchRequiresAClassArgs(Compound exp,
Environment env,
Globals globals){
Frame framereg=PairFrame.nil;
// Same shape as the other one-argument matchers: the sole argument is bound to Value for the
// setter that follows.
if(!((exp==Compound.nil || exp.cdr!=Compound.nil) )){
framereg=framereg.addBinding(new Binding(SymbolCatalog.Value,exp.car));
return (framereg);
}else{
return KStream.theEmptyStream;}}
public Flowable SetRequiresAClass(Environment env,
Globals globals){
return (env.setVariable(SymbolCatalog.RequiresAClass,env.lookupVariable(SymbolCatalog.Value)));}
public Flowable MatchTyperDeclaredWithNewArgs(Compound exp,
Environment env,
Globals globals){
Frame framereg=PairFrame.nil;
if(!((exp==Compound.nil || exp.cdr!=Compound.nil) )){
framereg=framereg.addBinding(new Binding(SymbolCatalog.Value,exp.car));
return (framereg);
}else{
return KStream.theEmptyStream;}}
public Flowable SetTyperDeclaredWithNew(Environment env,
Globals globals){
return (env.setVariable(SymbolCatalog.TyperDeclaredWithNew,env.lookupVariable(SymbolCatalog.Value)));}
public override Flowable call(int label,
object[] state,
Sexp arg){
Flowable result=null;
switch(label){
case 2:
// Label 2 handles each frame from MatchNewArgs under Callxoperator. The adjoined environment is
// held in the static InternalFunction.addjoinresult before ApplyNew runs.
InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
result=ApplyNew(InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 1:
result=BindNewInfo((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
break;
case 0:
// Label 0 passes the saved frame in state[0] through unless the tested value is FALSE.
if(!((arg==Globals.FALSE))){
result=(Flowable)state[0];
}else{
return (KStream.theEmptyStream);}
break;}
return (result);}
/// <summary>
/// Selects the procedure in apply: 3 new, 2 clear Info, 1 set RequiresAClass, 0 set
/// TyperDeclaredWithNew.
/// </summary>
public int closureid = 0;
public FrameBuiltin(int cid,
Environment env,
Globals globals):
base(env){
closureid=cid;}
public override Flowable apply(Compound args,
Flowable exp,
Globals globals){
Flowable result=null;
Flowable matchResult=null;
switch (closureid){
case 3:
matchResult=MatchNewArgs(args,env,globals);
if(!EnumeratorFormatter.isEmptyStream(matchResult)){
// Under Callxoperator every matching frame is applied through flatmap; otherwise only the head
// frame is used.
if(!((exp==SymbolCatalog.Callxoperator))){
result=ApplyNew(env.adjoin((Frame)matchResult.getHead()),globals);
}else{
Flowable tempR965816=(matchResult);result=(Flowable)tempR965816.flatmap(new GenericInternalFunction(this,2,globals));}
}
break;
case 2:
matchResult=MatchNoArgs(args,env,globals);
if(!EnumeratorFormatter.isEmptyStream(matchResult)){
result=ClearInfo(env.adjoin((Frame)matchResult.getHead()),globals);
}
break;
case 1:
matchResult=MatchRequiresAClassArgs(args,env,globals);
if(!EnumeratorFormatter.isEmptyStream(matchResult)){
result=SetRequiresAClass(env.adjoin((Frame)matchResult.getHead()),globals);
}
break;
case 0:
matchResult=MatchTyperDeclaredWithNewArgs(args,env,globals);
if(!EnumeratorFormatter.isEmptyStream(matchResult)){
result=SetTyperDeclaredWithNew(env.adjoin((Frame)matchResult.getHead()),globals);
}
break;}
// With no match, Callxoperator yields the empty stream and a symbol is returned as is. Anything
// else raises OutOfTheLanguageException.
if(EnumeratorFormatter.isEmptyStream(matchResult)){
if((exp==SymbolCatalog.Callxoperator)){
return (KStream.theEmptyStream);
}else
if(exp is SymbolAtom){
result=exp;
}else{
throw new OutOfTheLanguageException(exp);}}
return (result);}
/// <summary>
/// The copy keeps the same closureid but binds the given environment; globals is passed as null,
/// which the constructor does not use.
/// </summary>
public  override ClosureAtom getcopy(Environment env){
return new FrameBuiltin(closureid,env,null);}
}
}
