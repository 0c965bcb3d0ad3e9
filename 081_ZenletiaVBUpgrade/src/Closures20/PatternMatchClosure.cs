/*
 * Matches argument lists against four fixed shapes, with closureid choosing the shape, and builds
 * a result from the bindings: a ForceType call for ids 0, 2 and 3, and a FALSE, TRUE or
 * KeywordDiamond result for id 1. Each matcher threads a Frame of bindings and returns
 * KStream.theEmptyStream on failure, a Frame on success, or a lazy stream of frames. Alternatives
 * are joined with interleave and GenericPromise, and sequential steps with flatmap and
 * GenericInternalFunction; both carry an integer label and a state array that come back through
 * call. The labels and the order of state entries must therefore stay in step between the creating
 * sites and the switch in call. State is also shared through the static
 * InternalFunction.addjoinresult and the cached VbNameTable.CompoundSlot31.
 */
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;

namespace Zenletia.VBUpgrade.Closures20
{

/// <summary>
/// One instance runs one of four matchers chosen by closureid, and uses env inherited from
/// ClosureAtom as the environment that results are evaluated in.
/// </summary>
[System.Serializable]
public class PatternMatchClosure : ClosureAtom{

/// <summary>
/// Matcher for closureid 3: the first argument must be an AmpVariant form with no operands and is
/// bound whole to Type; the remaining arguments go to MatchSegmentLoop, which binds all but the
/// last to SourceTypeOpt and requires the last to bind Param.
/// </summary>
public Flowable EvalSequence(Compound exp, Environment env,Globals globals){ 
// The unifier starts empty; MatchOperand is only tested for emptiness, so its frame is discarded
// and Type is added to the empty frame.
Frame unifier = PairFrame.nil;
// With no arguments there is no first argument to test, so the match fails.
if(exp == Compound.nil) return KStream.theEmptyStream;
if(MatchOperand(exp.car, unifier, env, globals) == KStream.theEmptyStream) return KStream.theEmptyStream;
   // Type holds the whole first argument, not its operands.
   unifier = unifier.addBinding( new Binding ( UpgradeSymbols.Type, exp.car ) ) ; 
  exp  = exp.cdr ;
			// Both start positions are the same list, so the segment begins empty.
			return MatchSegmentLoop(exp,exp, unifier, env, globals );
}

/// <summary>
/// Splits the list into a leading segment bound to SourceTypeOpt and one final item. Example with
/// rest (a b c): at (a b c) and (b c) MatchLastItem fails because more than one element remains,
/// and the segment end moves forward; at (c) the segment has grown over a and b, and c is matched
/// as the last item.
/// </summary>
public Flowable MatchSegmentLoop(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
Frame resolvent;
// resolvent keeps the frame from before SourceTypeOpt is added, so a resumed scan does not inherit
// this call's segment binding.
resolvent = cframe;
Flowable result = null;


// The SegmentAtom is bound before the loop and then mutated through setEnd, so the binding seen by
// each match attempt covers the elements passed over so far.
SegmentAtom segment = new SegmentAtom(iseg,exp);
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.SourceTypeOpt,segment));

while(exp != Compound.nil){
	// On a match the result is returned at once; the label 24 promise lets the consumer resume
	// from exp.cdr later with a fresh segment, interleaving those results with this one.
	if ((result = MatchLastItem(exp, cframe, env, globals)) !=KStream.theEmptyStream)
		return result.interleave(new GenericPromise(this, 24, new object[]{exp, iseg, resolvent, env, globals}));
	exp = exp.cdr;
	segment.setEnd(exp);
}
// exp is nil here, and MatchLastItem always fails on nil, so this returns empty when no split
// matched.
return MatchLastItem(exp, cframe, env, globals);
}

/// <summary>
/// Succeeds only when exactly one element remains.
/// </summary>
public Flowable MatchLastItem(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil || exp.cdr != Compound.nil)
		return KStream.theEmptyStream;
	return MatchSingleItem(exp.car, cframe, env, globals);
}

/// <summary>
/// The last item may take either of two shapes: an AmpCoerce form tried now, or an AmpCall form
/// tried lazily through the label 23 promise. Results from both are interleaved.
/// </summary>
public Flowable MatchSingleItem(Sexp exp,Frame cframe, Environment env ,Globals globals){
Flowable result=null;
	result =MatchPrefixed( exp,  cframe,  env,  globals  );
	return result.interleave(
	new GenericPromise(this, 23,  new object[]{exp,  cframe, env,  globals}) );
	}

public Flowable MatchExpression(Sexp exp,Frame cframe,Environment env,Globals globals){
	return MatchExpressionBody(exp, cframe, env, globals);
}

/// <summary>
/// Accepts (AmpCall f ...) and passes the operand list to MatchListItems.
/// </summary>
public Flowable MatchExpressionBody(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCall)) != null) return MatchListItems(((Compound)exp).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}

/// <summary>
/// Binds the first operand to Func and keeps the frame only if IsRefTo accepts it. Label 22 then
/// requires exactly one further operand of the form (AmpParamList p).
/// </summary>
public Flowable MatchListItems(Compound exp,Frame cframe,Environment env,Globals globals
){
if( exp!=Compound.nil)
{	Flowable result = null;
	// BindTerm always yields a non-empty frame, so all filtering happens in CheckMatchResult.
	result = CheckMatchResult(BindTerm( exp.car,  cframe,  env ,  globals  ), env, globals);
	return result.flatmap(new GenericInternalFunction(this,22,  new object[]{exp.cdr,  env ,  globals  }));
}
return KStream.theEmptyStream;
}	

public Flowable MatchFirstOfCompound(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil || exp.cdr != Compound.nil)
		return KStream.theEmptyStream;
	return MatchFirstItem(exp.car, cframe, env, globals);
}

/// <summary>
/// Accepts (AmpParamList p) with exactly one operand and binds that operand to Param.
/// </summary>
public Flowable MatchFirstItem(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpParamList)) != null) return BindRestPattern(((Compound)exp).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}

public Flowable BindRestPattern(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil || exp.cdr != Compound.nil)
		return KStream.theEmptyStream;
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Param, exp.car));
	return cframe;
}

/// <summary>
/// Filters a frame by the test in ApplyMatchProcedure, evaluated with the frame's bindings visible.
/// An empty test result fails. A multi-valued result is filtered value by value through label 21,
/// which drops FALSE and keeps the frame. A single value fails only when it is Globals.FALSE; any
/// other value keeps the frame.
/// </summary>
public Flowable CheckMatchResult(Flowable matchresult,Environment env, Globals globals){ 
if(matchresult == KStream.theEmptyStream)
	 return KStream.theEmptyStream;
Flowable applyResult = null;
	// matchresult is the Frame that BindTerm produced, so it can be adjoined to the environment
	// directly.
	applyResult = ApplyMatchProcedure(env.adjoin((Frame)matchresult), globals);
	if(applyResult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	if(!applyResult.isSingletonStream())
		return applyResult.flatmap(new GenericInternalFunction(this, 21, new object[]{matchresult}));
	if(applyResult == Globals.FALSE)
		return KStream.theEmptyStream;
	return matchresult;
}

/// <summary>
/// Calls the procedure bound to IsRefTo with two arguments: the value of Func and
/// VbNameTable.VbaConversionCVarName.
/// </summary>
public Flowable ApplyMatchProcedure(Environment env, Globals globals){
	return env.lookupVariable(UpgradeSymbols.IsRefTo).apply(
	env.lookupVariable(UpgradeSymbols.Func).crossCons(
	VbNameTable.VbaConversionCVarName.crossCons(Compound.nil)
	),null,globals );
}

public Flowable BindTerm(Sexp exp,Frame cframe,Environment env,Globals globals){
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Func, exp));
	return cframe;
}

/// <summary>
/// Accepts (AmpCoerce ...) and hands its operands to MatchTail.
/// </summary>
public Flowable MatchPrefixed(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpCoerce)) != null) return MatchTail(((Compound)exp).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}

/// <summary>
/// The first operand must be (AmpVariant) with no operands; label 20 then requires exactly one more
/// operand, which BindLastCompound binds to Param. Example: (AmpCoerce (AmpVariant) p) binds Param
/// to p.
/// </summary>
public Flowable MatchTail(Compound exp,Frame cframe,Environment env,Globals globals
){
if( exp!=Compound.nil)
{	Flowable result = null;
	result = MatchNamedTerm( exp.car,  cframe,  env ,  globals  );
	return result.flatmap(new GenericInternalFunction(this,20,  new object[]{exp.cdr,  env ,  globals  }));
}
return KStream.theEmptyStream;
}	

public Flowable BindLastCompound(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil || exp.cdr != Compound.nil)
		return KStream.theEmptyStream;
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Param, exp.car));
	return cframe;
}

/// <summary>
/// Accepts only (AmpVariant) with no operands.
/// </summary>
public Flowable MatchNamedTerm(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null) return FinishEmptyList(((Compound)exp).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}

/// <summary>
/// Succeeds with the frame unchanged only when no operands follow.
/// </summary>
public Flowable FinishEmptyList(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil)
		return cframe;
	return KStream.theEmptyStream;
}

/// <summary>
/// Same test as MatchNamedTerm, applied here to the first argument of closure 3.
/// </summary>
public Flowable MatchOperand(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpVariant)) != null) return FinishEmptyTail(((Compound)exp).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}

public Flowable FinishEmptyTail(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil)
		return cframe;
	return KStream.theEmptyStream;
}

/// <summary>
/// Result of closureid 3: calls ForceType with the values of Type and Param as its two arguments.
/// </summary>
public Flowable ApplyEnvironmentPattern(Environment env, Globals globals){
	return env.lookupVariable(UpgradeSymbols.ForceType)
		  .apply(
		  env.lookupVariable(UpgradeSymbols.Type).crossCons(
         env.lookupVariable(UpgradeSymbols.Param).crossCons(Compound.nil)
         )
    ,null,globals );
}  

/// <summary>
/// Matcher for closureid 2: finds an element of the form (AmpString 1) or (AmpFixString 1), binding
/// the elements before it to S1 and the elements after it to S2.
/// </summary>
public Flowable MatchSegmentEntry(Compound exp,Environment env, Globals globals){
	Frame cframe = PairFrame.nil;
	return MatchSegmentItems(exp,exp, cframe, env,globals); 
} 

/// <summary>
/// Scans positions from the start, with S1 covering the elements passed over. Example with args (a
/// (AmpString 1) b): the test fails at a and S1 extends over a; at ((AmpString 1) b) the element
/// matches and S2 becomes (b). The label 18 promise resumes the scan after the match, so later
/// occurrences are also found.
/// </summary>
public Flowable MatchSegmentItems(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
Frame resolvent;
resolvent = cframe;
Flowable result = null;


SegmentAtom segment = new SegmentAtom(iseg,exp);
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.S1,segment));

while(exp != Compound.nil){
	if ((result = MatchNextSegment(exp, cframe, env, globals)) !=KStream.theEmptyStream)
		return result.interleave(new GenericPromise(this, 18, new object[]{exp, iseg, resolvent, env, globals}));
	exp = exp.cdr;
	segment.setEnd(exp);
}
// exp is nil here and MatchNextSegment fails on nil, so this returns empty when nothing matched.
return MatchNextSegment(exp, cframe, env, globals);
}

/// <summary>
/// Tests the current element with MatchCheckedItem; label 17 then binds everything after it to S2.
/// </summary>
public Flowable MatchNextSegment(Compound exp,Frame cframe,Environment env,Globals globals
){
if( exp!=Compound.nil)
{	Flowable result = null;
	result = MatchCheckedItem( exp.car,  cframe,  env ,  globals  );
	return result.flatmap(new GenericInternalFunction(this,17,  new object[]{exp.cdr,  env ,  globals  }));
}
return KStream.theEmptyStream;
}	

public Flowable BindSegmentStart(Compound exp,Frame cframe,Environment env,Globals globals){
	return BindSegmentRest(exp, exp, cframe, env, globals);
}

/// <summary>
/// S2 is a segment running from exp to the end of the list, Compound.nil.
/// </summary>
public Flowable BindSegmentRest(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals){
	return cframe.addBinding(new Binding(UpgradeSymbols.S2, new SegmentAtom(exp, Compound.nil)));
}

/// <summary>
/// The element must pass wfeCheckExpression and is then treated as a compound. Its head goes to
/// MatchItemHead, and label 16 checks the rest.
/// </summary>
public Flowable MatchCheckedItem(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeCheckExpression(exp)) != null) return MatchItemList((Compound)exp,cframe,env,globals);
	return KStream.theEmptyStream;
}

public Flowable MatchItemList(Compound exp,Frame cframe,Environment env,Globals globals
){
if( exp!=Compound.nil)
{	Flowable result = null;
	result = MatchItemHead( exp.car,  cframe,  env ,  globals  );
	return result.flatmap(new GenericInternalFunction(this,16,  new object[]{exp.cdr,  env ,  globals  }));
}
return KStream.theEmptyStream;
}	

/// <summary>
/// The element's operands must be exactly one value equal to VbNameTable.IntegerOne.
/// </summary>
public Flowable CheckNoTrailing(Compound exp,Frame cframe,Environment env,Globals globals){
	if(   
	 		exp == Compound.nil || exp.cdr != Compound.nil ||!exp.car.equalp(VbNameTable.IntegerOne)
	   )
		return KStream.theEmptyStream;
	return cframe;
} 

/// <summary>
/// The head may be the AmpString marker, tried now, or the AmpFixString marker, tried through the
/// label 15 promise.
/// </summary>
public Flowable MatchItemHead(Sexp exp,Frame cframe, Environment env ,Globals globals){
Flowable result=null;
	result =MatchDotMarker( exp,  cframe,  env,  globals  );
	return result.interleave(
	new GenericPromise(this, 15,  new object[]{exp,  cframe, env,  globals}) );
	}

/// <summary>
/// A marker matches either as the bare symbol or as a typed expression whose inner expression is
/// that symbol.
/// </summary>
public Flowable MatchEllipsisMarker(Sexp x,Frame cframe, Environment env,Globals globals){

if(  x.equalp (UpgradeSymbols.AmpFixString) ||  
		( x.typedExpressionp()  &&  x.getExpression().equalp(UpgradeSymbols.AmpFixString)))  
return cframe;
	return KStream.theEmptyStream;
}

public Flowable MatchDotMarker(Sexp x,Frame cframe, Environment env,Globals globals){

if(  x.equalp (UpgradeSymbols.AmpString) ||  
		( x.typedExpressionp()  &&  x.getExpression().equalp(UpgradeSymbols.AmpString)))  
return cframe;
	return KStream.theEmptyStream;
}

/// <summary>
/// Result of closureid 2: calls ForceType on a list built from S1, then the result of applying
/// AmpChar to no arguments, then S2. The matched element is thereby replaced by that one value.
/// </summary>
public Flowable ApplyConsPattern(Environment env, Globals globals){
	return env.lookupVariable(UpgradeSymbols.ForceType)
		  .apply(
		  env.lookupVariable(UpgradeSymbols.S1).crossAppend(
         env.lookupVariable(UpgradeSymbols.AmpChar).apply(Compound.nil,  null, globals)
         .crossCons(
          env.lookupVariable(UpgradeSymbols.S2).crossAppend(Compound.nil)
          )
          )
    ,null,globals );
}  

/// <summary>
/// Matcher for closureid 1: the first argument must be (AmpBoolean) with no operands. Label 13 then
/// expects exactly two more arguments, binds them to TheNumericType and Expression, and filters the
/// frame by ApplyConditionTest.
/// </summary>
public Flowable MatchTopPattern(Compound exp,Environment env, Globals globals){
	Frame cframe = PairFrame.nil;
	if(exp == Compound.nil)
		return KStream.theEmptyStream;
	return MatchCondition(exp.car, cframe, env, globals)
		.flatmap(new GenericInternalFunction(this, 13, new object[]{exp.cdr, env, globals}));
}

/// <summary>
/// exp is the argument list that follows the (AmpBoolean) form.
/// </summary>
public Flowable BindFirstItem(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil)
		return KStream.theEmptyStream;
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheNumericType, exp.car));
	exp = exp.cdr;
	// After the first remaining argument, exactly one more must follow.
	if(exp == Compound.nil || exp.cdr != Compound.nil)
		return KStream.theEmptyStream;
	return ApplyCondition(BindSubject(exp.car, cframe, env, globals), env, globals);
}

/// <summary>
/// Uses the same filtering scheme as CheckMatchResult, with ApplyConditionTest as the test and
/// label 12 for multi-valued results.
/// </summary>
public Flowable ApplyCondition(Flowable matchresult,Environment env, Globals globals){ 
if(matchresult == KStream.theEmptyStream)
	 return KStream.theEmptyStream;
Flowable applyResult = null;
	applyResult = ApplyConditionTest(env.adjoin((Frame)matchresult), globals);
	if(applyResult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	if(!applyResult.isSingletonStream())
		return applyResult.flatmap(new GenericInternalFunction(this, 12, new object[]{matchresult}));
	if(applyResult == Globals.FALSE)
		return KStream.theEmptyStream;
	return matchresult;
}

/// <summary>
/// The test is FALSE when the head of IsDesignMode is FALSE. Otherwise labels 11, 10 and 9 form a
/// short-circuit chain: Equal of Expression with zero, then Equal of Expression with AmpNeg applied
/// to (0), then IsNumber of Expression. The first result that is not FALSE is returned.
/// </summary>
public Flowable ApplyConditionTest(Environment env, Globals globals){
	if(env.lookupVariable(UpgradeSymbols.IsDesignMode).getHead() == Globals.FALSE)
		return Globals.FALSE;
	return env.lookupVariable(UpgradeSymbols.Equal).apply(
	env.lookupVariable(UpgradeSymbols.Expression).crossCons(
	VbNameTable.IntegerZero.crossCons(Compound.nil)
	),null,globals )
	.flatmap(new GenericInternalFunction(this, 11, new object[]{env, globals}));
}

public Flowable BindSubject(Sexp exp,Frame cframe,Environment env,Globals globals){
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expression, exp));
	return cframe;
}

/// <summary>
/// A symbolic result cannot be decided and raises UnknownErrorException; any result other than
/// FALSE ends the chain as success.
/// </summary>
public Flowable ReduceConditionSymbolic(Sexp arg,Environment env,Globals globals){
	if(arg.symbolicP())
		throw new UnknownErrorException("Condition not reducible to constant");
	if(arg != Globals.FALSE)
		return arg;
	// The one-element list (0) is built once and cached in the static VbNameTable.CompoundSlot31,
	// which every instance shares.
	Compound zeroList = VbNameTable.CompoundSlot31;
	if(zeroList == null){
		zeroList = new Compound(VbNameTable.IntegerZero, Compound.nil);
		VbNameTable.CompoundSlot31 = zeroList;
	}
	return env.lookupVariable(UpgradeSymbols.Equal).apply(
	env.lookupVariable(UpgradeSymbols.Expression).crossCons(
	env.lookupVariable(UpgradeSymbols.AmpNeg).apply(zeroList, null, globals).crossCons(Compound.nil)
	),null,globals )
	.flatmap(new GenericInternalFunction(this, 10, new object[]{env, globals}));
}

public Flowable ReduceConditionPlain(Sexp arg,Environment env,Globals globals){
	if(arg.symbolicP())
		throw new UnknownErrorException("Condition not reducible to constant");
	if(arg != Globals.FALSE)
		return arg;
	return env.lookupVariable(UpgradeSymbols.IsNumber).apply(
	env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil)
	,null,globals )
	.flatmap(new GenericInternalFunction(this, 9, new object[]{env, globals}));
}

/// <summary>
/// Last step of the chain: FALSE stays FALSE, and any other value passes.
/// </summary>
public Flowable ReduceConditionConstant(Sexp arg,Environment env,Globals globals){
	if(arg.symbolicP())
		throw new UnknownErrorException("Condition not reducible to constant");
	if(arg == Globals.FALSE)
		return Globals.FALSE;
	return arg;
}

/// <summary>
/// Accepts only (AmpBoolean) with no operands.
/// </summary>
public Flowable MatchCondition(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean)) != null) return FinishConditionMatch(((Compound)exp).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}

public Flowable FinishConditionMatch(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil)
		return cframe;
	return KStream.theEmptyStream;
}

public  Flowable MatchWithEnvironment(Environment env, Globals globals){

	return MatchSubject(env, globals) ;
}

/// <summary>
/// Result of closureid 1, decided from the value of Expression. It is FALSE if the value equals
/// IntegerZero or is (AmpNeg 0), and TRUE if IsNumber accepts it. Otherwise it is the result of
/// calling KeywordDiamond on ToRes of Expression and zero.
/// </summary>
public  Flowable MatchSubject(Environment env, Globals globals){

	Sexp subject = env.lookupVariable(UpgradeSymbols.Expression).getHead();
	Flowable result = null;
	Frame cframe = PairFrame.nil;
	// This match is only checked for emptiness; the frame it yields carries no bindings that are
	// used.
	if (  (result = MatchQuotePattern( subject,  cframe,  env,  globals)) != KStream.theEmptyStream) 
		return Globals.FALSE;
	// BindQuoteSymbol binds X to the subject so that ApplyQuoteHead can test it with IsNumber.
	if (  (result = ApplyQuoteTail(BindQuoteSymbol( subject,  cframe,  env,  globals),env, globals)) != KStream.theEmptyStream)
		return Globals.TRUE;
	// The fallback call starts again from the empty frame.
	cframe = PairFrame.nil;
		env = env.adjoin((Frame)(object)cframe.getHead());
	return env.lookupVariable(UpgradeSymbols.KeywordDiamond).apply(
	env.lookupVariable(UpgradeSymbols.ToRes).apply(
	env.lookupVariable(UpgradeSymbols.Expression).crossCons(Compound.nil), null, globals)
	.crossCons(
	VbNameTable.IntegerZero.crossCons(		
      Compound.nil)
    ),null,globals );
}

/// <summary>
/// Uses the same filtering scheme as CheckMatchResult, with ApplyQuoteHead as the test and label 8
/// for multi-valued results.
/// </summary>
public Flowable ApplyQuoteTail(Flowable matchresult,Environment env, Globals globals){ 
if(matchresult == KStream.theEmptyStream)
	 return KStream.theEmptyStream;
Flowable applyResult = null;
	applyResult = ApplyQuoteHead(env.adjoin((Frame)matchresult), globals);
	if(applyResult == KStream.theEmptyStream)
		return KStream.theEmptyStream;
	if(!applyResult.isSingletonStream())
		return applyResult.flatmap(new GenericInternalFunction(this, 8, new object[]{matchresult}));
	if(applyResult == Globals.FALSE)
		return KStream.theEmptyStream;
	return matchresult;
}

public Flowable ApplyQuoteHead(Environment env, Globals globals){
	return env.lookupVariable(UpgradeSymbols.IsNumber).apply(
	env.lookupVariable(UpgradeSymbols.X).crossCons(Compound.nil)
	,null,globals );
}

public Flowable BindQuoteSymbol(Sexp exp,Frame cframe,Environment env,Globals globals){
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.X, exp));
	return cframe;
}

/// <summary>
/// The subject matches when it equals IntegerZero, or, through the label 7 promise, when it has the
/// form (AmpNeg 0).
/// </summary>
public Flowable MatchQuotePattern(Sexp exp,Frame cframe, Environment env ,Globals globals){
Flowable result=null;
	result =CheckQuoteForm( exp,  cframe,  env,  globals  );
	return result.interleave(
	new GenericPromise(this, 7,  new object[]{exp,  cframe, env,  globals}) );
	}

public Flowable MatchQuoteBody(Sexp exp,Frame cframe,Environment env,Globals globals){
	return MatchQuoteItems(exp, cframe, env, globals);
}

public Flowable CheckQuoteForm(Sexp exp,Frame cframe, Environment env,Globals globals){
 if (!exp.equalp(VbNameTable.IntegerZero)) return KStream.theEmptyStream;
 return cframe;
}

public Flowable MatchQuoteItems(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpNeg)) != null) return MatchQuoteTail(((Compound)exp).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}

/// <summary>
/// AmpNeg must have exactly one operand, and it must equal IntegerZero.
/// </summary>
public Flowable MatchQuoteTail(Compound exp,Frame cframe, Environment env ,Globals globals){
if(   
	 		exp == Compound.nil || exp.cdr != Compound.nil ||!exp.car.equalp(VbNameTable.IntegerZero)
	   )
		return KStream.theEmptyStream;
	return cframe;
} 

/// <summary>
/// Matcher for closureid 0: the first argument must be (AmpBoolean) with no operands. Label 5 then
/// requires exactly one more argument of the form (AmpNot x), where x is a VbIdReference.
/// </summary>
public Flowable MatchOr(Compound exp,Environment env, Globals globals){
	Frame cframe = PairFrame.nil;
	if(exp == Compound.nil)
		return KStream.theEmptyStream;
	return MatchSingleItemForm(exp.car, cframe, env, globals)
		.flatmap(new GenericInternalFunction(this, 5, new object[]{exp.cdr, env, globals}));
}

public Flowable MatchOrTail(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil || exp.cdr != Compound.nil)
		return KStream.theEmptyStream;
	// Label 4 keeps each frame only when ApplyNotCheck passes.
	return MatchNotInner(exp.car, cframe, env, globals)
		.flatmap(new GenericInternalFunction(this, 4, new object[]{env, globals}));
}

/// <summary>
/// The check is FALSE when the head of GenerateCsharp is FALSE; otherwise it calls IsAEnum on
/// TheType.
/// </summary>
public Flowable ApplyNotCheck(Environment env, Globals globals){
	if(env.lookupVariable(UpgradeSymbols.GenerateCsharp).getHead() == Globals.FALSE)
		return Globals.FALSE;
	return env.lookupVariable(UpgradeSymbols.IsAEnum).apply(
	env.lookupVariable(UpgradeSymbols.TheType).crossCons(Compound.nil)
	,null,globals );
}

public Flowable MatchNotInner(Sexp exp,Frame cframe,Environment env,Globals globals){
	return MatchBodyWrap(exp, cframe, env, globals);
}

/// <summary>
/// Runs the chain for each frame. MatchTemplateForm binds Expr1, and label 2 runs ApplyTemplate,
/// which binds TheType through label 0. Label 1 then binds Expr to the whole (AmpNot x) form passed
/// in here.
/// </summary>
public Flowable MatchBodyWrap(Sexp exp,Frame cframe,Environment env,Globals globals){
Flowable result=null;
	result =MatchTemplateForm( exp,  cframe,  env,  globals  );
	return result.flatmap(
	new GenericInternalFunction(this, 2,  new object[]{exp, env,  globals}) );
}

public Flowable BindTemplateVar(Sexp exp,Frame cframe,Environment env,Globals globals){
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr, exp));
	return cframe;
}

public Flowable MatchTemplateFrame(Sexp exp,Frame cframe,Environment env,Globals globals){
	return ApplyTemplate(cframe, env, globals);
}

/// <summary>
/// MUtils.the_sexecuting is called with GetType and the value of SymbolTableStar, and its result is
/// applied to Expr1. GetInnerType is applied to that value, and each result goes to label 0, which
/// binds it to TheType.
/// </summary>
public Flowable ApplyTemplate(Frame cframe,Environment env, Globals globals){
	// Adjoining the frame makes Expr1 visible to the lookups below.
	env = env.adjoin(cframe);
	return env.lookupVariable(UpgradeSymbols.GetInnerType).apply(
	MUtils.the_sexecuting(UpgradeSymbols.GetType, env.lookupVariable(UpgradeSymbols.SymbolTableStar)).apply(
	env.lookupVariable(UpgradeSymbols.Expr1).crossCons(Compound.nil), null, globals)
	.crossCons(Compound.nil)
	,null,globals )
	.flatmap(new GenericInternalFunction(this, 0, new object[]{cframe, env, globals}));
}

public Flowable BindTemplateBody(Sexp exp,Frame cframe,Environment env,Globals globals){
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.TheType, exp));
	return cframe;
}

public Flowable MatchTemplateForm(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpNot)) != null) return MatchTemplateItems(((Compound)exp).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}

/// <summary>
/// AmpNot must have exactly one operand, and AMHelper.isType must accept that operand as
/// VbIdReference.
/// </summary>
public Flowable MatchTemplateItems(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil || exp.cdr != Compound.nil)
		return KStream.theEmptyStream;
	if(!AMHelper.isType(UpgradeSymbols.VbIdReference, exp.car, env, globals))
		return KStream.theEmptyStream;
	cframe = cframe.addBinding(new Binding(UpgradeSymbols.Expr1, exp.car));
	return cframe;
}

public Flowable MatchSingleItemForm(Sexp exp,Frame cframe,Environment env,Globals globals){
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, UpgradeSymbols.AmpBoolean)) != null) return MatchSingleItemTail(((Compound)exp).cdr,cframe,env,globals);
	return KStream.theEmptyStream;
}

public Flowable MatchSingleItemTail(Compound exp,Frame cframe,Environment env,Globals globals){
	if(exp == Compound.nil)
		return cframe;
	return KStream.theEmptyStream;
}

/// <summary>
/// Result of closureid 0: calls ForceType with three arguments: AmpBoolean applied to no arguments,
/// TheType and Expr.
/// </summary>
public Flowable ApplyCallPattern(Environment env, Globals globals){
	return env.lookupVariable(UpgradeSymbols.ForceType)
		  .apply(
		  env.lookupVariable(UpgradeSymbols.AmpBoolean).apply(Compound.nil, null, globals)
		  .crossCons(
		  env.lookupVariable(UpgradeSymbols.TheType).crossCons(
		  env.lookupVariable(UpgradeSymbols.Expr).crossCons(Compound.nil)
		  ))
    ,null,globals );
}

/// <summary>
/// Resumes a promise or flatmap step by its label. For flatmap steps, arg is the value produced by
/// the previous step, usually a Frame cast through object. state holds the values saved by the
/// creating call, in the order that call stored them.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg){
	Flowable result = null;
	switch(label){
	case 25:
		// Labels 25, 19, 14 and 6 build the result for each matched frame in stream mode. They
		// adjoin the frame to the closure's own env and store that environment in the static
		// InternalFunction.addjoinresult before use.
		InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
		result = ApplyEnvironmentPattern(InternalFunction.addjoinresult, (Globals)state[0]);
		break;
	case 24:
		// Resuming a segment scan starts one element past the position that already matched;
		// state[2] is the frame from before the segment binding.
		result = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
		break;
	case 23:
		result = MatchExpression((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
		break;
	case 22:
		result = MatchFirstOfCompound((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
	// Labels 21, 12, 8 and 3 filter one value of a multi-valued test: FALSE drops the frame, and
	// any other value yields the frame saved in state[0].
	case 21:
		if(arg == Globals.FALSE)
			return KStream.theEmptyStream;
		result = (Flowable)state[0];
		break;
	case 20:
		result = BindLastCompound((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
	case 19:
		InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
		result = ApplyConsPattern(InternalFunction.addjoinresult, (Globals)state[0]);
		break;
	case 18:
		result = MatchSegmentItems(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
		break;
	case 17:
		result = BindSegmentStart((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
	case 16:
		result = CheckNoTrailing((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
	case 15:
		result = MatchEllipsisMarker((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
		break;
	case 14:
		InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
		result = MatchWithEnvironment(InternalFunction.addjoinresult, (Globals)state[0]);
		break;
	case 13:
		result = BindFirstItem((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
	case 12:
		if(arg == Globals.FALSE)
			return KStream.theEmptyStream;
		result = (Flowable)state[0];
		break;
	case 11:
		// Labels 11, 10 and 9 are the successive steps of the short-circuit chain in
		// ApplyConditionTest.
		result = ReduceConditionSymbolic(arg, (Environment)state[0], (Globals)state[1]);
		break;
	case 10:
		result = ReduceConditionPlain(arg, (Environment)state[0], (Globals)state[1]);
		break;
	case 9:
		result = ReduceConditionConstant(arg, (Environment)state[0], (Globals)state[1]);
		break;
	case 8:
		if(arg == Globals.FALSE)
			return KStream.theEmptyStream;
		result = (Flowable)state[0];
		break;
	case 7:
		result = MatchQuoteBody((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
		break;
	case 6:
		InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
		result = ApplyCallPattern(InternalFunction.addjoinresult, (Globals)state[0]);
		break;
	case 5:
		result = MatchOrTail((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
	case 4:
		// Label 4 runs ApplyNotCheck with arg's bindings visible and keeps arg by the same rules
		// CheckMatchResult uses to keep a frame.
		Flowable check = ApplyNotCheck(((Environment)state[0]).adjoin((Frame)(object)arg), (Globals)state[1]);
		if(check == KStream.theEmptyStream)
			result = KStream.theEmptyStream;
		else if(check.isSingletonStream()){
			if(check != Globals.FALSE)
				return arg;
			result = KStream.theEmptyStream;
		}
		else
			return check.flatmap(new GenericInternalFunction(this, 3, new object[]{arg}));
		break;
	case 3:
		if(arg == Globals.FALSE)
			return KStream.theEmptyStream;
		result = (Flowable)state[0];
		break;
	case 2:
		Flowable templates = MatchTemplateFrame((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		// state[0] is the (AmpNot x) form. Each frame from ApplyTemplate goes to label 1 together
		// with the closure's env.
		result = templates.flatmap(new GenericInternalFunction(this, 1, new object[]{state[0], env, state[2]}));
		break;
	case 1:
		result = BindTemplateVar((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
		break;
	case 0:
		// arg is the derived type, which is added as TheType to the frame saved in state[0].
		result = BindTemplateBody(arg, (Frame)state[0], (Environment)state[1], (Globals)state[2]);
		break;
	}
	return result;
}

/// <summary>
/// Selects which of the four matchers apply runs, from 0 to 3.
/// </summary>
public int closureid = 0;

/// <summary>
/// The globals argument is not stored.
/// </summary>
public PatternMatchClosure(int cid, Environment env, Globals globals) : base(env){
	closureid = cid;
}

/// <summary>
/// Runs the matcher chosen by closureid on args. When exp is UpgradeSymbols.Callxoperator, every
/// matched frame is turned into a result through a flatmap label. Otherwise only the first frame,
/// taken by getHead, is used.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals){
	Flowable result = null;
	Flowable matched = null;
	switch(closureid){
	case 3:
		matched = EvalSequence(args, env, globals);
		if(matched != KStream.theEmptyStream){
			if(exp != UpgradeSymbols.Callxoperator)
				result = ApplyEnvironmentPattern(env.adjoin((Frame)(object)matched.getHead()), globals);
			else
				result = matched.flatmap(new GenericInternalFunction(this, 25, new object[]{globals}));
		}
		break;
	case 2:
		matched = MatchSegmentEntry(args, env, globals);
		if(matched != KStream.theEmptyStream){
			if(exp != UpgradeSymbols.Callxoperator)
				result = ApplyConsPattern(env.adjoin((Frame)(object)matched.getHead()), globals);
			else
				result = matched.flatmap(new GenericInternalFunction(this, 19, new object[]{globals}));
		}
		break;
	case 1:
		matched = MatchTopPattern(args, env, globals);
		if(matched != KStream.theEmptyStream){
			if(exp != UpgradeSymbols.Callxoperator)
				result = MatchWithEnvironment(env.adjoin((Frame)(object)matched.getHead()), globals);
			else
				result = matched.flatmap(new GenericInternalFunction(this, 14, new object[]{globals}));
		}
		break;
	case 0:
		matched = MatchOr(args, env, globals);
		if(matched != KStream.theEmptyStream){
			if(exp != UpgradeSymbols.Callxoperator)
				result = ApplyCallPattern(env.adjoin((Frame)(object)matched.getHead()), globals);
			else
				result = matched.flatmap(new GenericInternalFunction(this, 6, new object[]{globals}));
		}
		break;
	}
	// When nothing matched, the outcome depends on exp. It is an empty stream for Callxoperator
	// and exp itself when exp is a SymbolAtom. Anything else raises OutOfTheLanguageException.
	if(matched == KStream.theEmptyStream){
		if(exp == UpgradeSymbols.Callxoperator)
			result = KStream.theEmptyStream;
		else if(exp is SymbolAtom)
			result = exp;
		else
			throw new OutOfTheLanguageException(exp);
	}
	return result;
}

/// <summary>
/// The copy keeps closureid and takes the new environment; passing null for globals is harmless
/// because the constructor does not store it.
/// </summary>
public override ClosureAtom getcopy(Environment env){
	return new PatternMatchClosure(closureid, env, null);
}
}}
