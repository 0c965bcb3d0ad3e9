/*
 * Rewrites a subtraction of two operands, A and B, into target code and works out its result type.
 * It is a closure whose closureid picks one of four bodies in apply: result-type computation, a
 * constant-expression test, a target-type override, or the conversion itself. Each body reads and
 * defines variables such as AType, BType, ResultType and Result in env adjoined with a fresh
 * frame, and forces each step so it runs before the next lookup. ConvertSubtraction tries an
 * improvement pass first, then falls back to date, variant, boolean or widest-numeric forms. Its
 * variant branch builds short-circuit ORs through flatmap continuations that come back through
 * call by label.
 */
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;


namespace Zenletia.VBUpgrade.Rules {
#pragma warning disable CS0219

/// <summary>
/// Closure whose behaviour is fixed by closureid; getcopy rebinds the same id to another
/// environment.
/// </summary>
[System.Serializable]
public class SubtractionRuleClosure: ClosureAtom{

	/// <summary>
	/// Selects the body apply runs: 0 runs GetResultType, 1 runs IsConstantExpression, 2 binds one
	/// argument and runs OverrideTargetType, and 3 runs ConvertSubtraction.
	/// </summary>
	public int closureid = 0;

	/// <summary>
	/// The globals argument is not stored; only env goes to the base class and cid to closureid.
	/// </summary>
	public SubtractionRuleClosure(int cid,Environment env,Globals globals):base(env){closureid=cid;}

/// <summary>
/// Steps run in a fixed order. ResultType is defined from GetType. LogEwi is called with
/// LogmAspDateArithmetic only when Asp is non-false and ResultTypeIsDate holds. Result starts as
/// nil and is replaced by ConvertArithmeticOperationToCsharp only when ApplyCodeImprovements is
/// non-false. Each statement is forced so its definition is in place before the following lookups.
/// </summary>
public Flowable ConvertSubtraction(Environment env,Globals globals){
((Sexp)env.defineVariable(CommonSymbols.ResultType,env.lookupVariable(CommonSymbols.GetType).apply(Compound.nil,((Flowable)null),globals))).forceAllSolutions();
((((env.lookupVariable(CommonSymbols.Asp).apply(Compound.nil,((Flowable)null),globals).getHead()==Globals.FALSE)?Globals.FALSE:ResultTypeIsDate(env,globals)).getHead()==Globals.FALSE)?Globals.TRUE:env.lookupVariable(CommonSymbols.LogEwi).apply(env.lookupVariable(CommonSymbols.LogmAspDateArithmetic).crossCons(Compound.nil),((Flowable)null),globals)).forceAllSolutions();
((Sexp)env.defineVariable(CommonSymbols.Result,Compound.nil)).forceAllSolutions();
((env.lookupVariable(CommonSymbols.ApplyCodeImprovements).getHead()==Globals.FALSE)?Globals.TRUE:env.setVariable(CommonSymbols.Result,env.lookupVariable(CommonSymbols.ConvertArithmeticOperationToCsharp).apply(AtomConstants.z169567.crossCons(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil))))),((Flowable)null),globals))).forceAllSolutions();
// f is TRUE exactly when IsNull reports Result as not null, meaning the improvement pass produced
// an expression.
Flowable f;
if(env.lookupVariable(CommonSymbols.IsNull).apply(env.lookupVariable(CommonSymbols.Result).crossCons(Compound.nil),((Flowable)null),globals).getHead()!=Globals.FALSE)
	f=Globals.FALSE;
else
	f=Globals.TRUE;
// Branches are tried in order: improved Result, then Date minus Date, Date result type, Variant
// result type, and Boolean result type (both operands strictly forced to Integer). Anything else
// goes to ConvertWithHighestNumericType. The constant TRUE test in that last arm always selects
// ConvertWithHighestNumericType.
Flowable q;
// Two Date operands are subtracted as Doubles by forcing each through ForceType with Double. A
// Date result type instead passes the Minus symbol itself, not its looked-up value, to
// ConvertAddDate with both types and operands.
if(f.getHead()!=Globals.FALSE)
	q=env.lookupVariable(CommonSymbols.Result);
else if(((env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.AmpDate).apply(Compound.nil,((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals).getHead()==Globals.FALSE)?Globals.FALSE:env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.AmpDate).apply(Compound.nil,((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals)).getHead()!=Globals.FALSE)
	q=env.lookupVariable(CommonSymbols.Minus).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil)),((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)),((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals);
else if(env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.ResultType).crossCons(env.lookupVariable(CommonSymbols.AmpDate).apply(Compound.nil,((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals).getHead()!=Globals.FALSE)
	q=env.lookupVariable(CommonSymbols.ConvertAddDate).apply(CommonSymbols.Minus.crossCons(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil))))),((Flowable)null),globals);
else if(env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.ResultType).crossCons(env.lookupVariable(CommonSymbols.AmpVariant).apply(Compound.nil,((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals).getHead()!=Globals.FALSE){
// Variant result type: an operand whose type is Variant or Object is forced to Double, and any
// other operand is reduced with GetDefaultPropsToScalar and ArrowRes. For example, AType Variant
// and BType Integer give Minus(ForceType(Double, A), ArrowRes(GetDefaultPropsToScalar(B))).
Flowable minus=env.lookupVariable(CommonSymbols.Minus);
// IsEqual of AType with Variant; flatmap with label 1 tests AType against Object only when this is
// FALSE, giving Variant-or-Object.
Flowable pridaLinVariant=env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.AmpVariant).apply(Compound.nil,((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals);
Flowable left=(pridaLinVariant.flatmap(new GenericInternalFunction(this,1,new object[]{env,globals})).getHead()==Globals.FALSE)?env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil),((Flowable)null),globals).crossCons(Compound.nil),((Flowable)null),globals):env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil)),((Flowable)null),globals);
// Same OR for BType, entered through label 3 and finished by label 2; the right operand is then
// built like the left and joined by the Minus looked up above.
Flowable bIsVariant=env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.AmpVariant).apply(Compound.nil,((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals);
q=minus.apply(left.crossCons(((bIsVariant.flatmap(new GenericInternalFunction(this,3,new object[]{env,globals})).getHead()==Globals.FALSE)?env.lookupVariable(CommonSymbols.ArrowRes).apply(env.lookupVariable(CommonSymbols.GetDefaultPropsToScalar).apply(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil),((Flowable)null),globals).crossCons(Compound.nil),((Flowable)null),globals):env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)),((Flowable)null),globals)).crossCons(Compound.nil)),((Flowable)null),globals);}
else
	q=(env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.ResultType).crossCons(env.lookupVariable(CommonSymbols.AmpBoolean).apply(Compound.nil,((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals).getHead()==Globals.FALSE)?((Globals.TRUE.getHead()==Globals.FALSE)?Globals.FALSE:ConvertWithHighestNumericType(env,globals)):env.lookupVariable(CommonSymbols.Minus).apply(env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil,((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil)),((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.StrictForceType).apply(env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil,((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)),((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals);
return q;}

/// <summary>
/// Label 3 continuation; arg is whether BType equals Variant. FALSE goes on to test BType against
/// Object via label 2, and any other constant is returned as the OR's value. A value that is still
/// symbolic cannot be branched on, so it raises UnknownErrorException.
/// </summary>
public Flowable ContinueBTypeIsObject(Sexp arg,Environment env,Globals globals){

if(arg.symbolicP()){
throw new UnknownErrorException("Condition not reducible to constant");}
if((arg == Globals.FALSE)){
Flowable isObject=env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.BType).crossCons(env.lookupVariable(CommonSymbols.AmpObject).apply(Compound.nil,((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals);
return isObject.flatmap(new GenericInternalFunction(this,2,new object[]{env,globals}));}
else
{
	return arg;}
 }

/// <summary>
/// Label 2 ends the BType OR: FALSE when the Object test failed, otherwise that test's value;
/// symbolic input raises as above.
/// </summary>
public Flowable FinishBTypeOr(Sexp arg,Environment env,Globals globals){

if(arg.symbolicP()){
throw new UnknownErrorException("Condition not reducible to constant");}
if((arg == Globals.FALSE)){
return Globals.FALSE;}
else
{
	return arg;}
 }

/// <summary>
/// Label 1 continuation, mirroring label 3 for AType: FALSE from the Variant test moves on to the
/// AType Object test via label 0.
/// </summary>
public Flowable ContinueATypeIsObject(Sexp arg,Environment env,Globals globals){

if(arg.symbolicP()){
throw new UnknownErrorException("Condition not reducible to constant");}
if((arg == Globals.FALSE)){
Flowable isObject=env.lookupVariable(CommonSymbols.IsEqual).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.AmpObject).apply(Compound.nil,((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals);
return isObject.flatmap(new GenericInternalFunction(this,0,new object[]{env,globals}));}
else
{
	return arg;}
 }

/// <summary>
/// Label 0 ends the AType OR, returning FALSE or the Object test's value.
/// </summary>
public Flowable FinishATypeOr(Sexp arg,Environment env,Globals globals){

if(arg.symbolicP()){
throw new UnknownErrorException("Condition not reducible to constant");}
if((arg == Globals.FALSE)){
return Globals.FALSE;}
else
{
	return arg;}
 }

/// <summary>
/// Picks one numeric type for both operands. FinalType is first HighestNumericType2 of AType and
/// BType, then HighestNumericType2 of that result and Integer, so Integer always takes part in the
/// choice. Both operands are then forced to FinalType and subtracted.
/// </summary>
public Flowable ConvertWithHighestNumericType(Environment env,Globals globals){
((Sexp)env.defineVariable(CommonSymbols.FinalType,env.lookupVariable(CommonSymbols.HighestNumericType2).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(Compound.nil)),((Flowable)null),globals))).forceAllSolutions();
env.setVariable(CommonSymbols.FinalType,env.lookupVariable(CommonSymbols.HighestNumericType2).apply(env.lookupVariable(CommonSymbols.FinalType).crossCons(env.lookupVariable(CommonSymbols.AmpInteger).apply(Compound.nil,((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals)).forceAllSolutions();
((Sexp)env.defineVariable(CommonSymbols.ResultExpr,env.lookupVariable(CommonSymbols.Minus).apply(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.FinalType).crossCons(env.lookupVariable(CommonSymbols.A).crossCons(Compound.nil)),((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.ForceType).apply(env.lookupVariable(CommonSymbols.FinalType).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)),((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals))).forceAllSolutions();
// ResultExpr was defined in the adjoined frame and is read back here as the method's value.
return env.lookupVariable(CommonSymbols.ResultExpr);}

/// <summary>
/// TRUE when ResultType's head is the Date functor with no arguments, as matched by MatchDateType.
/// Any other shape, including Date applied to arguments, gives FALSE.
/// </summary>
public Flowable ResultTypeIsDate(Environment env,Globals globals){
Sexp resultType = env.lookupVariable(CommonSymbols.ResultType).getHead();
Frame frame= PairFrame.nil;
if(MatchDateType(resultType,frame,env,globals)!=KStream.theEmptyStream){
return Globals.TRUE;}
else {
return Globals.FALSE;}
 }

/// <summary>
/// Returns the frame on a match and the empty stream otherwise. exp is replaced by the functor
/// check's result, and the Compound cast is reached only when that result is not null.
/// </summary>
public Flowable MatchDateType(Sexp exp,Frame cframe,Environment env,Globals globals){
if((exp =WfeHelper.wfeFunctorCheckExpression( exp, (Sexp)(CommonSymbols.AmpDate)))!=null)
{	return MatchNoArguments(((Compound)exp).cdr,cframe,env,globals);}
 else
 	return KStream.theEmptyStream;
 }

/// <summary>
/// Succeeds, returning cframe unchanged, only for an empty argument list.
/// </summary>
public Flowable MatchNoArguments(Compound exp,Frame cframe,Environment env,Globals globals){
if(exp==Compound.nil)
return cframe;
  else return KStream.theEmptyStream;
 }

/// <summary>
/// Succeeds only with exactly one argument, binding Type to it in a new frame. Zero arguments, or
/// two or more, give the empty stream, which apply treats as a mismatch.
/// </summary>
public Flowable BindTypeArgument(Compound exp,Environment env,Globals globals){
Frame frame= PairFrame.nil;
if(exp!=Compound.nil && exp.cdr==Compound.nil){
frame=frame.addBinding(new Binding(CommonSymbols.Type,(Flowable)exp.car));
return frame;}
else
	return KStream.theEmptyStream;
 }

/// <summary>
/// The TargetTypeOverriden flag is forced first so it is set even though only the TargetType
/// assignment's stream is returned.
/// </summary>
public Flowable OverrideTargetType(Environment env,Globals globals){
env.setVariable(CommonSymbols.TargetTypeOverriden,Globals.TRUE).forceAllSolutions();
return env.setVariable(CommonSymbols.TargetType,env.lookupVariable(CommonSymbols.Type));}

/// <summary>
/// Passes A and B to ConstExpression and returns its value unchanged.
/// </summary>
public Flowable IsConstantExpression(Environment env,Globals globals){
return env.lookupVariable(CommonSymbols.ConstExpression).apply(env.lookupVariable(CommonSymbols.A).crossCons(env.lookupVariable(CommonSymbols.B).crossCons(Compound.nil)),((Flowable)null),globals);}

/// <summary>
/// GetAType and GetBType are forced before AType and BType are read. Both operands Date give
/// Double, and some Date gives Date unless the left side is numeric. Otherwise all Variant gives
/// Variant, and anything else goes to HighestAdditiveOperationType. For example, AType Date, BType
/// Integer and a non-numeric LeftSideType give Date.
/// </summary>
public Flowable GetResultType(Environment env,Globals globals){
env.lookupVariable(CommonSymbols.GetAType).apply(Compound.nil,((Flowable)null),globals).forceAllSolutions();
env.lookupVariable(CommonSymbols.GetBType).apply(Compound.nil,((Flowable)null),globals).forceAllSolutions();
Flowable type;
if(env.lookupVariable(CommonSymbols.SegmentIsAll).apply(env.lookupVariable(CommonSymbols.AmpDate).apply(Compound.nil,((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(Compound.nil)),((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals).getHead()!=Globals.FALSE)
	type=env.lookupVariable(CommonSymbols.AmpDouble).apply(Compound.nil,((Flowable)null),globals);
else{
Flowable hasDate;
// A numeric left side clears hasDate, so a numeric minus a Date falls through to the Variant or
// additive rules instead of yielding Date.
if(env.lookupVariable(CommonSymbols.HasSomeType).apply(env.lookupVariable(CommonSymbols.AmpDate).apply(Compound.nil,((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(Compound.nil)),((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals).getHead()!=Globals.FALSE){
	if(LeftSideIsNumeric(env,globals).getHead()!=Globals.FALSE)
		hasDate=Globals.FALSE;
	else
		hasDate=Globals.TRUE;}
else
	hasDate=Globals.FALSE;
type=(hasDate.getHead()==Globals.FALSE)?((env.lookupVariable(CommonSymbols.SegmentIsAll).apply(env.lookupVariable(CommonSymbols.AmpVariant).apply(Compound.nil,((Flowable)null),globals).crossCons(env.lookupVariable(CommonSymbols.Segment).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(Compound.nil)),((Flowable)null),globals).crossCons(Compound.nil)),((Flowable)null),globals).getHead()==Globals.FALSE)?((Globals.TRUE.getHead()==Globals.FALSE)?Globals.FALSE:env.lookupVariable(CommonSymbols.HighestAdditiveOperationType).apply(env.lookupVariable(CommonSymbols.AType).crossCons(env.lookupVariable(CommonSymbols.BType).crossCons(Compound.nil)),((Flowable)null),globals)):env.lookupVariable(CommonSymbols.AmpVariant).apply(Compound.nil,((Flowable)null),globals)):env.lookupVariable(CommonSymbols.AmpDate).apply(Compound.nil,((Flowable)null),globals);}
return type;}

/// <summary>
/// Checks the head of LeftSideType against VbNumericType through AMHelper.isType; TRUE on a match.
/// </summary>
public Flowable LeftSideIsNumeric(Environment env,Globals globals){
Sexp leftSide = env.lookupVariable(CommonSymbols.LeftSideType).getHead();
if(MatchNumericType(leftSide,PairFrame.nil,env,globals)!=KStream.theEmptyStream){
return Globals.TRUE;}
else {
return Globals.FALSE;}
 }

/// <summary>
/// Matcher form of the type test: the given frame on a match, the empty stream otherwise.
/// </summary>
public Flowable MatchNumericType(Sexp expr,Frame cframe,Environment env,Globals globals){
if(!AMHelper.isType(CommonSymbols.VbNumericType,expr,env,globals))
	return KStream.theEmptyStream;
else
	return cframe;
 }

/// <summary>
/// Dispatches flatmap continuations by label. state holds the environment and globals captured when
/// each GenericInternalFunction was created, in that order.
/// </summary>
public override Flowable call(int label,object[] state,Sexp arg){
Flowable result=null;
switch(label){
case 3:
	result=ContinueBTypeIsObject(arg,(Environment)state[0],(Globals)state[1]);
	break;
case 2:
	result=FinishBTypeOr(arg,(Environment)state[0],(Globals)state[1]);
	break;
case 1:
	result=ContinueATypeIsObject(arg,(Environment)state[0],(Globals)state[1]);
	break;
case 0:
	result=FinishATypeOr(arg,(Environment)state[0],(Globals)state[1]);
	break;
}
return result;}

/// <summary>
/// Runs the body selected by closureid. Bodies 0, 1 and 3 accept only an empty argument list, and
/// body 2 accepts exactly one argument. Each body runs against env adjoined with the matched frame.
/// </summary>
public override Flowable apply(Compound args,Flowable exp,Globals globals){
Flowable result=null;
Flowable frame=null;
switch(closureid){
case 3:
	if(args==Compound.nil){
		frame=PairFrame.nil;
		result=ConvertSubtraction(env.adjoin((Frame)(object)frame.getHead()),globals);}
	else
		frame=KStream.theEmptyStream;
	break;
case 2:
	frame=BindTypeArgument(args,env,globals);
	if(frame!=KStream.theEmptyStream)
		result=OverrideTargetType(env.adjoin((Frame)(object)frame.getHead()),globals);
	break;
case 1:
	if(args==Compound.nil){
		frame=PairFrame.nil;
		result=IsConstantExpression(env.adjoin((Frame)(object)frame.getHead()),globals);}
	else
		frame=KStream.theEmptyStream;
	break;
case 0:
	if(args==Compound.nil){
		frame=PairFrame.nil;
		result=GetResultType(env.adjoin((Frame)(object)frame.getHead()),globals);}
	else
		frame=KStream.theEmptyStream;
	break;
}
// On an argument mismatch: under Callxoperator the result is the empty stream, meaning no
// solutions, and a symbol exp is returned as is. Any other exp raises OutOfTheLanguageException.
if(frame==KStream.theEmptyStream){
	if(exp==CommonSymbols.Callxoperator)
		result=KStream.theEmptyStream;
	else if(exp is SymbolAtom)
		result=exp;
	else
		throw new OutOfTheLanguageException(exp);}
return result;}

/// <summary>
/// A copy keeps closureid and takes the new environment; null globals are harmless because the
/// constructor ignores them.
/// </summary>
public override ClosureAtom getcopy(Environment env){
return new SubtractionRuleClosure(closureid,env,null);}


}
}
