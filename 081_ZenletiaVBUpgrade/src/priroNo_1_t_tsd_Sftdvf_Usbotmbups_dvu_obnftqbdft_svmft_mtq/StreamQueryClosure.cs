/*
 * Implements four relations as one closure whose closureid picks which one apply runs. Each
 * relation matches the argument list into binding frames, keeps only the frames that pass its
 * guard, and then evaluates its body in the closure environment extended by a frame. The
 * qualified-name relations split a single string at dots and can yield several frames, produced
 * lazily through promises and continued through call. Numbered labels passed to
 * GenericInternalFunction and GenericPromise come back into call along with their saved state
 * array, which is how guard chains and deferred matching steps resume.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using UpgradeSymbolTable = Zenletia.VBUpgrade.Namespaces.UpgradeSymbolTable;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dvu_obnftqbdft_svmft_mtq{
	using SymbolCatalog = global::SymbolCatalog;
[System.Serializable]
public class StreamQueryClosure: ClosureAtom {
/// <summary>
/// Accepts exactly one argument; otherwise the result is the empty stream. Every frame from the
/// string match is filtered through label 12, which applies QualifiedNameCondition.
/// </summary>
public  Flowable MatchQualifiedName( Compound exp,  Environment env,  Globals globals) {
 Frame frame=PairFrame.nil;
if(exp!=Compound.nil && exp.cdr==Compound.nil){
 Flowable matches=MatchQualifiedNameArgument(exp.car, frame, env, globals);
return matches.flatmap(new GenericInternalFunction(this, 12, new object[]{env, globals}));
}
return KStream.theEmptyStream;
}

public  Flowable QualifiedNameCondition( Environment env,  Globals globals) {
// Guard: calls SegmentIncludes with the String of ToImport and ListOfNamespacesToUseReversed, so a
// split survives only if that call yields a non-FALSE value.
return env.lookupVariable(SymbolCatalog.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.ToImportSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListOfNamespacesToUseReversedSymbol).crossCons(Compound.nil)), null, globals);
}

public  Flowable MatchQualifiedNameArgument( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
return MatchQualifiedNameString(exp,cframe,env,globals);
}

public  Flowable MatchQualifiedNameString( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
// Any argument that is not a StringAtom fails; the string is matched as a list of characters.
if((exp) is StringAtom) {
return MatchQualifiedNameChars(((StringAtom)exp).toCharList(), cframe, env, globals);
}
return KStream.theEmptyStream;
}

public  Flowable MatchQualifiedNameChars( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
return MatchQualifiedNameId(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds Id to a growing segment from iseg up to exp and scans for the first dot. On a match, the
/// resulting frame is interleaved with a promise that resumes after that dot, so every dot position
/// produces one frame. For "A.B.C" the frames are Id="A", ToImport="B.C" and then Id="A.B",
/// ToImport="C".
/// </summary>
public  Flowable MatchQualifiedNameId( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
 // Keeps the incoming frame so that the promise starts from it and not from the frame already
 // carrying this Id binding.
 Frame fcframe=cframe;
 Flowable fmr=null;
 SegmentAtom s= new  SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new  Binding(SymbolCatalog.IdSymbol,s));
while(exp!=Compound.nil){
if((fmr=MatchQualifiedNameDot(exp,cframe,env,globals))!=KStream.theEmptyStream){
return fmr.interleave(new GenericPromise(this, 10, new object[]{exp, iseg, fcframe, env, globals}));
}
exp=exp.cdr;
// Moves the segment's end forward, so the Id binding already in cframe now covers one more
// character.
s.setEnd(exp);
}
// Here exp is nil, so this always returns the empty stream: a string with no dot yields no frames.
return MatchQualifiedNameDot(exp, cframe, env, globals);
}

public  Flowable MatchQualifiedNameDot( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
// Succeeds only when the current character is a dot. The dot belongs to neither Id nor ToImport.
if(exp!=Compound.nil && exp.car.equalp((Sexp)UpgradeSymbolTable.DotCharacter)){
exp=exp.cdr;
}
else {
return KStream.theEmptyStream;
}
return MatchQualifiedNameRest(exp, exp, cframe, env, globals);
}

public  Flowable MatchQualifiedNameRest( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
// ToImport covers everything after the dot up to the end of the string; the frame itself is
// returned as a one-frame result.
return cframe=cframe.addBinding(new  Binding(SymbolCatalog.ToImportSymbol,new  SegmentAtom(exp,Compound.nil)));
}

public  Flowable CheckQualifiedNameAlias( Environment env,  Globals globals) {
// Body: calls CheckAliasNamespace with FALSE, the String of the reversed ToImport segment, and the
// String of the reversed segment built from Id.
return env.lookupVariable(SymbolCatalog.CheckAliasNamespaceSymbol).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(env.lookupVariable(SymbolCatalog.ToImportSymbol).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.IdSymbol).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
}

/// <summary>
/// Same shape as MatchQualifiedName, but the string must hold at least two dots; frames are
/// filtered through label 8.
/// </summary>
public  Flowable MatchClassQualifiedName( Compound exp,  Environment env,  Globals globals) {
 Frame frame=PairFrame.nil;
if(exp!=Compound.nil && exp.cdr==Compound.nil){
 Flowable matches=MatchClassQualifiedNameArgument(exp.car, frame, env, globals);
return matches.flatmap(new GenericInternalFunction(this, 8, new object[]{env, globals}));
}
return KStream.theEmptyStream;
}

public  Flowable ClassQualifiedNameCondition( Environment env,  Globals globals) {
// Uses the same guard as QualifiedNameCondition, which again tests only ToImport.
return env.lookupVariable(SymbolCatalog.SegmentIncludesSymbol).apply(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.ToImportSymbol).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ListOfNamespacesToUseReversedSymbol).crossCons(Compound.nil)), null, globals);
}

public  Flowable MatchClassQualifiedNameArgument( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
return MatchClassQualifiedNameString(exp,cframe,env,globals);
}

public  Flowable MatchClassQualifiedNameString( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
if((exp) is StringAtom) {
return MatchClassQualifiedNameChars(((StringAtom)exp).toCharList(), cframe, env, globals);
}
return KStream.theEmptyStream;
}

public  Flowable MatchClassQualifiedNameChars( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
return MatchClassQualifiedNameId(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds Id before the first dot, as MatchQualifiedNameId does; label 6 resumes the scan at later
/// dots. For "A.B.C" this gives Id="A", Class="B", ToImport="C" and nothing else, since "A.B"
/// leaves no second dot.
/// </summary>
public  Flowable MatchClassQualifiedNameId( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
 Frame fcframe=cframe;
 Flowable fmr=null;
 SegmentAtom s= new  SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new  Binding(SymbolCatalog.IdSymbol,s));
while(exp!=Compound.nil){
if((fmr=MatchClassQualifiedNameFirstDot(exp,cframe,env,globals))!=KStream.theEmptyStream){
return fmr.interleave(new GenericPromise(this, 6, new object[]{exp, iseg, fcframe, env, globals}));
}
exp=exp.cdr;
s.setEnd(exp);
}
return MatchClassQualifiedNameFirstDot(exp, cframe, env, globals);
}

public  Flowable MatchClassQualifiedNameFirstDot( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if(exp!=Compound.nil && exp.car.equalp((Sexp)UpgradeSymbolTable.DotCharacter)){
exp=exp.cdr;
}
else {
return KStream.theEmptyStream;
}
return MatchClassQualifiedNameClass(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds Class from just after the first dot up to a second dot, and uses label 5 to try later
/// second dots. For "A.B.C.D" with Id="A" this gives Class="B" and then Class="B.C".
/// </summary>
public  Flowable MatchClassQualifiedNameClass( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
 Frame fcframe=cframe;
 Flowable fmr=null;
 SegmentAtom s= new  SegmentAtom(iseg,exp);
cframe=cframe.addBinding(new  Binding(SymbolCatalog.ClassSymbol,s));
while(exp!=Compound.nil){
if((fmr=MatchClassQualifiedNameSecondDot(exp,cframe,env,globals))!=KStream.theEmptyStream){
return fmr.interleave(new GenericPromise(this, 5, new object[]{exp, iseg, fcframe, env, globals}));
}
exp=exp.cdr;
s.setEnd(exp);
}
// Here exp is nil, so this returns the empty stream: no second dot means no match for this Id.
return MatchClassQualifiedNameSecondDot(exp, cframe, env, globals);
}

public  Flowable MatchClassQualifiedNameSecondDot( Compound exp,  Frame cframe,  Environment env,  Globals globals) {
if(exp!=Compound.nil && exp.car.equalp((Sexp)UpgradeSymbolTable.DotCharacter)){
exp=exp.cdr;
}
else {
return KStream.theEmptyStream;
}
return MatchClassQualifiedNameRest(exp, exp, cframe, env, globals);
}

public  Flowable MatchClassQualifiedNameRest( Compound exp,  Compound iseg,  Frame cframe,  Environment env,  Globals globals) {
// ToImport is the rest of the string after the second dot.
return cframe=cframe.addBinding(new  Binding(SymbolCatalog.ToImportSymbol,new  SegmentAtom(exp,Compound.nil)));
}

public  Flowable CheckClassQualifiedNameAlias( Environment env,  Globals globals) {
// Like CheckQualifiedNameAlias, but the second name is rebuilt as Id, a dot and Class before it is
// reversed and turned into a String.
return env.lookupVariable(SymbolCatalog.CheckAliasNamespaceSymbol).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(env.lookupVariable(SymbolCatalog.ToImportSymbol).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.StringSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentReverseSymbol).apply(env.lookupVariable(SymbolCatalog.SegmentSymbol).apply(env.lookupVariable(SymbolCatalog.IdSymbol).crossAppend(((Sexp)UpgradeSymbolTable.DotCharacter).crossCons(env.lookupVariable(SymbolCatalog.ClassSymbol).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
}

/// <summary>
/// Matches exactly one argument of any kind and binds it to Anyother; it has no guard.
/// </summary>
public  Flowable MatchAnyOther( Compound exp,  Environment env,  Globals globals) {
 Frame frame=PairFrame.nil;
if(exp!=Compound.nil && exp.cdr==Compound.nil){
frame=frame.addBinding(new  Binding(SymbolCatalog.AnyotherSymbol,exp.car));
return frame;
}
return KStream.theEmptyStream;
}

public  Flowable ReverseAnyOther( Environment env,  Globals globals) {
// Body: applies ReverseStrings to the bound Anyother value.
return env.lookupVariable(SymbolCatalog.ReverseStringsSymbol).apply(env.lookupVariable(SymbolCatalog.AnyotherSymbol).crossCons(Compound.nil), null, globals);
}

/// <summary>
/// Needs exactly two arguments. The first is dropped without being inspected, and the second binds
/// nothing, so the match is the empty frame if the guard passes.
/// </summary>
public  Flowable MatchSkipCutArguments( Compound exp,  Environment env,  Globals globals) {
 Frame frame=PairFrame.nil;
if(exp!=Compound.nil){
exp=exp.cdr;
}
else {
return KStream.theEmptyStream;
}
if(exp!=Compound.nil && exp.cdr==Compound.nil){
return GuardSkipCut(MatchSkipCutArgument(exp.car, frame, env, globals), env, globals);
}
return KStream.theEmptyStream;
}

/// <summary>
/// Adjoins the frame to env and runs SkipCutCondition. An empty condition gives no result. A single
/// non-FALSE value keeps the frame, and a single FALSE drops it. A stream with several values
/// yields the frame once per non-FALSE value through label 3.
/// </summary>
public  Flowable GuardSkipCut( Flowable matchresult,  Environment env,  Globals globals) {
 Flowable track;
if(matchresult==KStream.theEmptyStream){
return KStream.theEmptyStream;
}
track=null;
track=SkipCutCondition(env.adjoin((Frame)matchresult), globals);
if(track==KStream.theEmptyStream){
track=KStream.theEmptyStream;
}
else if(track.isSingletonStream()){
if(track!=Globals.FALSE){
track=matchresult;
}
else {
track=KStream.theEmptyStream;
}
}
else {
track=track.flatmap(new GenericInternalFunction(this, 3, new object[]{matchresult}));
}
return track;
}

public  Flowable SkipCutCondition( Environment env,  Globals globals) {
// Evaluates IsDesignMode or AvoidCutNamespaces or not GeneratingRescue, from left to right,
// through labels 2, 1 and 0. A later part is looked up only when the earlier one is FALSE.
return env.lookupVariable(SymbolCatalog.IsDesignModeSymbol).flatmap(new GenericInternalFunction(this, 2, new object[]{env, globals}));
}

public  Flowable MatchSkipCutArgument( Sexp exp,  Frame cframe,  Environment env,  Globals globals) {
return cframe;
}

public  Flowable OrAvoidCutNamespaces( Sexp arg,  Environment env,  Globals globals) {
// A value that is still symbolic cannot be tested, so evaluation stops with an exception.
if(arg.symbolicP()){
throw new UnknownErrorException("Condition not reducible to constant");
}
if(arg==Globals.FALSE){
return env.lookupVariable(SymbolCatalog.AvoidCutNamespacesSymbol).flatmap(new GenericInternalFunction(this, 1, new object[]{env, globals}));
}
return arg;
}

public  Flowable OrNotGeneratingRescue( Sexp arg,  Environment env,  Globals globals) {
if(arg.symbolicP()){
throw new UnknownErrorException("Condition not reducible to constant");
}
if(arg==Globals.FALSE){
// The head of GeneratingRescue is negated: any value other than FALSE becomes FALSE, and FALSE
// becomes TRUE.
return (((env.lookupVariable(SymbolCatalog.GeneratingRescueSymbol).getHead()!=Globals.FALSE)?(Flowable)Globals.FALSE:Globals.TRUE)).flatmap(new GenericInternalFunction(this, 0, new object[]{env, globals}));
}
return arg;
}

/// <summary>
/// Last link of the chain: it passes the value through after the same symbolic check.
/// </summary>
public  Flowable EndSkipCutCondition( Sexp arg,  Environment env,  Globals globals) {
if(arg.symbolicP()){
throw new UnknownErrorException("Condition not reducible to constant");
}
if(arg==Globals.FALSE){
return Globals.FALSE;
}
return arg;
}

public  Flowable EmptyResult( Environment env,  Globals globals) {
// The skip-cut relation succeeds with nil as its body value.
return Compound.nil;
}

/// <summary>
/// Continuation dispatch. Labels 13, 9 and 4 run a body for one frame in Callx mode, 12 and 8 run
/// guards, and 11, 7 and 3 keep a frame for each non-FALSE guard value. Labels 10, 6 and 5 resume
/// the dot scans, and 2, 1 and 0 step through the skip-cut condition.
/// </summary>
public override  Flowable call(int label, object[] state, Sexp arg) {
 Flowable ret = null;


 Flowable track;
switch(label) {
case 13:
// Uses the closure's own env field, not saved state, extended with the head of the incoming frame.
InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
 return CheckQualifiedNameAlias(InternalFunction.addjoinresult, ((Globals)state[0]));
case 12:
track=null;
// Same guard logic as GuardSkipCut, but the frame arrives as arg, and the environment and globals
// come from state.
track=QualifiedNameCondition(((Environment)state[0]).adjoin((Frame)(object)arg),((Globals)state[1]));
if(track==KStream.theEmptyStream){
ret=KStream.theEmptyStream;
}
else if(track.isSingletonStream()){
if(track!=Globals.FALSE){
return arg;
}
ret=KStream.theEmptyStream;
}
else {
return track.flatmap(new GenericInternalFunction(this, 11, new object[]{arg}));
}
break;
case 11:
// state[0] holds the frame that was saved when the guard was split into several values.
if(arg!=Globals.FALSE){
ret=((Flowable)state[0]);
}
else {
return KStream.theEmptyStream;
}
break;
case 10:
// Restarts the Id scan one character past the dot found earlier, keeping the original start and
// frame, so Id grows to include that dot.
ret=MatchQualifiedNameId(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
break;
case 9:
InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
 return CheckClassQualifiedNameAlias(InternalFunction.addjoinresult, ((Globals)state[0]));
case 8:
track=null;
track=ClassQualifiedNameCondition(((Environment)state[0]).adjoin((Frame)(object)arg),((Globals)state[1]));
if(track==KStream.theEmptyStream){
ret=KStream.theEmptyStream;
}
else if(track.isSingletonStream()){
if(track!=Globals.FALSE){
return arg;
}
ret=KStream.theEmptyStream;
}
else {
return track.flatmap(new GenericInternalFunction(this, 7, new object[]{arg}));
}
break;
case 7:
if(arg!=Globals.FALSE){
ret=((Flowable)state[0]);
}
else {
return KStream.theEmptyStream;
}
break;
case 6:
ret=MatchClassQualifiedNameId(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
break;
case 5:
// Restarts the Class scan past the earlier second dot while keeping Id's binding in the saved
// frame.
ret=MatchClassQualifiedNameClass(((Compound)state[0]).cdr, ((Compound)state[1]), ((Frame)state[2]), ((Environment)state[3]), ((Globals)state[4]));
break;
case 4:
InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
 return EmptyResult(InternalFunction.addjoinresult, ((Globals)state[0]));
case 3:
if(arg!=Globals.FALSE){
ret=((Flowable)state[0]);
}
else {
return KStream.theEmptyStream;
}
break;
case 2:
ret=OrAvoidCutNamespaces(arg, ((Environment)state[0]), ((Globals)state[1]));
break;
case 1:
ret=OrNotGeneratingRescue(arg, ((Environment)state[0]), ((Globals)state[1]));
break;
case 0:
ret=EndSkipCutCondition(arg, ((Environment)state[0]), ((Globals)state[1]));
break;
}
return ret;
}


/// <summary>
/// Selects the relation: 3 is qualified name, 2 is class-qualified name, 1 is any-other and 0 is
/// skip-cut.
/// </summary>
public  int closureid = 0;
public  StreamQueryClosure(int cid,Environment env,Globals globals) : base(env) 
{closureid=cid;
    }
/// <summary>
/// When exp is the Callx operator symbol, every matching frame is run through its body as a stream.
/// Otherwise only the first frame's body is evaluated.
/// </summary>
public override    Flowable apply(Compound args,Flowable exp,Globals globals)
{ Flowable ret=null;
 Flowable track=null;
switch(closureid) {
case 3:
track=MatchQualifiedName(args, env, globals);
if(track!=KStream.theEmptyStream){
if(exp!=SymbolCatalog.CallxOperatorSymbol){
ret=CheckQualifiedNameAlias(env.adjoin((Frame)(object)track.getHead()), globals);
}
else {
ret=track.flatmap(new GenericInternalFunction(this, 13, new object[]{globals}));
}
}
break;
case 2:
track=MatchClassQualifiedName(args, env, globals);
if(track!=KStream.theEmptyStream){
if(exp!=SymbolCatalog.CallxOperatorSymbol){
ret=CheckClassQualifiedNameAlias(env.adjoin((Frame)(object)track.getHead()), globals);
}
else {
ret=track.flatmap(new GenericInternalFunction(this, 9, new object[]{globals}));
}
}
break;
case 1:
// MatchAnyOther has no Callx branch, so even in Callx mode only the first frame is used.
track=MatchAnyOther(args, env, globals);
if(track!=KStream.theEmptyStream){
ret=ReverseAnyOther(env.adjoin((Frame)(object)track.getHead()), globals);
}
break;
case 0:
track=MatchSkipCutArguments(args, env, globals);
if(track!=KStream.theEmptyStream){
if(exp!=SymbolCatalog.CallxOperatorSymbol){
ret=EmptyResult(env.adjoin((Frame)(object)track.getHead()), globals);
}
else {
ret=track.flatmap(new GenericInternalFunction(this, 4, new object[]{globals}));
}
}
break;
}
// A failed match yields the empty stream in Callx mode. A symbol exp is returned as it stands, and
// any other exp raises OutOfTheLanguageException.
if(track==KStream.theEmptyStream){
if(exp==SymbolCatalog.CallxOperatorSymbol){
ret=KStream.theEmptyStream;
}
else if((exp) is SymbolAtom){
ret=exp;
}
else {
throw new OutOfTheLanguageException(exp);
}
}
return ret;
}
public override    ClosureAtom getcopy(Environment env)
{
// Keeps the same closureid but binds the copy to the given environment; the constructor ignores
// globals, so passing null loses nothing.
return new StreamQueryClosure(closureid, env, null);
     }
}
}
