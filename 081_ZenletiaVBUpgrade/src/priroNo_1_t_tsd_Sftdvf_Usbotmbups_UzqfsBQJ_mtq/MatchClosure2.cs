/*
 * Implements a pattern-matching closure whose integer id selects one of four single-argument
 * clauses. Each clause pairs an argument matcher, which yields a frame of bindings, the empty
 * stream, or a lazy stream of frames, with a body evaluated in the closure environment extended by
 * a matched frame. Deferred matching steps are GenericInternalFunction or GenericPromise objects
 * carrying an integer label and a packed state array, and call routes each label back to the
 * matching method. Clauses 0 and 2, when invoked through CallXOperator, run their body once per
 * match instead of only for the first.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
	[System.Serializable]
	public class MatchClosure2 : ClosureAtom
	{
		
		/// <summary>
		/// Picks the clause in apply; only 0 through 3 are handled, and any other id leaves
		/// matchargs and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		
		/// <summary>
		/// The globals argument is not stored, which is why getcopy can pass null.
		/// </summary>
		public MatchClosure2(int cid, Environment env, Globals globals) : base(env)
		{closureid = cid;
		}


		/// <summary>
		/// Zenletia-generated method for the closure invocation
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
Flowable result = null;
Flowable matchargs = null;
// Each case runs its matcher and, on success, evaluates the body with only the head frame of the
// match stream.
switch (closureid) {
case 3:
matchargs = MatchArgs3(args, env, globals);
if (matchargs!=KStream.theEmptyStream){
result = Body3(env.adjoin((Frame)matchargs.getHead()), globals);
}
break;
case 2:
matchargs = MatchArgs2(args, env, globals);
if (matchargs!=KStream.theEmptyStream){
// Under CallXOperator the body runs for every matching frame through continuation label 6, and
// flatmap combines their results.
if (exp!=SymbolCatalog.CallXOperator){
result = Body2(env.adjoin((Frame)matchargs.getHead()), globals);}
else{
result = matchargs.flatmap(new GenericInternalFunction(this, 6, new object[] { globals }));}
}
break;
case 1:
matchargs = MatchArgs1(args, env, globals);
if (matchargs!=KStream.theEmptyStream){
result = Body1(env.adjoin((Frame)matchargs.getHead()), globals);
}
break;
case 0:
matchargs = MatchArgs0(args, env, globals);
if (matchargs!=KStream.theEmptyStream){
if (exp!=SymbolCatalog.CallXOperator){
result = Body0(env.adjoin((Frame)matchargs.getHead()), globals);}
else{
result = matchargs.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));}
}
break;
}
// When matching fails, CallXOperator yields no results, a symbol atom expression is returned
// unchanged, and anything else raises OutOfTheLanguageException.
if (matchargs==KStream.theEmptyStream){
if (exp==SymbolCatalog.CallXOperator){
result = KStream.theEmptyStream;}
else if (exp is SymbolAtom){
result = exp;}
else{
throw new OutOfTheLanguageException(exp);}
}
return result;
}
		
		/// <summary>
		/// The copy keeps the clause id but binds to the given environment.
		/// </summary>
		public override ClosureAtom getcopy(Environment env)
		{
			return new MatchClosure2(closureid, env, null);
		}
		
		public Flowable MatchArgs3(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
// Accepts exactly one argument: for (a), SymbolX is bound to a, while () or (a b) give the empty
// stream. Body3 then returns the argument unchanged.
if (exp!=Compound.nil && exp.cdr==Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX,(Flowable)exp.car));
return cframe;}else{
return KStream.theEmptyStream;}
}
		
		public Flowable Body3(Environment env, Globals globals) {
return env.lookupVariable(SymbolCatalog.SymbolX);
}
		
		public Flowable MatchArgs2(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (exp!=Compound.nil && exp.cdr==Compound.nil) {
return MatchTypeExpression(exp.car, cframe, env, globals);}else{
return KStream.theEmptyStream;}
}
		
		/// <summary>
		/// Tries the IdType shape and the TypeType shape. Label 5 passes each resulting frame to
		/// BindSymb, which binds Symb to the whole argument, so Body2 sees the original expression.
		/// </summary>
		public Flowable MatchTypeExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
Flowable matched = MatchIdTypeOrTypeType(exp, cframe, env, globals);
return matched.flatmap(new GenericInternalFunction(this, 5, new object[] { exp, env, globals }));
}
		
		public Flowable BindSymb(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Symb,(Flowable)exp));
return cframe;
}
		
		public Flowable MatchIdTypeOrTypeType(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame startframe = cframe;
Flowable first = MatchIdType(exp, cframe, env, globals);
// The TypeType alternative sits behind a label 4 promise, so it is computed only when the
// interleaved stream asks for it.
return first.interleave(new GenericPromise(this, 4, new object[] { exp, startframe, env, globals }));
}
		
		public Flowable MatchTypeTypeAlternative(Sexp exp, Frame cframe, Environment env, Globals globals) {
return MatchTypeType(exp, cframe, env, globals);
}
		
		public Flowable MatchTypeType(Sexp exp, Frame cframe, Environment env, Globals globals) {
// The helper returns the expression when its functor is TypeType and null otherwise; the cdr is
// the argument list after the functor.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.TypeType))!=null) {
return MatchTypeTypeArgs(((Compound)exp).cdr, cframe, env, globals);}else{
return KStream.theEmptyStream;}
}
		
		public Flowable MatchTypeTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
return MatchTypeTypeSegment(exp, exp, cframe, env, globals);
}
		
		/// <summary>
		/// Walks the arguments left to right, threading the frame. Because element matching returns
		/// the frame unchanged, every element is accepted and the loop ends at nil with the
		/// starting frame. An empty element result ends with a non-nil list, giving the empty
		/// stream. A multi-frame result resumes through label 3 with the remaining list for each
		/// frame.
		/// </summary>
		public Flowable MatchTypeTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable result = null;
Frame lastframe = cframe;
while (exp!=Compound.nil){
result = MatchTypeTypeElement(exp.car, lastframe, env, globals);
if (result==KStream.theEmptyStream){
return EndTypeTypeSegment(exp, cframe, env, globals);}
exp = exp.cdr;
if (result.isSingletonStream()){
lastframe = (Frame)result.getHead();
}
else{
return result.flatmap(new GenericInternalFunction(this, 3, new object[] { exp, iseg, env, globals }));}}
return EndTypeTypeSegment(exp, cframe, env, globals);
}
		
		public Flowable MatchTypeTypeElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe;
}
		
		public Flowable EndTypeTypeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp==Compound.nil){
return cframe;
}
else{
return KStream.theEmptyStream;}
}
		
		public Flowable MatchIdType(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolCatalog.IdType))!=null) {
return MatchIdTypeArgs(((Compound)exp).cdr, cframe, env, globals);}else{
return KStream.theEmptyStream;}
}
		
		public Flowable MatchIdTypeArgs(Compound exp, Frame cframe, Environment env, Globals globals) {
return MatchIdTypeSegment(exp, exp, cframe, env, globals);
}
		
		/// <summary>
		/// Mirrors the TypeType segment walk, using label 2 to resume with each frame.
		/// </summary>
		public Flowable MatchIdTypeSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Flowable result = null;
Frame lastframe = cframe;
while (exp!=Compound.nil){
result = MatchIdTypeElement(exp.car, lastframe, env, globals);
if (result==KStream.theEmptyStream){
return EndIdTypeSegment(exp, cframe, env, globals);}
exp = exp.cdr;
if (result.isSingletonStream()){
lastframe = (Frame)result.getHead();
}
else{
return result.flatmap(new GenericInternalFunction(this, 2, new object[] { exp, iseg, env, globals }));}}
return EndIdTypeSegment(exp, cframe, env, globals);
}
		
		public Flowable MatchIdTypeElement(Sexp exp, Frame cframe, Environment env, Globals globals) {
return cframe;
}
		
		public Flowable EndIdTypeSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp==Compound.nil){
return cframe;
}
else{
return KStream.theEmptyStream;}
}
		
		public Flowable Body2(Environment env, Globals globals) {
// Fetches the executable bound to BoundTo in the primitives symbol table and applies it to the
// one-element list holding Symb.
return MUtils.the_sexecuting(SymbolCatalog.BoundTo,env.lookupVariable(SymbolCatalog.PrimitivesSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Symb).crossCons((Flowable)Compound.nil),(Flowable)null, globals);
}
		
		public Flowable MatchArgs1(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (exp!=Compound.nil && exp.cdr==Compound.nil) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.SymbolX,(Flowable)exp.car));
return cframe;}else{
return KStream.theEmptyStream;}
}
		
		public Flowable Body1(Environment env, Globals globals) {
return env.lookupVariable(SymbolCatalog.SymbolX);
}
		
		public Flowable MatchArgs0(Compound exp, Environment env, Globals globals) {
Frame cframe = PairFrame.nil;
if (exp!=Compound.nil && exp.cdr==Compound.nil) {
// Binds Symb to the single argument, then keeps that frame only if the IsString guard passes.
return GuardIsString(BindSymbForGuard(exp.car, cframe, env, globals), env, globals);
}
return KStream.theEmptyStream;
}
		
		/// <summary>
		/// Evaluates IsString on Symb in the environment extended by the candidate frame. No value
		/// gives the empty stream. A single non-FALSE value returns the frame, and FALSE rejects
		/// it. Several values are filtered one by one through label 0.
		/// </summary>
		public Flowable GuardIsString(Flowable matchresult, Environment env, Globals globals) {
if (matchresult==KStream.theEmptyStream) {
return KStream.theEmptyStream;
}
Flowable result = null;
result = EvaluateIsString(env.adjoin((Frame)matchresult), globals);
if (result==KStream.theEmptyStream) {
result = KStream.theEmptyStream;
}
else if(result.isSingletonStream()){
// The test is a reference comparison with Globals.FALSE, so any other value passes the guard.
if (result!=Globals.FALSE){
result = matchresult;}
else {
result = KStream.theEmptyStream;}
}
else{
result = result.flatmap(new GenericInternalFunction(this, 0, new object[] { matchresult }));}
return result;
}
		
		public Flowable EvaluateIsString(Environment env, Globals globals) {
return env.lookupVariable(SymbolCatalog.IsString).apply(env.lookupVariable(SymbolCatalog.Symb).crossCons((Flowable)Compound.nil),(Flowable)null, globals);
}
		
		public Flowable BindSymbForGuard(Sexp exp, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(SymbolCatalog.Symb,(Flowable)exp));
return cframe;
}
		
		public Flowable Body0(Environment env, Globals globals) {
// Same call shape as Body2, but it uses the TyperIsUdt entry of the primitives table.
return MUtils.the_sexecuting(SymbolCatalog.TyperIsUdt,env.lookupVariable(SymbolCatalog.PrimitivesSymbolTable)).apply(env.lookupVariable(SymbolCatalog.Symb).crossCons((Flowable)Compound.nil),(Flowable)null, globals);
}
		
		/// <summary>
		/// Zenletia-generated method for the delayed continuations
		/// </summary>
		/// <param name="label">indicates the continuation to invoke.</param>
		/// <param name="state">continuation's state information.</param>
		/// <param name="arg">the element the continuation receives.</param>
		/// <returns>the continuation's result</returns>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
		  // Labels correspond to the continuations built above. 6 and 1 run Body2 and Body0 per
		  // match. 5 binds Symb, 4 tries the TypeType alternative, 3 and 2 resume segment walks
		  // with arg as the frame, and 0 filters guard values.
		  Flowable ret = null;
		  switch (label)
		  {
		    case 6:
// The extended environment is written to the static InternalFunction.addjoinresult, shared by all
// instances, before the body runs.
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
ret = this.Body2(InternalFunction.addjoinresult, (Globals)state[0]);
			        break;
			case 5:
ret = this.BindSymb((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
			        break;
			case 4:
ret = this.MatchTypeTypeAlternative((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
			        break;
			case 3:
ret = this.MatchTypeTypeSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
			        break;
			case 2:
ret = this.MatchIdTypeSegment((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
			        break;
			case 1:
InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
ret = this.Body0(InternalFunction.addjoinresult, (Globals)state[0]);
			        break;
			case 0:
// Returns the guarded frame held in state[0] for any value other than FALSE.
if (arg!=Globals.FALSE){
ret = (Flowable)state[0];
} else {
return KStream.theEmptyStream;
}
			        break;
		  }
		  return ret;
		}
	}
}
