/*
 * Implements four rewrite rules over lists of syntax terms, one per closure id. Each rule matches
 * its argument list, binds the parts into a frame and builds a replacement term from those
 * bindings. apply picks the rule by closureid and runs its binder. On success it either evaluates
 * the rule's builder in the closure environment extended with the first frame, or, when called
 * with CallXOperatorSymbol, runs the builder for every matching frame through call. The nested
 * ClauseMatcher and GuardedMatcher check one argument against a fixed shape of ForEach terms and
 * add bindings such as Type, Group, E, St and Stat that the builders later look up. When no rule
 * matches, a symbol input is returned unchanged, CallX input yields the empty stream and anything
 * else raises OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Tfmfdujwf_Svmft_TfmSvmft_WbsJoGps_mtq
{
/// <summary>
/// One closure class serves four rules, and closureid chooses the binder and builder that apply
/// runs. Matching methods return a frame, a stream of frames or KStream.theEmptyStream, and apply
/// treats identity with theEmptyStream as failure.
/// </summary>
[Serializable]
public class PatternRuleClosure : ClosureAtom
{
/// <summary>
/// Rule 3 binder: accepts exactly two arguments. The first is bound to VarName; the second must fit
/// ClauseMatcher's ForEach shape, which adds Type, E, St and Stat. Zero, one or three arguments
/// yield the empty stream.
/// </summary>
public Flowable MatchSingleVariable (Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if(exp != Compound.nil){
	frame = frame.addBinding(new Binding(LispSymbols.VarNameSymbol, exp.car));
	exp = exp.cdr;
}
else{
return KStream.theEmptyStream;
}
if(exp!= Compound.nil  &&  exp.cdr == Compound.nil){
		// The second argument is matched with a ClauseMatcher list, and each resulting frame is
		// passed to a SchMatcherInternalFunction built with SchSymbol, the same matcher list and
		// the same argument; the builder later reads SchSymbol from the adjoined frame.
		return new MatchSchArgs().apply( new SchMatcherFuncList(new ClauseMatcher(env), (SchMatcherFuncList) null) ,exp.car, frame, env, globals)
 .flatmap (new SchMatcherInternalFunction (LispSymbols.SchSymbol, new SchMatcherFuncList(new ClauseMatcher(env), (SchMatcherFuncList) null), exp.car, env));
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Rule 3 builder: produces ChangeForEachType(VarName, Caret(Sch,
/// ForEach(ForControl(ForElem(Id(VarName), SetCorrectTypeInFor(Type)), E, St...), Stat...))). The
/// matched element type is wrapped in SetCorrectTypeInFor while the loop is rebuilt from its
/// bindings; St and Stat are segment bindings, so they are spliced in with crossAppend rather than
/// added as one element.
/// </summary>
public Flowable BuildExpansion (Environment env, Globals globals) {
return env.lookupVariable(LispSymbols.ChangeForEachTypeSymbol).apply( env.lookupVariable(LispSymbols.VarNameSymbol).crossCons( env.lookupVariable(LispSymbols.CaretSymbol).apply( env.lookupVariable(LispSymbols.SchSymbol).crossCons( env.lookupVariable(LispSymbols.ForEachSymbol).apply( env.lookupVariable(LispSymbols.ForControlSymbol).apply( env.lookupVariable(LispSymbols.ForElemSymbol).apply( env.lookupVariable(LispSymbols.IdSymbol).apply( env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(Compound.nil),(Flowable) null, globals).crossCons( env.lookupVariable(LispSymbols.SetCorrectTypeInForSymbol).apply( env.lookupVariable(LispSymbols.TypeSymbol).crossCons(Compound.nil),(Flowable) null, globals).crossCons(Compound.nil)),(Flowable) null, globals).crossCons( env.lookupVariable(LispSymbols.ESymbol).crossCons( env.lookupVariable(LispSymbols.StSymbol).crossAppend(Compound.nil))),(Flowable) null, globals).crossCons( env.lookupVariable(LispSymbols.StatSymbol).crossAppend(Compound.nil)),(Flowable) null, globals).crossCons(Compound.nil)),(Flowable) null, globals).crossCons(Compound.nil)),(Flowable) null, globals);
}
/// <summary>
/// Rule 2 binder: succeeds only on exactly two arguments, binding VarName and Code; any other
/// length, including zero, gives the empty stream.
/// </summary>
public Flowable BindPairArguments (Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if(exp.Length() == 2){
	frame = frame.addBinding(new Binding(LispSymbols.VarNameSymbol, exp.car));
	exp = exp.cdr;
	frame = frame.addBinding(new Binding(LispSymbols.CodeSymbol, exp.car));
	exp = exp.cdr;
	return frame;
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Rule 2 builder: the result is just the Code binding, so the VarName argument does not appear in
/// the output.
/// </summary>
public Flowable ReturnSecondBinding (Environment env, Globals globals) {
return env.lookupVariable(LispSymbols.CodeSymbol);
}
/// <summary>
/// Rule 1 binder: binds VarName and Type from the first two arguments, matches the third with
/// GuardedMatcher, which binds Group and Stat, and hands what is left to MatchLiteralFrame through
/// label 0 of call. Fewer than three arguments return the empty stream early.
/// </summary>
public Flowable MatchThreeArguments (Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if(exp != Compound.nil){
	frame = frame.addBinding(new Binding(LispSymbols.VarNameSymbol, exp.car));
	exp = exp.cdr;
}
else{
return KStream.theEmptyStream;
}
if(exp!= Compound.nil){
	frame = frame.addBinding(new Binding(LispSymbols.TypeSymbol, exp.car));
	exp = exp.cdr;
}
else{
return KStream.theEmptyStream;
}
if(exp!= Compound.nil){
		// The stages run in this order because MatchLiteralFrame compares against the Group
		// binding that only GuardedMatcher produces.
		return new MatchSchArgs().apply( new SchMatcherFuncList(new GuardedMatcher(env), (SchMatcherFuncList) null) ,exp.car, frame, env, globals)
 .flatmap (new SchMatcherInternalFunction (LispSymbols.SchSymbol, new SchMatcherFuncList(new GuardedMatcher(env), (SchMatcherFuncList) null), exp.car, env))
.flatmap (new GenericInternalFunction(this,0,new object[]{exp.cdr, env, globals}));
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Continuation for rule 1: the remaining list must hold exactly one element, equal to the first
/// value bound to Group. For example, args (v T (ForEach (Id v) g s1 s2) g) pass; a final h instead
/// of g, or any extra element, fails.
/// </summary>
public Flowable MatchLiteralFrame (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil
&& exp.cdr == Compound.nil
&& cframe.getBinding(LispSymbols.GroupSymbol).firstValue().equalp(exp.car)){
	return cframe;
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Rule 1 builder: produces ChangeForEach(VarName, Type, Caret(Sch, ForEach(ForElem(Id(VarName),
/// Type), Group, Stat...)), Group), so the group expression appears both inside the rebuilt loop
/// and as a separate trailing argument.
/// </summary>
public Flowable BuildLiteralExpansion (Environment env, Globals globals) {
return env.lookupVariable(LispSymbols.ChangeForEachSymbol).apply( env.lookupVariable(LispSymbols.VarNameSymbol).crossCons( env.lookupVariable(LispSymbols.TypeSymbol).crossCons( env.lookupVariable(LispSymbols.CaretSymbol).apply( env.lookupVariable(LispSymbols.SchSymbol).crossCons( env.lookupVariable(LispSymbols.ForEachSymbol).apply( env.lookupVariable(LispSymbols.ForElemSymbol).apply( env.lookupVariable(LispSymbols.IdSymbol).apply( env.lookupVariable(LispSymbols.VarNameSymbol).crossCons(Compound.nil),(Flowable) null, globals).crossCons( env.lookupVariable(LispSymbols.TypeSymbol).crossCons(Compound.nil)),(Flowable) null, globals).crossCons( env.lookupVariable(LispSymbols.GroupSymbol).crossCons( env.lookupVariable(LispSymbols.StatSymbol).crossAppend(Compound.nil))),(Flowable) null, globals).crossCons(Compound.nil)),(Flowable) null, globals).crossCons( env.lookupVariable(LispSymbols.GroupSymbol).crossCons(Compound.nil)))),(Flowable) null, globals);
}
/// <summary>
/// Rule 0 binder: exactly four arguments, bound by position to VarName, Type, Code and Group; other
/// lengths give the empty stream.
/// </summary>
public Flowable BindFourArguments (Compound exp, Environment env, Globals globals) {
Frame frame = PairFrame.nil;
if(exp.Length() == 4){
	frame = frame.addBinding(new Binding(LispSymbols.VarNameSymbol, exp.car));
	exp = exp.cdr;
	frame = frame.addBinding(new Binding(LispSymbols.TypeSymbol, exp.car));
	exp = exp.cdr;
	frame = frame.addBinding(new Binding(LispSymbols.CodeSymbol, exp.car));
	exp = exp.cdr;
	frame = frame.addBinding(new Binding(LispSymbols.GroupSymbol, exp.car));
	exp = exp.cdr;
	return frame;
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Rule 0 builder: applies RemoveDecl to the list (VarName Code); the Type and Group bindings are
/// not read.
/// </summary>
public Flowable BuildPairExpansion (Environment env, Globals globals) {
return env.lookupVariable(LispSymbols.RemoveDeclSymbol).apply( env.lookupVariable(LispSymbols.VarNameSymbol).crossCons( env.lookupVariable(LispSymbols.CodeSymbol).crossCons(Compound.nil)),(Flowable) null, globals);
}
/// <summary>
/// Continuation entry called by GenericInternalFunction with the label given at its creation.
/// Labels 2 and 1 serve apply's CallX mode for rules 3 and 1, and label 0 finishes rule 1 matching.
/// Unknown labels return null.
/// </summary>
public override Flowable call(int label, Object[] state, Sexp arg)
{
Flowable result = null;
switch(label){
case 2:
// The extended environment is stored in the static InternalFunction.addjoinresult before use, so
// that field is overwritten by every closure that writes it; the builder receives it as its
// environment.
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = BuildExpansion (InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 1:
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = BuildLiteralExpansion (InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 0:
// state holds the unmatched rest of the argument list, the environment and globals captured by
// MatchThreeArguments; arg is the frame produced by the earlier stages.
result = MatchLiteralFrame((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
break;
default:
break;
}
return result;
}
/// <summary>
/// Selects the rule in apply: 3, 2, 1 or 0. With any other value no branch runs, tmpargs and result
/// stay null, and apply returns null.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is not kept; the environment goes to ClosureAtom and is the env that apply later extends
/// with matched frames.
/// </summary>
public PatternRuleClosure(int cid, Environment env, Globals globals) : base(env)
{
closureid = cid;
}
/// <summary>
/// exp acts as a mode flag. CallXOperatorSymbol asks for a stream of results, one per matching
/// frame. Any other value takes only the first frame and, if matching fails, is itself the fallback
/// result.
/// </summary>
public override Flowable apply (Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable tmpargs = null;
switch(closureid) {
case 3:
tmpargs = this.MatchSingleVariable ((Compound)args, env, globals);
if (!(tmpargs == KStream.theEmptyStream))
{
// Outside CallX mode only the head of a possibly multi-frame match stream is used.
if (!(exp == LispSymbols.CallXOperatorSymbol))
{
result = this.BuildExpansion ( env.adjoin((Frame)tmpargs.getHead()), globals);
}
else
{
// CallX mode defers the build to call label 2, which runs once for each frame the stream yields.
result = tmpargs.flatmap(new GenericInternalFunction(this, 2,new object[]{globals}));
}
}
break;
case 2:
tmpargs = this.BindPairArguments ((Compound)args, env, globals);
if (!(tmpargs == KStream.theEmptyStream))
{
result = this.ReturnSecondBinding ( env.adjoin((Frame)tmpargs.getHead()), globals);
}

break;
case 1:
tmpargs = this.MatchThreeArguments ((Compound)args, env, globals);
if (!(tmpargs == KStream.theEmptyStream))
{
if (!(exp == LispSymbols.CallXOperatorSymbol))
{
result = this.BuildLiteralExpansion ( env.adjoin((Frame)tmpargs.getHead()), globals);
}
else
{
result = tmpargs.flatmap(new GenericInternalFunction(this, 1,new object[]{globals}));
}
}
break;
case 0:
tmpargs = this.BindFourArguments ((Compound)args, env, globals);
if (!(tmpargs == KStream.theEmptyStream))
{
result = this.BuildPairExpansion ( env.adjoin((Frame)tmpargs.getHead()), globals);
}
break;
default:
break;
}
// tmpargs is compared by identity with the shared empty stream, so the fallback applies only when
// the binder itself reported failure.
if (tmpargs == KStream.theEmptyStream)
{
if(exp == LispSymbols.CallXOperatorSymbol) {
   result = KStream.theEmptyStream;
} else if(exp is SymbolAtom) {
   // A symbol that no rule rewrites is returned unchanged.
   result = exp;
} else {
   // Any other non-matching, non-CallX input is rejected with an exception carrying that input.
   throw new OutOfTheLanguageException(exp);
}
}
return result;
}
/// <summary>
/// Copies the rule onto another environment by reusing closureid; globals is passed as null since
/// the constructor does not read it.
/// </summary>
public override ClosureAtom getcopy (Environment env){
return new PatternRuleClosure (closureid, env, null);
}
/// <summary>
/// Matches ForEach(ForControl(ForElem(Id(v), T), E, St...), Stat...), where v must equal the
/// VarName already in the frame and T must not be Integer(), Long() or Double(). Each step checks
/// the first argument and passes the rest to a labelled continuation in call.
/// </summary>
[Serializable]
public class ClauseMatcher : SchMatcherFunc {
private Environment env = null;
public ClauseMatcher (Environment e){
env = e;}
public Flowable MatchTailPattern (Sexp exp, Frame cframe, Environment env, Globals globals) {
// The code treats a null result from wfeFunctorCheckExpression as "not this functor"; otherwise it
// uses the cdr of the returned compound as the argument list.
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ForEachSymbol)) != null){
return MatchSequenceTail(((Compound)exp).cdr, cframe, env, globals);
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// The first ForEach argument must be a ForControl form; the remaining arguments go to label 4,
/// which binds them all as Stat. An empty argument list fails.
/// </summary>
public Flowable MatchSequenceTail (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil){
return MatchWrappedSequence(exp.car, cframe, env, globals).flatmap (new GenericInternalFunction(this,4,new object[]{exp.cdr, env, globals}));
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Binds the whole remainder, possibly empty, as the Stat segment, so this step never fails.
/// </summary>
public Flowable MatchWholeSegment (Compound exp, Frame cframe, Environment env, Globals globals) {
return BindSegmentRest(exp, exp, cframe, env, globals);
}
public Flowable BindSegmentRest (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(LispSymbols.StatSymbol, new SegmentAtom( exp, Compound.nil)));
}
public Flowable MatchWrappedSequence (Sexp exp, Frame cframe, Environment env, Globals globals) {
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ForControlSymbol)) != null){
return MatchSequenceHead(((Compound)exp).cdr, cframe, env, globals);
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// ForControl needs at least one argument, a ForElem form; what follows goes to label 3 for E and
/// St.
/// </summary>
public Flowable MatchSequenceHead (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil){
return MatchCallForm(exp.car, cframe, env, globals).flatmap (new GenericInternalFunction(this,3,new object[]{exp.cdr, env, globals}));
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Needs at least one more element. It becomes E, and everything after it becomes the St segment,
/// so ForControl(ForElem(...)) with nothing after the ForElem fails.
/// </summary>
public Flowable MatchPrefixVariable (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil){
	cframe = cframe.addBinding(new Binding(LispSymbols.ESymbol, exp.car));
	exp = exp.cdr;
}
else{
return KStream.theEmptyStream;
}
return BindPrefixSegment(exp, exp, cframe, env, globals);
}
public Flowable BindPrefixSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(LispSymbols.StSymbol, new SegmentAtom( exp, Compound.nil)));
}
public Flowable MatchCallForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ForElemSymbol)) != null){
return MatchCallArgs(((Compound)exp).cdr, cframe, env, globals);
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// ForElem's first argument must be Id(v); the rest goes to label 2, which requires exactly one
/// element, the type.
/// </summary>
public Flowable MatchCallArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil){
return MatchOperandForm(exp.car, cframe, env, globals).flatmap (new GenericInternalFunction(this,2,new object[]{exp.cdr, env, globals}));
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// The type slot must be the only remaining element. It is bound as Type only when
/// MatchWithInterleave finds none of Integer(), Long() or Double(). For example, ForElem(Id(i),
/// Integer()) fails, while ForElem(Id(i), Object()) binds Type to Object().
/// </summary>
public Flowable MatchPairedVariable (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil  &&  exp.cdr == Compound.nil){
	if((MatchWithInterleave(exp.car, cframe, env, globals)!=KStream.theEmptyStream)){
		return KStream.theEmptyStream;
	}
	else{
		cframe = cframe.addBinding(new Binding(LispSymbols.TypeSymbol, exp.car));
		return cframe;
	}
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Tries Integer() at once, then Long() through promise label 1 and Double() through label 0,
/// interleaving the three results; a match on any one of them makes the result non-empty.
/// </summary>
public Flowable MatchWithInterleave (Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame lf = cframe;
Flowable valtoadd = null;
valtoadd = MatchLeadingForm(exp, cframe, env, globals);
return valtoadd.interleave(new GenericPromise(this,1,new object[]{exp, lf, env, globals}));
}
public Flowable MatchEmptyForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchTerminalForm(exp, cframe, env, globals);
}
public Flowable MatchInterleaved (Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchDelimitedForm(exp, cframe, env, globals);
}
/// <summary>
/// Each of the three type checks accepts its functor only with no arguments and then returns the
/// frame unchanged.
/// </summary>
public Flowable MatchTerminalForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.DoubleSymbol)) != null){
return MatchEndOfList(((Compound)exp).cdr, cframe, env, globals);
}
else{
	return KStream.theEmptyStream;
}
}
public Flowable MatchEndOfList (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil){
return cframe;
}
else{
	return KStream.theEmptyStream;
}
}
public Flowable MatchDelimitedForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.LongSymbol)) != null){
return MatchDelimitedEnd(((Compound)exp).cdr, cframe, env, globals);
}
else{
	return KStream.theEmptyStream;
}
}
public Flowable MatchDelimitedEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil){
return cframe;
}
else{
	return KStream.theEmptyStream;
}
}
public Flowable MatchLeadingForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IntegerSymbol)) != null){
return MatchLeadingEnd(((Compound)exp).cdr, cframe, env, globals);
}
else{
	return KStream.theEmptyStream;
}
}
public Flowable MatchLeadingEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp == Compound.nil){
return cframe;
}
else{
	return KStream.theEmptyStream;
}
}
public Flowable MatchOperandForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdSymbol)) != null){
return MatchOperandEnd(((Compound)exp).cdr, cframe, env, globals);
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Id must have exactly one argument equal to the first value bound to VarName, which ties the loop
/// variable to the rule's first argument.
/// </summary>
public Flowable MatchOperandEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil
&& exp.cdr == Compound.nil
&& cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car)){
	return cframe;
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Continuations for the nested steps: 4 binds Stat, 3 binds E and St, 2 checks the type slot, and
/// 1 and 0 chain the Long() and Double() checks lazily through promises.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result = null;
switch(label){
case 4:
result = MatchWholeSegment((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
break;
case 3:
result = MatchPrefixVariable ((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
break;
case 2:
result = MatchPairedVariable ((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
break;
case 1:
result = MatchInterleaved ((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]).interleave(new GenericPromise(this,0,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]}));
break;
case 0:
result = MatchEmptyForm ((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
default:
break;
}
return result;
}
/// <summary>
/// Entry point for the matcher list built in MatchSingleVariable; the match starts at the ForEach
/// check.
/// </summary>
public override Flowable match (Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchTailPattern(exp, cframe, env, globals);
}
}
/// <summary>
/// Matches ForEach(Id(v), g, Stat...) with v equal to the VarName binding, binding g as Group and
/// the rest as Stat; at least one argument must follow Id(v).
/// </summary>
[Serializable]
public class GuardedMatcher : SchMatcherFunc {
private Environment env = null;
public GuardedMatcher (Environment e){
env = e;}
public Flowable MatchHeadForm (Sexp exp, Frame cframe, Environment env, Globals globals) {
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.ForEachSymbol)) != null){
return MatchHeadArgs(((Compound)exp).cdr, cframe, env, globals);
}
else{
	return KStream.theEmptyStream;
}
}
public Flowable MatchHeadArgs (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil){
return MatchHeadElement(exp.car, cframe, env, globals).flatmap (new GenericInternalFunction(this,0,new object[]{exp.cdr, env, globals}));
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Reached through label 0 with the arguments after Id(v); an empty rest fails, so ForEach(Id(v))
/// alone does not match.
/// </summary>
public Flowable BindHeadVariable (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil){
	cframe = cframe.addBinding(new Binding(LispSymbols.GroupSymbol, exp.car));
	exp = exp.cdr;
}
else{
return KStream.theEmptyStream;
}
return BindHeadSegment(exp, exp, cframe, env, globals);
}
public Flowable BindHeadSegment (Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
return cframe = cframe.addBinding(new Binding(LispSymbols.StatSymbol, new SegmentAtom( exp, Compound.nil)));
}
public Flowable MatchHeadElement (Sexp exp, Frame cframe, Environment env, Globals globals) {
if( (exp = WfeHelper.wfeFunctorCheckExpression(exp, LispSymbols.IdSymbol)) != null){
return MatchHeadEnd(((Compound)exp).cdr, cframe, env, globals);
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Same rule as in ClauseMatcher: exactly one argument, equal to the first VarName value.
/// </summary>
public Flowable MatchHeadEnd (Compound exp, Frame cframe, Environment env, Globals globals) {
if(exp != Compound.nil
&& exp.cdr == Compound.nil
&& cframe.getBinding(LispSymbols.VarNameSymbol).firstValue().equalp(exp.car)){
	return cframe;
}
else{
	return KStream.theEmptyStream;
}
}
/// <summary>
/// Only label 0 is used, for the arguments after the Id form; other labels return null.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable result = null;
switch(label){
case 0:
result = BindHeadVariable ((Compound)state[0], (Frame) arg, (Environment)state[1], (Globals)state[2]);
break;
default:
break;
}
return result;
}
/// <summary>
/// Entry point for the matcher list built in MatchThreeArguments.
/// </summary>
public override Flowable match (Sexp exp, Frame cframe, Environment env, Globals globals)
{
return MatchHeadForm(exp, cframe, env, globals);
}
}
}
}
