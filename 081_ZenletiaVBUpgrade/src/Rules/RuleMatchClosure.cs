/*
 * Builds rewrite results for a rule, choosing by closure id one of three bodies that take no
 * arguments. The object-creation body first pattern-matches the reduced Type and CurrentStatement,
 * which may rebind Type to the type of the assigned instance. It then defines CompName from the
 * symbol table and walks a chain of tests to pick a replacement expression. Those tests are two
 * fixed component names, a form-or-struct check, a component-server check and a mapping-table
 * fallback. The form-or-struct check runs as continuations that re-enter through call by label.
 * The other two bodies build a call-site string or return a fixed constant.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Rules {

 [Serializable()]
 public class RuleMatchClosure: ClosureAtom {

 /// <summary>
 /// Chooses the body apply runs: 2 for the creation rewrite, 1 for the call-site string, 0 for the
 /// preset constant.
 /// </summary>
 public int closureid = 0;

 public Flowable EvaluateBody(Environment env, Globals globals) {
// Forcing all solutions runs the match and any resulting rebinding of Type now, so the CompName
// computed next sees the rebound Type.
BindPattern(env, globals).forceAllSolutions();
((Sexp)env.defineVariable(CommonSymbols.CompName, MUtils.the_sexecuting(CommonSymbols.GetCompleteName,env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals))).forceAllSolutions();
// Tests run in order: CompName equal to m69094, then to m69090, each yielding a New of a fixed
// constructor; then the form-or-struct test, giving a Funcall on a member of the expression for
// ArrowRes of Type. Next, when the component server doesn't own CompName, MapConstructor maps Type
// with ConstructorParameters and Segment; otherwise the component server generates the New. Each
// (X != null) ? X : (X = new Compound(...)) builds a constant argument list once and caches it in
// the AtomConstants field.
return (env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.CompName).crossCons((((Sexp)AtomConstants.m69094).crossCons(Compound.nil))), null, globals).getHead() != Globals.FALSE ? env.lookupVariable(CommonSymbols.New).apply(env.lookupVariable(CommonSymbols.Constructor).apply((((Sexp)AtomConstants.m69092)!=null)?AtomConstants.m69092:(AtomConstants.m69092=new Compound(((Sexp)AtomConstants.z169091),Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.ParamSymbol).apply((((Sexp)AtomConstants.z169093)!=null)?AtomConstants.z169093:(AtomConstants.z169093=new Compound(((Sexp)AtomConstants.z168771),new Compound(((Sexp)AtomConstants.z168771),Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals) : (env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.CompName).crossCons((((Sexp)AtomConstants.m69090).crossCons(Compound.nil))), null, globals).getHead() != Globals.FALSE ? env.lookupVariable(CommonSymbols.New).apply(env.lookupVariable(CommonSymbols.Constructor).apply((((Sexp)AtomConstants.m69084)!=null)?AtomConstants.m69084:(AtomConstants.m69084=new Compound(((Sexp)AtomConstants.z169083),Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.ParamSymbol).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply((((Sexp)AtomConstants.z169087)!=null)?AtomConstants.z169087:(AtomConstants.z169087=new Compound(((Sexp)AtomConstants.m69086),Compound.nil)), null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply((((Sexp)AtomConstants.z169089)!=null)?AtomConstants.z169089:(AtomConstants.z169089=new Compound(((Sexp)AtomConstants.m69088),Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals) : (MUtils.the_sexecuting(CommonSymbols.IsFeatureOn,env.lookupVariable(CommonSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(CommonSymbols.SwFeatureLoadToMethod).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(CommonSymbols.IsAForm).apply(env.lookupVariable(CommonSymbols.CompName).crossCons(Compound.nil), null, globals)).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 1, new Object[]{env, globals})).getHead() != Globals.FALSE ? env.lookupVariable(CommonSymbols.Funcall).apply(env.lookupVariable(CommonSymbols.Dot).apply(env.lookupVariable(CommonSymbols.IdSymbol).apply(MUtils.the_sexecuting(CommonSymbols.GetExprRes,env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(CommonSymbols.IdSymbol).apply((((Sexp)AtomConstants.z169069)!=null)?AtomConstants.z169069:(AtomConstants.z169069=new Compound(((Sexp)AtomConstants.m69068),Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals) : (MUtils.the_sexecuting(CommonSymbols.IsClassFromCompServer,env.lookupVariable(CommonSymbols.ActivexComponentsManager)).apply(env.lookupVariable(CommonSymbols.CompName).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE ? (((Sexp)Globals.TRUE).getHead() == Globals.FALSE ? Globals.FALSE : MUtils.the_sexecuting(CommonSymbols.MapConstructor,env.lookupVariable(CommonSymbols.MappingTable)).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.ConstructorParameters).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(Compound.nil, null, globals).crossCons(Compound.nil))), null, globals)) : MUtils.the_sexecuting(CommonSymbols.GenerateNewUsingComponentServer,env.lookupVariable(CommonSymbols.ActivexComponentsManager)).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals))));
}
 /// <summary>
 /// Continuation for label 1, receiving the result of the form test. A true value passes straight
 /// through, while false falls back to the struct test.
 /// </summary>
 public Flowable EvaluateConditional(Sexp arg, Environment env, Globals globals) {
// A value that is still symbolic cannot pick a branch, so evaluation stops with an exception.
if (arg.symbolicP())
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
// Yields true only when Type is a struct, the TypeDeclInfo entry for CompName is TRUE, and the
// target framework is not at or above z169073. Example: struct, entry TRUE, framework below that
// gives TRUE. Any other case gives FALSE.
if (arg == Globals.FALSE)
return (env.lookupVariable(CommonSymbols.IsAStruct).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE ? (env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.Gethash).apply(env.lookupVariable(CommonSymbols.CompName).crossCons(env.lookupVariable(CommonSymbols.TypeDeclInfo).crossCons(Compound.nil)), null, globals).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE ? (env.lookupVariable(CommonSymbols.TargetFrameworkGreaterThanOrEqualTo).apply((((Sexp)AtomConstants.m69074)!=null)?AtomConstants.m69074:(AtomConstants.m69074=new Compound(((Sexp)AtomConstants.z169073),Compound.nil)), null, globals).getHead() != Globals.FALSE ? Globals.FALSE : Globals.TRUE) : Globals.FALSE) : Globals.FALSE).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new Object[]{env, globals}));
else return arg;
}
 /// <summary>
 /// Continuation for label 0, returning FALSE or the value unchanged, and throwing if the value is
 /// still symbolic.
 /// </summary>
 public Flowable ReturnIfTrue(Sexp arg, Environment env, Globals globals) {
if (arg.symbolicP())
throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
if (arg == Globals.FALSE)
return Globals.FALSE;
else return arg;
}
 /// <summary>
 /// Matches Type reduced by ReduceTypeDots against the AmpType pattern. Only on a match does it go
 /// on to BindResult. Otherwise it returns nil and Type is left unchanged.
 /// </summary>
 public Flowable BindPattern (Environment env, Globals globals) {
Sexp val = env.lookupVariable(CommonSymbols.ReduceTypeDots).apply(env.lookupVariable(CommonSymbols.Type).crossCons(Compound.nil), null, globals).getHead();
Flowable iframe170;
// MatchHead returns the frame itself on success and the empty stream on failure, so a comparison
// by reference decides the branch.
if ((iframe170 = MatchHead(val,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)iframe170.getHead());
return BindResult(env,globals);
}
else {
iframe170 = PairFrame.nil;
return Compound.nil;
}
}
 /// <summary>
 /// Matches the head of CurrentStatement against the AmpSet pattern, then sets Type to the
 /// symbol-table type of the bound ColInst.
 /// </summary>
 public Flowable BindResult (Environment env, Globals globals) {
Sexp val = env.lookupVariable(CommonSymbols.CurrentStatement).getHead();
Flowable iframe171;
if ((iframe171 = MatchFirstArgument(val,PairFrame.nil,env,globals)) != KStream.theEmptyStream) {
// The adjoined frame carries the ColInst binding that the GetType call reads.
env = env.adjoin((Frame)iframe171.getHead());
return env.setVariable(CommonSymbols.Type, MUtils.the_sexecuting(CommonSymbols.GetType,env.lookupVariable(CommonSymbols.SymbolTable)).apply(env.lookupVariable(CommonSymbols.ColInst).crossCons(Compound.nil), null, globals));
}
else {
iframe171 = PairFrame.nil;
return Compound.nil;
}
}
 /// <summary>
 /// Accepts only an expression whose functor is AmpSet and passes its argument list on.
 /// </summary>
 public Flowable MatchFirstArgument (Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpSet)) != null)            return ExtractTwoBindings(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
 /// <summary>
 /// Needs exactly two arguments: the first is bound as ColInst, the second as Col. Any other count
 /// fails with the empty stream.
 /// </summary>
 public Flowable ExtractTwoBindings (Compound exp, Frame cframe, Environment env, Globals globals) {
if (((((Compound)exp)).Length() == 2)) {
cframe = cframe.addBinding(new Binding(CommonSymbols.ColInst,exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(CommonSymbols.Col,exp.car));
exp = exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;
}
 /// <summary>
 /// Accepts only an expression whose functor is AmpType and checks its arguments with
 /// MatchEmptyTail.
 /// </summary>
 public Flowable MatchHead (Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,CommonSymbols.AmpType)) != null)            return MatchEmptyTail(((Compound)exp).cdr,cframe,env,globals);
else return KStream.theEmptyStream;
}
 public Flowable MatchEmptyTail (Compound exp, Frame cframe, Environment env, Globals globals) {
// Succeeds only for a one-element list whose element is equalp to z169049. An empty list or a
// longer one fails.
if (!(exp == Compound.nil || exp.cdr != Compound.nil || !exp.car.equalp(AtomConstants.z169049)))
return cframe;
else return KStream.theEmptyStream;
}
 public Flowable ReduceCallSite (Environment env, Globals globals) {
// Joins z169043, the formatted parameter list and m68724 into one string. crossAppend splices
// ConstructorParameters in as separate arguments after Type.
return env.lookupVariable(CommonSymbols.StringAppend).apply(((Sexp)AtomConstants.z169043).crossCons(MUtils.the_sexecuting(CommonSymbols.GetExpr,env.lookupVariable(CommonSymbols.FormatExpression)).apply(env.lookupVariable(CommonSymbols.AmpParamList).apply(env.lookupVariable(CommonSymbols.Type).crossCons(env.lookupVariable(CommonSymbols.ConstructorParameters).crossAppend(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals).crossCons(((Sexp)AtomConstants.m68724).crossCons(Compound.nil))), null, globals);
}
 /// <summary>
 /// Body for id 0: ignores the environment and returns the same constant each time.
 /// </summary>
 public Flowable ReturnPresetValue (Environment env, Globals globals) {
return AtomConstants.z168355;
}
 /// <summary>
 /// Re-entry point for GenericInternalFunction continuations: label 1 runs EvaluateConditional and
 /// label 0 runs ReturnIfTrue. Any other label returns null.
 /// </summary>
 public override Flowable call(int label, Object[] state, Sexp arg) {
 Flowable retval = null;
switch (label) {
case 1: retval =  EvaluateConditional(arg,(Environment)state[0],(Globals)state[1]); break;
case 0: retval =  ReturnIfTrue(arg,(Environment)state[0],(Globals)state[1]); break;
}
return retval;
}
 /// <summary>
 /// globals is accepted but not stored; only the id and the environment are kept.
 /// </summary>
 public RuleMatchClosure(int cid, Environment env, Globals globals): base(env) { closureid = cid; }
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable inexpr = null, iframe = null;
switch (closureid) {
case 2:
// Each body applies only to an empty argument list. It runs in the closure environment extended
// with an empty frame.
if ((args == Compound.nil)) { iframe = PairFrame.nil ; inexpr = EvaluateBody(env.adjoin((Frame)iframe.getHead()), globals); }
else  iframe = KStream.theEmptyStream;
break;
case 1:
if ((args == Compound.nil)) { iframe = PairFrame.nil ; inexpr = ReduceCallSite(env.adjoin((Frame)iframe.getHead()), globals); }
else  iframe = KStream.theEmptyStream;
break;
case 0:
if ((args == Compound.nil)) { iframe = PairFrame.nil ; inexpr = ReturnPresetValue(env.adjoin((Frame)iframe.getHead()), globals); }
else  iframe = KStream.theEmptyStream;
break;
}
// For arguments that don't match, the call operator yields the empty stream and a symbol is
// returned as is. Anything else is rejected as outside the language.
if ((iframe == KStream.theEmptyStream)) {
if ((exp == CommonSymbols.Callxoperator))
inexpr = KStream.theEmptyStream;
else if ((exp is SymbolAtom))
inexpr = exp;
else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
// An id outside 0 to 2 leaves inexpr null, so null is returned.
return inexpr;
}
/// <summary>
/// Copies keep the id but take the new environment.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
 return new RuleMatchClosure(closureid, env,null); }
}
}
