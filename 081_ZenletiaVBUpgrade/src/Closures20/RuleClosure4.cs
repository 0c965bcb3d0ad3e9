/*
 * Implements several rewrite rules for upgrading expressions as one closure class, where closureid
 * picks which rule apply runs. Each rule first binds its argument list into a frame and fails with
 * the empty stream on a shape mismatch. It then runs a body in the closure's environment extended
 * with that frame. The bodies call functions looked up by symbol (ToRes, ForceType, KeywordCast
 * and others). Pattern alternatives are combined with interleave and flatmap over streams, and
 * their deferred steps come back through call by integer label. When no rule matches, apply
 * returns the empty stream for Callxoperator, returns a symbol unchanged, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Environment=Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures20 {

/// <summary>
/// The label numbers given to GenericInternalFunction and GenericPromise below must match the cases
/// in call, and the state arrays must be packed in the order those cases unpack them.
/// </summary>
[Serializable]
public class RuleClosure4 : ClosureAtom
{
		/// <summary>
		/// Needs exactly two arguments: the first is bound as Type and the second as Expressions,
		/// and then ContinueWithMatch must also accept them. With zero, one or three or more
		/// arguments the result is the empty stream.
		/// </summary>
		public Flowable BindSingleGoal(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil; 
if (exp != Compound.nil) {
frame = frame.addBinding(new Binding(UpgradeSymbols.Type,(Flowable)(exp.car)));
exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
}
// Only one element may remain after the first has been consumed; for (t e1 e2) the cdr of the rest
// is not nil, so the rule fails.
if (exp != Compound.nil && exp.cdr == Compound.nil) {
return ContinueWithMatch(BindExpression(exp.car, frame, env, globals), env, globals);
}
else {
return KStream.theEmptyStream;
}
}
		/// <summary>
		/// Acts as a guard that keeps the bound frame only when IsSegment holds for Expressions.
		/// When the guard yields a single value, the frame survives unless that value is FALSE.
		/// When it yields several values, each is checked separately through label 7.
		/// </summary>
		public Flowable ContinueWithMatch(Flowable matchresult, Environment env, Globals globals)
		{
if (matchresult==KStream.theEmptyStream) {
return KStream.theEmptyStream;
}Flowable modelresult;
// matchresult is adjoined directly as a Frame rather than through getHead, because BindExpression
// returns the frame itself.
if ((modelresult = ApplyConjunction(env.adjoin((Frame)matchresult), globals))==KStream.theEmptyStream) {
modelresult = KStream.theEmptyStream;
}
else {
if (modelresult.isSingletonStream()) {
if (modelresult != Globals.FALSE) {modelresult = matchresult;}
else {
modelresult = KStream.theEmptyStream;}
}
else {
// With several guard results, label 7 returns the same frame once for every result that is not
// FALSE, so the frame can appear more than once.
modelresult = modelresult.flatmap((InternalFunction)(new  GenericInternalFunction(this,7,new object[]{matchresult})));
}
}
return modelresult;
}
		/// <summary>
		/// Calls IsSegment with a one-element list containing the Expressions binding.
		/// </summary>
		public Flowable ApplyConjunction(Environment env, Globals globals)
		{
return (env.lookupVariable(UpgradeSymbols.IsSegment)).apply((env.lookupVariable(UpgradeSymbols.Expressions)).crossCons(Compound.nil),null, globals);
}
		public Flowable BindExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expressions,(Flowable)(exp)));
return cframe;
}
		/// <summary>
		/// Builds a closure with id 4 over the current environment, so it sees this rule's Type
		/// binding. It passes that closure and Expressions to MapSegment, which applies
		/// ForceType(Type, x) to each element x.
		/// </summary>
		public Flowable ExpandRecursiveRule(Environment env, Globals globals)
		{
return (env.lookupVariable(UpgradeSymbols.MapSegment)).apply((new RuleClosure4(4, env, globals)).crossCons((env.lookupVariable(UpgradeSymbols.Expressions)).crossCons(Compound.nil)),null, globals);
}
		/// <summary>
		/// Binds the single argument as X; an empty list or two or more arguments fail.
		/// </summary>
		public Flowable BindHeadOnly(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil; 
if (exp != Compound.nil && exp.cdr == Compound.nil) {
frame = frame.addBinding(new Binding(UpgradeSymbols.X,(Flowable)(exp.car)));
return frame;
}
else {
return KStream.theEmptyStream;
}
}
		/// <summary>
		/// Type is not bound here; it comes from the environment captured when ExpandRecursiveRule
		/// created this id-4 closure.
		/// </summary>
		public Flowable ApplyPairGoal(Environment env, Globals globals)
		{
return (env.lookupVariable(UpgradeSymbols.ForceType)).apply((env.lookupVariable(UpgradeSymbols.Type)).crossCons((env.lookupVariable(UpgradeSymbols.X)).crossCons(Compound.nil)), null, globals);
}
		/// <summary>
		/// Length() is checked first, so both car reads are safe; for (t a) this binds Type=t and
		/// AExpression=a.
		/// </summary>
		public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil; 
if (exp.Length() == 2) {
frame = frame.addBinding(new Binding(UpgradeSymbols.Type,(Flowable)(exp.car)));
exp = exp.cdr;
frame = frame.addBinding(new Binding(UpgradeSymbols.AExpression,(Flowable)(exp.car)));
exp = exp.cdr;
return frame;
}
else {
return KStream.theEmptyStream;
}
}
		public Flowable ApplyFirstSecondGoal(Environment env, Globals globals)
		{
return (env.lookupVariable(UpgradeSymbols.ForceType)).apply((env.lookupVariable(UpgradeSymbols.Type)).crossCons((env.lookupVariable(UpgradeSymbols.AExpression)).crossCons(Compound.nil)), null, globals);
}
		/// <summary>
		/// Binds the only argument as Expression for the id-1 rule.
		/// </summary>
		public Flowable BindSingleArgument(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil; 
if (exp != Compound.nil && exp.cdr == Compound.nil) {
frame = frame.addBinding(new Binding(UpgradeSymbols.Expression,(Flowable)(exp.car)));
return frame;
}
else {
return KStream.theEmptyStream;
}
}
		/// <summary>
		/// Defines PartiallyExpandedExp as GetDefaultPropsToScalar(Expression) and forces all its
		/// solutions, so the value is computed before ExecuteQuery looks it up.
		/// </summary>
		public Flowable DefineQueryResult(Environment env, Globals globals)
		{
((Sexp)env.defineVariable(UpgradeSymbols.PartiallyExpandedExp,(env.lookupVariable(UpgradeSymbols.GetDefaultPropsToScalar)).apply((env.lookupVariable(UpgradeSymbols.Expression)).crossCons(Compound.nil), null, globals))).forceAllSolutions();
return ExecuteQuery(env, globals);
}
		public Flowable ExecuteQuery(Environment env, Globals globals)
		{
// Takes only the first solution of the type that SymbolTableStar's GetType reports for the
// partially expanded expression.
Sexp theSExpression = MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply((env.lookupVariable(UpgradeSymbols.PartiallyExpandedExp)).crossCons(Compound.nil), null, globals).getHead(); 
Flowable matchresult = null;
Frame startframe = PairFrame.nil; 
// The guard succeeds when the type is not one of (AmpObject), (AmpVariant) or AmpType with one
// argument, or when it is AmpType with the single argument ErrorWord. In that case the partially
// expanded expression is passed to ToRes.
if ((matchresult = ProcessWithGuard(theSExpression, startframe, env, globals))!=KStream.theEmptyStream) {
env = env.adjoin((Frame)matchresult.getHead());
return (env.lookupVariable(UpgradeSymbols.ToRes)).apply((env.lookupVariable(UpgradeSymbols.PartiallyExpandedExp)).crossCons(Compound.nil),null, globals);
}
else {
// Runs when the guard fails. It binds the type as SourceType and generates a GetPrimitiveValue
// call over the original Expression, the result of calling AmpVariant with no arguments, and TRUE.
if ((matchresult = AddExpressionBinding(theSExpression, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
env = env.adjoin((Frame)matchresult.getHead());
return (env.lookupVariable(UpgradeSymbols.GenerateGetPrimitiveValue)).apply((env.lookupVariable(UpgradeSymbols.Expression)).crossCons((env.lookupVariable(UpgradeSymbols.AmpVariant)).apply(Compound.nil, null, globals).crossCons(((Sexp)Globals.TRUE).crossCons(Compound.nil))),null, globals);
}
else {
// Reached only when the frame returned by AddExpressionBinding is the empty stream.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException((Flowable)VbNameTable.MatchCaseFlag);
}
}
}
		public Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType,(Flowable)(expr)));
return cframe;
}
		/// <summary>
		/// Combines the two guard alternatives, then uses label 6 to bind the tested expression as
		/// SourceType in every frame that survives.
		/// </summary>
		public Flowable ProcessWithGuard(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
Flowable modelresult = null;
modelresult = InterleaveWithCheck(exp, cframe, env, globals);
return modelresult.flatmap((InternalFunction)(new  GenericInternalFunction(this,6,new object[]{exp, env, globals})));
}
		public Flowable BindExpressionFrame(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceType,(Flowable)(exp)));
return cframe;
}
		/// <summary>
		/// Interleaves the negated check with the AmpType/ErrorWord check. The second alternative
		/// is built by a promise (label 5) and evaluated only when the stream is forced that far.
		/// </summary>
		public Flowable InterleaveWithCheck(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
// The original frame is captured for the promise, so the second alternative starts from the same
// bindings as the first.
Frame badcframe = cframe;
Flowable modelresult = null;
modelresult = CheckNotEmpty(exp, cframe, env, globals);
return modelresult.interleave((Forzable)(new  GenericPromise(this,5,new object[]{exp, badcframe, env, globals})));
}
		public Flowable ForwardInterleave(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
return CheckFunctorExpression(exp, cframe, env, globals);
}
		/// <summary>
		/// Works as negation: it succeeds with the unchanged frame only when InterleaveFrames finds
		/// no match at all.
		/// </summary>
		public Flowable CheckNotEmpty(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if (InterleaveFrames(exp, cframe, env, globals)!=KStream.theEmptyStream) {
return KStream.theEmptyStream;
}
return cframe;
}
		public Flowable CheckFunctorExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(UpgradeSymbols.AmpType))) != null) {
return CheckEmptyArgs(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
		public Flowable CheckEmptyArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
// Requires exactly one argument after the functor, and that argument must be equalp to ErrorWord.
if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)(VbNameTable.ErrorWord))) {
return cframe;
}
else {
return KStream.theEmptyStream;
}
}
		/// <summary>
		/// Three alternatives are merged: AmpObject with no arguments, then AmpVariant with no
		/// arguments (label 4), then AmpType with exactly one argument (label 3).
		/// </summary>
		public Flowable InterleaveFrames(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
Frame badcframe = cframe;
Flowable modelresult = null;
modelresult = CheckFunctorThird(exp, cframe, env, globals);
return modelresult.interleave((Forzable)(new  GenericPromise(this,4,new object[]{exp, badcframe, env, globals})));
}
		public Flowable ForwardFrames(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
return CheckFunctorTail(exp, cframe, env, globals);
}
		public Flowable ForwardEntry(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
return CheckFunctorSecond(exp, cframe, env, globals);
}
		/// <summary>
		/// Does not test the argument's value; unlike CheckFunctorExpression, any single argument
		/// after AmpType matches.
		/// </summary>
		public Flowable CheckFunctorTail(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(UpgradeSymbols.AmpType))) != null) {
return CheckNoArgs(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
		public Flowable CheckNoArgs(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if (exp != Compound.nil && exp.cdr == Compound.nil) {
return cframe;
}
else {
return KStream.theEmptyStream;
}
}
		/// <summary>
		/// Matches AmpVariant only when the checked compound has no further arguments.
		/// </summary>
		public Flowable CheckFunctorSecond(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(UpgradeSymbols.AmpVariant))) != null) {
return CheckNilTail(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
		public Flowable CheckNilTail(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if (exp == Compound.nil) {
return cframe;
}
else {
return KStream.theEmptyStream;
}
}
		/// <summary>
		/// Matches AmpObject only when the checked compound has no further arguments.
		/// </summary>
		public Flowable CheckFunctorThird(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(UpgradeSymbols.AmpObject))) != null) {
return CheckNilFrame(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
		public Flowable CheckNilFrame(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if (exp == Compound.nil) {
return cframe;
}
else {
return KStream.theEmptyStream;
}
}
		/// <summary>
		/// Needs exactly three arguments, bound in order as Expression, TargetType and ShowEwi. For
		/// example, (e t yes) binds all three, while two or four arguments fail.
		/// </summary>
		public Flowable BindThreeArguments(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil; 
if (exp.Length() == 3) {
frame = frame.addBinding(new Binding(UpgradeSymbols.Expression,(Flowable)(exp.car)));
exp = exp.cdr;
frame = frame.addBinding(new Binding(UpgradeSymbols.TargetType,(Flowable)(exp.car)));
exp = exp.cdr;
frame = frame.addBinding(new Binding(UpgradeSymbols.ShowEwi,(Flowable)(exp.car)));
exp = exp.cdr;
return frame;
}
else {
return KStream.theEmptyStream;
}
}
		/// <summary>
		/// Chooses the conversion strategy. In design mode it returns only ToRes(Expression).
		/// Otherwise the SwFeatureDefaultProperty feature switch decides between ExecuteInsertion
		/// (switch off) and EvaluateAssertion (switch on).
		/// </summary>
		public Flowable EvaluateConditional(Environment env, Globals globals)
		{
if (env.lookupVariable(UpgradeSymbols.IsDesignMode).getHead() == Globals.FALSE) {
if (MUtils.the_sexecuting(UpgradeSymbols.IsFeatureOn, env.lookupVariable(UpgradeSymbols.SwitchableFeatureManager)).apply((env.lookupVariable(UpgradeSymbols.SwFeatureDefaultProperty)).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE) {
// The condition tests the head of Globals.TRUE rather than a bound variable, so the outcome
// depends only on that constant.
Flowable result = (((Sexp)Globals.TRUE).getHead() == Globals.FALSE) ? Globals.FALSE : ExecuteInsertion(env, globals);
return result;
}
else {
Flowable result = EvaluateAssertion(env, globals);
return result;
}
}
else {
return (env.lookupVariable(UpgradeSymbols.ToRes)).apply((env.lookupVariable(UpgradeSymbols.Expression)).crossCons(Compound.nil),null, globals);
}
}
		/// <summary>
		/// Defines ResExp as ToRes(Expression) and forces it. The resulting call is built on
		/// Helpers with ReflectionHelperName and GetPrimitiveValueName.
		/// </summary>
		public Flowable EvaluateAssertion(Environment env, Globals globals)
		{
((Sexp)env.defineVariable(UpgradeSymbols.ResExp, (env.lookupVariable(UpgradeSymbols.ToRes)).apply((env.lookupVariable(UpgradeSymbols.Expression)).crossCons(Compound.nil),null, globals))).forceAllSolutions();
// When TargetType is not a VbTypeToObject type, the generic-id variant also receives
// ToRes(TargetType) ahead of ResExp. Otherwise ResExp is the only extra argument.
if (TestNegation(env, globals).getHead() == Globals.FALSE) {
return MUtils.the_sexecuting(UpgradeSymbols.ScFunCallGenericId, env.lookupVariable(UpgradeSymbols.Helpers)).apply((((Sexp)(VbNameTable.ReflectionHelperName)).crossCons(((Sexp)(VbNameTable.GetPrimitiveValueName)).crossCons((env.lookupVariable(UpgradeSymbols.ToRes)).apply((env.lookupVariable(UpgradeSymbols.TargetType)).crossCons(Compound.nil),null, globals).crossCons((env.lookupVariable(UpgradeSymbols.ResExp)).crossCons(Compound.nil))))), null, globals);
}
else {
return MUtils.the_sexecuting(UpgradeSymbols.ScFunCall, env.lookupVariable(UpgradeSymbols.Helpers)).apply((((Sexp)(VbNameTable.ReflectionHelperName)).crossCons(((Sexp)(VbNameTable.GetPrimitiveValueName)).crossCons((env.lookupVariable(UpgradeSymbols.ResExp)).crossCons(Compound.nil)))), null, globals);
}
}
		/// <summary>
		/// Returns TRUE or FALSE by testing the first solution of TargetType against
		/// VbTypeToObject; no bindings come out.
		/// </summary>
		public Flowable TestNegation(Environment env, Globals globals)
		{
Sexp exp = (env.lookupVariable(UpgradeSymbols.TargetType)).getHead();
Flowable matchresult = null;
if ((matchresult = CheckTypeMatch(exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
return Globals.TRUE;
}
return Globals.FALSE;
}
		public Flowable CheckTypeMatch(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbTypeToObject, expr, env, globals)) return KStream.theEmptyStream;
return cframe;
}
		/// <summary>
		/// Defines SourceType as the inner type of Expression's symbol-table type. When ShowEwi's
		/// head is not FALSE, it also forces a PrintDefaultPropertyEwiNew call built from
		/// LogmForcedToScalar, Expression twice, SourceType and the pretty-printed Segment of
		/// TargetType. It then continues with ProcessSubgoals.
		/// </summary>
		public Flowable ExecuteInsertion(Environment env, Globals globals)
		{
((Sexp)env.defineVariable(UpgradeSymbols.SourceType,(env.lookupVariable(UpgradeSymbols.GetInnerType)).apply(MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply((env.lookupVariable(UpgradeSymbols.Expression)).crossCons(Compound.nil), null, globals).crossCons(Compound.nil),null, globals))).forceAllSolutions();
((env.lookupVariable(UpgradeSymbols.ShowEwi).getHead() == Globals.FALSE) ? Globals.TRUE : (env.lookupVariable(UpgradeSymbols.PrintDefaultPropertyEwiNew)).apply((env.lookupVariable(UpgradeSymbols.LogmForcedToScalar)).crossCons((env.lookupVariable(UpgradeSymbols.Expression)).crossCons((env.lookupVariable(UpgradeSymbols.Expression)).crossCons((env.lookupVariable(UpgradeSymbols.SourceType)).crossCons((env.lookupVariable(UpgradeSymbols.PrettyPrintDefaultPropParam)).apply((env.lookupVariable(UpgradeSymbols.Segment)).apply((env.lookupVariable(UpgradeSymbols.TargetType)).crossCons(Compound.nil),null, globals).crossCons(Compound.nil),null, globals).crossCons(Compound.nil))))),null, globals)).forceAllSolutions();
return ProcessSubgoals(env, globals);
}
		public Flowable ProcessSubgoals(Environment env, Globals globals)
		{
Sexp exp = (env.lookupVariable(UpgradeSymbols.SourceType)).getHead(); 
Flowable matchresult = null;
Frame startframe = PairFrame.nil; 
// Succeeds when SourceType is (AmpObject) or (AmpVariant) and, through label 2, TargetType is a
// VbScalarType. ApplyTypeConversionFunction then receives TargetType and Expression.
if ((matchresult = ForwardSubgoal(exp, startframe, env, globals).flatmap((InternalFunction)(new  GenericInternalFunction(this,2,new object[]{env, globals}))))!=KStream.theEmptyStream) {
env = env.adjoin((Frame)matchresult.getHead());
return (env.lookupVariable(UpgradeSymbols.ApplyTypeConversionFunction)).apply((env.lookupVariable(UpgradeSymbols.TargetType)).crossCons((env.lookupVariable(UpgradeSymbols.Expression)).crossCons(Compound.nil)),null, globals);
}
else {
// Otherwise it adjoins an empty frame and calls KeywordCast with the ToRes forms of Expression,
// SourceType and TargetType, in that order.
matchresult = PairFrame.nil;
env = env.adjoin((Frame)matchresult.getHead());
return (env.lookupVariable(UpgradeSymbols.KeywordCast)).apply((env.lookupVariable(UpgradeSymbols.ToRes)).apply((env.lookupVariable(UpgradeSymbols.Expression)).crossCons(Compound.nil),null, globals).crossCons((env.lookupVariable(UpgradeSymbols.ToRes)).apply((env.lookupVariable(UpgradeSymbols.SourceType)).crossCons(Compound.nil),null, globals).crossCons((env.lookupVariable(UpgradeSymbols.ToRes)).apply((env.lookupVariable(UpgradeSymbols.TargetType)).crossCons(Compound.nil),null, globals).crossCons(Compound.nil))),null, globals);
}
}
		public Flowable ForwardProcessing(Environment env, Globals globals)
		{
return EvaluateTypeMembership(env, globals);
}
		public Flowable ForwardSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
return InterleaveSubgoals(exp, cframe, env, globals);
}
		/// <summary>
		/// Returns TRUE when the first solution of TargetType is a VbScalarType, and FALSE
		/// otherwise.
		/// </summary>
		public Flowable EvaluateTypeMembership(Environment env, Globals globals)
		{
Sexp exp = (env.lookupVariable(UpgradeSymbols.TargetType)).getHead();
Flowable matchresult = null;
if ((matchresult = CheckTypeFunctor(exp, PairFrame.nil, env, globals))!=KStream.theEmptyStream) {
return Globals.TRUE;
}
return Globals.FALSE;
}
		public Flowable CheckTypeFunctor(Sexp expr, Frame cframe, Environment env, Globals globals)
		{
if (!Zenletia.Kablok.Runtime.matcher.AMHelper.isType(UpgradeSymbols.VbScalarType, expr, env, globals)) return KStream.theEmptyStream;
return cframe;
}
		/// <summary>
		/// (AmpObject) is tried directly and (AmpVariant) is tried through the label-0 promise;
		/// both must have no arguments.
		/// </summary>
		public Flowable InterleaveSubgoals(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
Frame badcframe = cframe;
Flowable modelresult = null;
modelresult = CheckSubgoalHead(exp, cframe, env, globals);
return modelresult.interleave((Forzable)(new  GenericPromise(this,0,new object[]{exp, badcframe, env, globals})));
}
		public Flowable ForwardCheckedSubgoal(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
return CheckSubgoalFunctor(exp, cframe, env, globals);
}
		public Flowable CheckSubgoalFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(UpgradeSymbols.AmpVariant))) != null) {
return CheckSubgoalNil(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
		public Flowable CheckSubgoalNil(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if (exp == Compound.nil) {
return cframe;
}
else {
return KStream.theEmptyStream;
}
}
		public Flowable CheckSubgoalHead(Sexp exp, Frame cframe, Environment env, Globals globals)
		{
if ((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)(UpgradeSymbols.AmpObject))) != null) {
return CheckSubgoalEmpty(((Compound)exp).cdr, cframe, env, globals);
}
else {
return KStream.theEmptyStream;
}
}
		public Flowable CheckSubgoalEmpty(Compound exp, Frame cframe, Environment env, Globals globals)
		{
if (exp == Compound.nil) {
return cframe;
}
else {
return KStream.theEmptyStream;
}
}

		/// <summary>
		/// Resumes deferred steps by label. state holds the values captured when the step was
		/// scheduled, and arg is the frame or value the stream produced.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg)
		{
Flowable result = null;
switch(label) {
	// Used by the id-3 rule under Callxoperator: each matched frame is adjoined to the closure's
	// own environment before MapSegment runs.
	case 8: 
{InternalFunction.addjoinresult = env.adjoin((Frame)arg.getHead());
return ExpandRecursiveRule(InternalFunction.addjoinresult, (Globals)state[0]);
}
	// Keeps the captured frame for every IsSegment result other than FALSE.
	case 7: 
if ((arg) != Globals.FALSE) {
return (Flowable)state[0];}
else { return KStream.theEmptyStream;
}
	// Adds SourceType to each frame that passed the ProcessWithGuard alternatives.
	case 6: 
return BindExpressionFrame((Sexp)state[0], (Frame)arg, (Environment)state[1], (Globals)state[2]);
	case 5: 
return ForwardInterleave((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
	// Tries AmpVariant and defers the AmpType alternative to label 3, so the three
	// InterleaveFrames cases form a chain of interleaves.
	case 4: 
{Flowable aux1 = ForwardEntry((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
return aux1.interleave((Forzable)(new  GenericPromise(this,3,new object[]{(Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]})));}
	case 3: 
return ForwardFrames((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
	// Keeps the subgoal frame only when TargetType passes the VbScalarType check. The multi-valued
	// branch flatmaps modelresult and passes the frame on.
	case 2: 
{Flowable modelresult = ForwardProcessing(((Environment)state[0]).adjoin((Frame)arg), (Globals)state[1]);
if (modelresult == KStream.theEmptyStream) {
result = KStream.theEmptyStream;
}
else {
if (modelresult.isSingletonStream()) {
if ((modelresult) != Globals.FALSE) { return arg; }
else { result = KStream.theEmptyStream;
}
}
else {
return modelresult.flatmap((InternalFunction)(new  GenericInternalFunction(this,1,new object[]{arg})));
}
}}
	break;
	// Label 2 schedules this for multi-valued type checks; it keeps the captured frame unless the
	// result is FALSE.
	case 1: 
if ((arg) != Globals.FALSE) {
return (Flowable)state[0];}
else { return KStream.theEmptyStream;
}
	case 0: 
return ForwardCheckedSubgoal((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
}
return result;
}
/// <summary>
/// Selects the rule apply runs: 0 converts with three arguments, 1 handles one expression, 2 and 4
/// force a type, and 3 maps over a segment.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals parameter is not stored; each call receives globals again.
/// </summary>
public RuleClosure4(int cid, Environment env, Globals globals) : base(env) {closureid = cid;}
/// <summary>
/// exp indicates how the closure is being invoked. It is compared with Callxoperator and also
/// serves as the value returned or rejected when nothing matches.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable result = null;
Flowable matched = null;
{
long id = closureid;
if (id== 0) {
matched = BindThreeArguments(args, env, globals);
if (((matched != KStream.theEmptyStream))) {
return EvaluateConditional(env.adjoin((Frame)matched.getHead()), globals);
}
}
else {
if (id== 1) {
matched = BindSingleArgument(args, env, globals);
if (((matched != KStream.theEmptyStream))) {
return DefineQueryResult(env.adjoin((Frame)matched.getHead()), globals);
}
}
else {
if (id== 2) {
matched = BindTwoArguments(args, env, globals);
if (((matched != KStream.theEmptyStream))) {
return ApplyFirstSecondGoal(env.adjoin((Frame)matched.getHead()), globals);
}
}
else {
if (id== 3) {
matched = BindSingleGoal(args, env, globals);
if (((matched != KStream.theEmptyStream))) {
// Under Callxoperator every matched frame is expanded through label 8. Otherwise only the first
// frame is used.
if ((exp == UpgradeSymbols.Callxoperator)) {
return matched.flatmap((InternalFunction)(new  GenericInternalFunction(this,8,new object[]{globals})));
}
else {
return ExpandRecursiveRule(env.adjoin((Frame)matched.getHead()), globals);
}
}
}
else {
if (id== 4) {
matched = BindHeadOnly(args, env, globals);
if (((matched != KStream.theEmptyStream))) {
return ApplyPairGoal(env.adjoin((Frame)matched.getHead()), globals);
}
}
}
}
}
}
}
// On a failed match, Callxoperator gets the empty stream so the caller can treat it as no
// solution.
if ((matched == KStream.theEmptyStream)) {
if ((exp == UpgradeSymbols.Callxoperator)) {
return KStream.theEmptyStream;
}
else {
// A symbol passed as exp is returned unchanged instead of raising an error.
if ((exp is SymbolAtom)) {
return exp;
}
else {
// Any other non-matching use is reported as out of the language, carrying exp.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
return result;
}

/// <summary>
/// Copies the closure with the same closureid over a different environment; globals is passed as
/// null because the constructor ignores it.
/// </summary>
public override ClosureAtom getcopy(Environment environment)
{
return new RuleClosure4(closureid, environment, null);
}
}

}
