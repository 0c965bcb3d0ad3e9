/*
 * Implements four pattern-driven rewrite rules in one closure, chosen by closureid in apply. Each
 * rule matches its single argument against a list shape using chained matcher methods that return
 * streams of binding frames, where the empty stream means no match. Alternatives are merged with
 * interleave, and later list elements are matched through flatmap continuations. Those
 * continuations are numbered labels that call dispatches back into this class, with the remaining
 * list, environment and globals carried in a state array. After a match, a builder adjoins the
 * frame to the closure environment, defines helper variables there in a fixed order, and returns a
 * call expression built from functions looked up in that environment.
 */
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using schemeclosure = Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.matcher;
using Globals = Zenletia.Kablok.Runtime.evaluator.Globals;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_TibsfeGjmftCsjehf_mtq {
	/// <summary>
	/// Closure whose rule is fixed at construction by closureid. apply runs the matching and
	/// building steps for that rule, and call resumes matching whenever a stream consumer reaches a
	/// continuation label.
	/// </summary>
	[System.Serializable()]
	public class RuleClosure: ClosureAtom
	{
		
		/// <summary>
		/// Entry matcher for rule 3, starting from an empty frame. Only an argument list of exactly
		/// one element is accepted: (g) goes on to g, while () or (g h) yields the empty stream.
		/// </summary>
		public  Flowable EvaluateSingleGoal ( Compound exp,   Environment env,   Globals globals) { 
Frame aframe = PairFrame.nil;
if( !(exp == Compound.nil  ||  exp.cdr != Compound.nil)  )
{
return (EvaluateGoalExpression(exp.car, aframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 



		
		public  Flowable EvaluateGoalExpression ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
// A null result from wfeCheckExpression means no match. Any non-null result is cast to Compound,
// so it must be a list.
exp = WfeHelper.wfeCheckExpression(exp);
if ( (object)exp !=  null)
{
return (ConjoinGoals((Compound) exp, cframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 




		
		/// <summary>
		/// Matches the head of the list against the two keyword alternatives. For every frame
		/// produced, label 11 then matches the remaining elements as the id/value pair. An empty
		/// list yields no frames.
		/// </summary>
		public  Flowable ConjoinGoals ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
if( exp != Compound.nil   )
{
Flowable alternatives = InterleaveAlternatives(exp.car, cframe, env, globals);
return alternatives.flatmap(new GenericInternalFunction(this, 11, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Expects exactly two remaining elements, e.g. (x v). x must pass the type check under
		/// InconsistentIdFromSharedFileUpgrade and is bound to IdRef; v is bound to Value without
		/// any check. Any other length, or a failed check, yields the empty stream. On success the
		/// extended frame itself is returned as the result.
		/// </summary>
		public  Flowable BindTypedPair ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
if( exp.Length() == 2  )
{
if( AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp.car, env, globals)  )
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.IdRef, exp.car));
}
else
{
return KStream.theEmptyStream;
}
// Step past the id so that exp.car is now the value element.
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, exp.car));
return cframe;
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Tries the EqualsAmpMarker form now and defers the SetMarker form behind a promise with
		/// label 10, then interleaves the two streams. The frame is saved first so the deferred
		/// alternative starts from the same bindings.
		/// </summary>
		public  Flowable InterleaveAlternatives ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
Frame savedFrame = cframe;
Flowable matches = null;
matches = (MatchRightKeyword(exp, cframe, env, globals));
Flowable result = matches;

			var labeledCont = new GenericPromise(this, 10, new object[] { exp, savedFrame, env, globals });
			return result.interleave(labeledCont);		
 } 



		
		/// <summary>
		/// Succeeds when exp is SetMarker itself, or a typed expression whose inner expression is
		/// SetMarker. On success the frame is returned unchanged and no binding is added.
		/// </summary>
		public  Flowable MatchLeftKeyword ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
if( !(exp.equalp(SymbolCatalog.SetMarker)  ||  (exp.typedExpressionp()  &&  exp.getExpression().equalp(SymbolCatalog.SetMarker)))  )
{
return KStream.theEmptyStream;
}
return cframe;
		
 } 



		
		/// <summary>
		/// Same test as MatchLeftKeyword, but against EqualsAmpMarker.
		/// </summary>
		public  Flowable MatchRightKeyword ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
if( !(exp.equalp(SymbolCatalog.EqualsAmpMarker)  ||  (exp.typedExpressionp()  &&  exp.getExpression().equalp(SymbolCatalog.EqualsAmpMarker)))  )
{
return KStream.theEmptyStream;
}
return cframe;
		
 } 



		
		/// <summary>
		/// Builder for rule 3, run in an environment that already holds the matched IdRef and
		/// Value. It first defines NewName by applying the bridge-reference function to (IdRef
		/// SetPrefix () ()). All solutions are forced so the definition exists before the next line
		/// reads it.
		/// </summary>
		public  Flowable ApplyAssertAndQuery ( Environment env,   Globals globals) { 
((Sexp)env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.CreateSharedFilesBridgeReference).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(SharedFilesBridgeStrings.SetPrefix.crossCons(Compound.nil.crossCons(Compound.nil.crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
// Returns Assign applied to two arguments. The first is the DotKeyword access of NewName's id on
// the bridge reference. The second is ForceType applied to the type name obtained for IdRef
// through the symbol table, together with Value.
return env.lookupVariable(SymbolCatalog.Assign).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.GetSharedFilesBridgeRef).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ForceType).apply(MUtils.the_sexecuting(SymbolCatalog.GetTypeName, env.lookupVariable(SymbolCatalog.SymbolTableRef)).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		
 } 



		
		/// <summary>
		/// Entry matcher for rule 2. It applies the same one-element check as EvaluateSingleGoal
		/// before handing the element on.
		/// </summary>
		public  Flowable ParseFirstGoal ( Compound exp,   Environment env,   Globals globals) { 
Frame aframe = PairFrame.nil;
if( !(exp == Compound.nil  ||  exp.cdr != Compound.nil)  )
{
return (EvaluateWellFormedGoal(exp.car, aframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Same null-means-no-match check as EvaluateGoalExpression, leading into the rule 2
		/// sequence.
		/// </summary>
		public  Flowable EvaluateWellFormedGoal ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
exp = WfeHelper.wfeCheckExpression(exp);
if ( (object)exp !=  null)
{
return (ChainGoalSequence((Compound) exp, cframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 




		
		/// <summary>
		/// Rule 2 expects (K target value), where K is EqualsAmpMarker or SetMarker. The keyword is
		/// matched here, and for every frame label 8 carries the remaining (target value) into
		/// ChainGoalList.
		/// </summary>
		public  Flowable ChainGoalSequence ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
if( exp != Compound.nil   )
{
Flowable alternatives = InterleaveSegmentGoal(exp.car, cframe, env, globals);
return alternatives.flatmap(new GenericInternalFunction(this, 8, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Matches the target element in either of its two functor forms. For each frame, label 7
		/// then requires exactly one element left and binds it to Value.
		/// </summary>
		public  Flowable ChainGoalList ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
if( exp != Compound.nil   )
{
Flowable alternatives = InterleaveAltGoal(exp.car, cframe, env, globals);
return alternatives.flatmap(new GenericInternalFunction(this, 7, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Requires exactly one remaining element and binds it to Value with no type check. For
		/// example, (v) binds v, while () or (v w) fails.
		/// </summary>
		public  Flowable BindSingleTypedArg ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
if( !(exp == Compound.nil  ||  exp.cdr != Compound.nil)  )
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.Value, exp.car));
return cframe;
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Tries the ValInArrayMarker form at once. The CallMarker form waits behind label 6 and
		/// starts from the saved frame, and the two result streams are interleaved.
		/// </summary>
		public  Flowable InterleaveAltGoal ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
Frame savedFrame = cframe;
Flowable matches = null;
matches = (ExpandFunctorRest(exp, cframe, env, globals));
Flowable result = matches;

			var labeledCont = new GenericPromise(this, 6, new object[] { exp, savedFrame, env, globals });
			return result.interleave(labeledCont);		
 } 



		
		/// <summary>
		/// Runs the CallMarker form for the deferred label 6 alternative.
		/// </summary>
		public  Flowable DelegateToMatchSequence ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
return (ExpandFunctorTail(exp, cframe, env, globals));
		
 } 



		
		/// <summary>
		/// Requires a functor expression headed by CallMarker and passes on its argument list
		/// without the functor.
		/// </summary>
		public  Flowable ExpandFunctorTail ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker);
if ( (object)exp !=  null)
{
return (ChainFunctorGoals(((Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// The first argument must pass the type check and bind IdRef. ResolveMatchResult then
		/// keeps that frame only if the IsArrayTypeId query on IdRef does not answer FALSE. After
		/// that, label 5 requires the rest to be a single ParamListMarker form whose arguments
		/// become Params.
		/// </summary>
		public  Flowable ChainFunctorGoals ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
if( exp != Compound.nil   )
{
Flowable checkedArgs = ResolveMatchResult(BindTypeCheckedArg(exp.car, cframe, env, globals), env, globals);
return checkedArgs.flatmap(new GenericInternalFunction(this, 5, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;
		
 } 




		
		/// <summary>
		/// Requires exactly one remaining element, which must be the ParamListMarker form.
		/// </summary>
		public  Flowable ExtractFirstArg ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
if( !(exp == Compound.nil  ||  exp.cdr != Compound.nil)  )
{
return (ExpandFunctorSegment(exp.car, cframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 




		/// <summary>
		/// Requires a ParamListMarker functor expression and passes on its arguments without the
		/// functor.
		/// </summary>
		public  Flowable ExpandFunctorSegment ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker);
if ( (object)exp !=  null)
{
return (SegmentFunctorTail(((Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 




		
		public  Flowable SegmentFunctorTail ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
return (BindSegmentAtom(exp, exp, cframe, env, globals));
		
 } 




		/// <summary>
		/// Binds Params to a SegmentAtom covering all of exp up to nil. For example, (a b c) binds
		/// the segment a b c, and an empty list binds an empty segment. This step cannot fail.
		/// </summary>
		public  Flowable BindSegmentAtom ( Compound exp,   Compound iseg,   Frame cframe,   Environment env,   Globals globals) { 
return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
		
 } 




		
		/// <summary>
		/// Filters a single match frame through a guard query. An empty input stays empty.
		/// Otherwise the frame is adjoined to env and ResolveNilQuery runs there. No solutions
		/// rejects the frame. A single solution rejects only when it is Globals.FALSE, and
		/// otherwise yields the original frame. With several solutions, label 4 yields the frame
		/// once per solution that is not FALSE.
		/// </summary>
		public  Flowable ResolveMatchResult ( Flowable matchresult,   Environment env,   Globals globals) { 
if( (object)(matchresult) ==  (object)(KStream.theEmptyStream)  )
{
return KStream.theEmptyStream;
}
Flowable solutions = null;
// The cast relies on a non-empty match result being the frame itself, as BindTypeCheckedArg
// returns it.
solutions = ResolveNilQuery(env.adjoin((Frame)matchresult), globals);
if( (object)(solutions) ==  (object)(KStream.theEmptyStream)  )
{
solutions = KStream.theEmptyStream;
}
else if( solutions.isSingletonStream()  )
{
// Reference comparison: only the Globals.FALSE object itself counts as false here.
if( (object)(solutions) ==  (object)(Globals.FALSE)  )
{
solutions = KStream.theEmptyStream;
}
else
{
solutions = matchresult;
}
}
else
{
Flowable pending = solutions;

solutions = pending.flatmap(new GenericInternalFunction(this, 4, new object[] { matchresult }));
}
return solutions;
		
 } 



		
		/// <summary>
		/// Applies the function bound to IsArrayTypeId to a one-element list holding IdRef. IdRef
		/// must already be bound in env, which ResolveMatchResult ensures by adjoining the frame
		/// first.
		/// </summary>
		public  Flowable ResolveNilQuery ( Environment env,   Globals globals) { 
return env.lookupVariable(SymbolCatalog.IsArrayTypeId).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(Compound.nil), null, globals);
		
 } 



		
		/// <summary>
		/// Binds IdRef to exp when the type check passes; otherwise yields the empty stream.
		/// </summary>
		public  Flowable BindTypeCheckedArg ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
if( AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp, env, globals)  )
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.IdRef, exp));
}
else
{
return KStream.theEmptyStream;
}
return cframe;
		
 } 



		
		/// <summary>
		/// Requires a ValInArrayMarker functor expression and passes its arguments to
		/// BindHeadAndTail.
		/// </summary>
		public  Flowable ExpandFunctorRest ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ValInArrayMarker);
if ( (object)exp !=  null)
{
return (BindHeadAndTail(((Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Needs at least one argument. The first must pass the type check and is bound to IdRef,
		/// and every argument after it is bound to Params as a segment. For example, (id a b) gives
		/// IdRef id and Params a b, while (id) gives an empty Params.
		/// </summary>
		public  Flowable BindHeadAndTail ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
if(! (exp == Compound.nil)  )
{
if( AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp.car, env, globals)  )
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.IdRef, exp.car));
}
else
{
return KStream.theEmptyStream;
}
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return (BindSegmentTail(exp, exp, cframe, env, globals));
		
 } 



		
		public  Flowable BindSegmentTail ( Compound exp,   Compound iseg,   Frame cframe,   Environment env,   Globals globals) { 
return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
		
 } 




		
		/// <summary>
		/// Same keyword alternatives as InterleaveAlternatives, but the SetMarker branch is
		/// deferred through label 3 so that rule 2 continues with label 8.
		/// </summary>
		public  Flowable InterleaveSegmentGoal ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
Frame savedFrame = cframe;
Flowable matches = null;
matches = (MatchRightSegmentKeyword(exp, cframe, env, globals));
Flowable result = matches;

			var labeledCont = new GenericPromise(this, 3, new object[] { exp, savedFrame, env, globals });
			return result.interleave(labeledCont);		
 } 



		
		/// <summary>
		/// SetMarker test for rule 2, reached only through label 3.
		/// </summary>
		public  Flowable MatchLeftSegmentKeyword ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
if( !(exp.equalp(SymbolCatalog.SetMarker)  ||  (exp.typedExpressionp()  &&  exp.getExpression().equalp(SymbolCatalog.SetMarker)))  )
{
return KStream.theEmptyStream;
}
return cframe;
		
 } 



		
		/// <summary>
		/// EqualsAmpMarker test for rule 2; it leaves the frame unchanged on success.
		/// </summary>
		public  Flowable MatchRightSegmentKeyword ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
if( !(exp.equalp(SymbolCatalog.EqualsAmpMarker)  ||  (exp.typedExpressionp()  &&  exp.getExpression().equalp(SymbolCatalog.EqualsAmpMarker)))  )
{
return KStream.theEmptyStream;
}
return cframe;
		
 } 



		
		/// <summary>
		/// Builder for rule 2, run after IdRef, Params and Value are bound. It defines NewName from
		/// the bridge-reference function applied to (IdRef SetArrayName Params Value), forcing the
		/// definition before NewName is read.
		/// </summary>
		public  Flowable BuildSegmentQuery ( Environment env,   Globals globals) { 
((Sexp)env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.CreateSharedFilesBridgeReference).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(SharedFilesBridgeStrings.SetArrayName.crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
// Returns a FuncallKeyword call whose callee is NewName accessed on the bridge reference. Its
// arguments are ArrowRes of Params followed by ArrowRes of Value, joined with crossAppend so the
// Params results come first.
return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.GetSharedFilesBridgeRef).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossAppend(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Value).crossCons(Compound.nil), null, globals).crossCons(Compound.nil))), null, globals);
		
 } 



		
		/// <summary>
		/// Entry matcher for rule 1. It takes one argument, which must be a ValInArrayMarker form.
		/// </summary>
		public  Flowable ProcessFirstGoalSegment ( Compound exp,   Environment env,   Globals globals) { 
Frame aframe = PairFrame.nil;
if( !(exp == Compound.nil  ||  exp.cdr != Compound.nil)  )
{
return (ExpandGoalSegment(exp.car, aframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Same ValInArrayMarker check as ExpandFunctorRest, but with no keyword or value parts
		/// around it.
		/// </summary>
		public  Flowable ExpandGoalSegment ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ValInArrayMarker);
if ( (object)exp !=  null)
{
return (BindLeadingGoal(((Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Same binding as BindHeadAndTail: a checked first argument becomes IdRef and the
		/// remaining arguments become the Params segment. An empty list or a failed check yields no
		/// match.
		/// </summary>
		public  Flowable BindLeadingGoal ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
if(! (exp == Compound.nil)  )
{
if( AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp.car, env, globals)  )
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.IdRef, exp.car));
}
else
{
return KStream.theEmptyStream;
}
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
return (BindGoalSegmentTail(exp, exp, cframe, env, globals));
		
 } 



		
		public  Flowable BindGoalSegmentTail ( Compound exp,   Compound iseg,   Frame cframe,   Environment env,   Globals globals) { 
return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
		
 } 



		
		/// <summary>
		/// Builder for rule 1. NewName comes from (IdRef ArrayName Params ()), and the result is a
		/// FuncallKeyword call on NewName with ArrowRes of Params as its arguments. crossAppend
		/// with nil adds nothing.
		/// </summary>
		public  Flowable BuildGoalQuery ( Environment env,   Globals globals) { 
((Sexp)env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.CreateSharedFilesBridgeReference).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(SharedFilesBridgeStrings.ArrayName.crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil.crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.GetSharedFilesBridgeRef).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		
 } 



		
		/// <summary>
		/// Entry matcher for rule 0. It takes one argument, which must be a CallMarker form.
		/// </summary>
		public  Flowable ProcessHeadGoal ( Compound exp,   Environment env,   Globals globals) { 
Frame aframe = PairFrame.nil;
if( !(exp == Compound.nil  ||  exp.cdr != Compound.nil)  )
{
return (ExpandHeadGoal(exp.car, aframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Requires a CallMarker functor expression and passes its arguments to BindHeadGoalTail.
		/// </summary>
		public  Flowable ExpandHeadGoal ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.CallMarker);
if ( (object)exp !=  null)
{
return (BindHeadGoalTail(((Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 



		
		/// <summary>
		/// Rule 0 expects (CallMarker id (ParamListMarker p...) rest...). The id must pass the type
		/// check and binds IdRef; with no arguments or a failed check the match fails. The next
		/// element must be the ParamListMarker form, which binds Params, and label 0 then binds
		/// whatever follows it under m265710. Unlike ChainFunctorGoals, no IsArrayTypeId guard is
		/// applied.
		/// </summary>
		public  Flowable BindHeadGoalTail ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
if(! (exp == Compound.nil)  )
{
if( AMHelper.isType(SymbolCatalog.InconsistentIdFromSharedFileUpgrade, exp.car, env, globals)  )
{
cframe = cframe.addBinding(new Binding(SymbolCatalog.IdRef, exp.car));
}
else
{
return KStream.theEmptyStream;
}
exp = exp.cdr;
}
else
{
return KStream.theEmptyStream;
}
// An id with nothing after it fails, because the ParamListMarker form is required.
if( exp != Compound.nil   )
{
Flowable functorMatches = ExpandFunctorGoal(exp.car, cframe, env, globals);
return functorMatches.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals }));
}
return KStream.theEmptyStream;
		
 } 



		
		public  Flowable ExtractSegmentGoal ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
return (BindEmptySegment(exp, exp, cframe, env, globals));
		
 } 




		
		/// <summary>
		/// Binds m265710 to a segment of all remaining elements. The segment is empty when the
		/// ParamListMarker form was the last argument.
		/// </summary>
		public  Flowable BindEmptySegment ( Compound exp,   Compound iseg,   Frame cframe,   Environment env,   Globals globals) { 
return cframe = cframe.addBinding(new Binding(SymbolCatalog.m265710, new SegmentAtom(exp, Compound.nil)));
		
 } 



		
		/// <summary>
		/// Requires a ParamListMarker functor expression and passes its arguments on to become the
		/// Params segment.
		/// </summary>
		public  Flowable ExpandFunctorGoal ( Sexp exp,   Frame cframe,   Environment env,   Globals globals) { 
exp = WfeHelper.wfeFunctorCheckExpression(exp, SymbolCatalog.ParamListMarker);
if ( (object)exp !=  null)
{
return (ExtractFunctorSegment(((Compound) exp).cdr, cframe, env, globals));
}
return KStream.theEmptyStream;
		
 } 




		
		public  Flowable ExtractFunctorSegment ( Compound exp,   Frame cframe,   Environment env,   Globals globals) { 
return (BindFunctorSegment(exp, exp, cframe, env, globals));
		
 } 




		public  Flowable BindFunctorSegment ( Compound exp,   Compound iseg,   Frame cframe,   Environment env,   Globals globals) { 
return cframe = cframe.addBinding(new Binding(SymbolCatalog.Params, new SegmentAtom(exp, Compound.nil)));
		
 } 



		
		/// <summary>
		/// Builder for rule 0. The three definitions must run in this order: MaxSignature from
		/// IdRef and Params, then NewName from (IdRef CallName Params ()), then NewParams from
		/// IdRef, Params and MaxSignature. Each later step reads a variable that an earlier one
		/// defines, and each definition is forced so it takes effect immediately.
		/// </summary>
		public  Flowable BuildCallRule ( Environment env,   Globals globals) { 
((Sexp)env.defineVariable(SymbolCatalog.MaxSignature, env.lookupVariable(SymbolCatalog.GetMaxArgumentsSharedFileCall).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil)), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.NewName, env.lookupVariable(SymbolCatalog.CreateSharedFilesBridgeReference).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(SharedFilesBridgeStrings.CallName.crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(Compound.nil.crossCons(Compound.nil)))), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(SymbolCatalog.NewParams, env.lookupVariable(SymbolCatalog.SetParametersInfo).apply(env.lookupVariable(SymbolCatalog.IdRef).crossCons(env.lookupVariable(SymbolCatalog.Params).crossCons(env.lookupVariable(SymbolCatalog.MaxSignature).crossCons(Compound.nil))), null, globals))).forceAllSolutions();
// NewParams is overwritten in place with SegmentMinus applied to NewParams and the Segment of a
// one-element list holding nil. It must already be defined above for setVariable to replace it.
Environment targetEnv = env;
SymbolAtom target = SymbolCatalog.NewParams;
Flowable segmentMinus = env.lookupVariable(SymbolCatalog.SegmentMinus);
Flowable newParams = env.lookupVariable(SymbolCatalog.NewParams);
Flowable segment = env.lookupVariable(SymbolCatalog.Segment);
Compound emptySegment;
// The one-element list (nil) is built on first use and stored in the static CachedCompoundA, so
// later calls reuse that same object.
if( SharedFilesBridgeStrings.CachedCompoundA != null)
{
emptySegment = SharedFilesBridgeStrings.CachedCompoundA;
}
else
{
emptySegment = new Compound(Compound.nil, Compound.nil);
SharedFilesBridgeStrings.CachedCompoundA = emptySegment;
}
targetEnv.setVariable(target, segmentMinus.apply(newParams.crossCons(segment.apply(emptySegment, null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
// Returns a FuncallKeyword call on NewName accessed on the bridge reference, with ArrowRes of the
// reduced NewParams as its arguments.
return env.lookupVariable(SymbolCatalog.FuncallKeyword).apply(env.lookupVariable(SymbolCatalog.DotKeyword).apply(env.lookupVariable(SymbolCatalog.GetSharedFilesBridgeRef).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolCatalog.IdKeyword).apply(env.lookupVariable(SymbolCatalog.NewName).crossCons(Compound.nil), null, globals).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolCatalog.ArrowRes).apply(env.lookupVariable(SymbolCatalog.NewParams).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
		
 } 



		
		/// <summary>
		/// Continuation dispatcher. A label arrives here with the state array captured when its
		/// continuation was created, plus the current stream element as arg. Labels 0, 5, 7, 8 and
		/// 11 resume list matching, with arg as the frame. Labels 3, 6 and 10 run deferred
		/// alternatives from a saved frame. Label 4 filters guard solutions, and labels 1, 2, 9 and
		/// 12 run builders for each match.
		/// </summary>
		public override Flowable call ( int label,   object[] state,   Sexp arg) { 
Flowable result = null;
switch( label)
{
case 12:
// Builder labels take the frame from arg's head and adjoin it onto the closure environment. The
// result is stored in the static InternalFunction.addjoinresult and passed on, so the builder sees
// the matched bindings on top of env.
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = ApplyAssertAndQuery(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 11:
result = BindTypedPair((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 10:
result = MatchLeftKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 9:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = BuildSegmentQuery(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 8:
result = ChainGoalList((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 7:
result = BindSingleTypedArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 6:
result = DelegateToMatchSequence((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 5:
result = ExtractFirstArg((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 4:
// arg is one solution of the IsArrayTypeId query. Any value other than the Globals.FALSE object
// keeps the frame saved in state[0].
if( (object)arg != (object)Globals.FALSE)
{
result = (Flowable)state[0];
}
else
{
return KStream.theEmptyStream;
}
break;
case 3:
result = MatchLeftSegmentKeyword((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 2:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = BuildGoalQuery(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 1:
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead());
result = BuildCallRule(InternalFunction.addjoinresult, (Globals)state[0]);
break;
case 0:
result = ExtractSegmentGoal((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
}
return result;
		
 } 



		/// <summary>
		/// Selects the rule apply runs: 3 builds an Assign call, while 2, 1 and 0 build
		/// FuncallKeyword calls from their own forms. Any other value matches no case in apply,
		/// which leaves matches and result null, so apply returns null.
		/// </summary>
		public int closureid = 0;

		/// <summary>
		/// Stores the rule selector and hands env to the base closure, which supplies the env that
		/// the matchers and builders read.
		/// </summary>
		public RuleClosure(int cid, Environment env, Globals globals): base(env) {
closureid = cid;
		
 }



		
		/// <summary>
		/// Runs the rule selected by closureid on args. When exp is the CallXOperator object, every
		/// match frame goes to the builder through a flatmap label, producing a stream of results.
		/// Otherwise only the first match frame is used and a single built result is returned.
		/// </summary>
		public override Flowable apply ( Compound args,   Flowable exp,   Globals globals) { 
Flowable result = null;
Flowable matches = null;
switch( closureid)
{
case 3:
matches = EvaluateSingleGoal(args, env, globals);
if( (object)matches != (object)KStream.theEmptyStream)
{
if( (object)exp != (object)SymbolCatalog.CallXOperator)
{
result = ApplyAssertAndQuery(env.adjoin((Frame)(object)matches.getHead()), globals);
}
else
{
result = matches.flatmap(new GenericInternalFunction(this, 12, new object[] { globals }));
}
}
break;
case 2:
matches = ParseFirstGoal(args, env, globals);
if( (object)matches != (object)KStream.theEmptyStream)
{
if( (object)exp != (object)SymbolCatalog.CallXOperator)
{
result = BuildSegmentQuery(env.adjoin((Frame)(object)matches.getHead()), globals);
}
else
{
result = matches.flatmap(new GenericInternalFunction(this, 9, new object[] { globals }));
}
}
break;
case 1:
matches = ProcessFirstGoalSegment(args, env, globals);
if( (object)matches != (object)KStream.theEmptyStream)
{
if( (object)exp != (object)SymbolCatalog.CallXOperator)
{
result = BuildGoalQuery(env.adjoin((Frame)(object)matches.getHead()), globals);
}
else
{
result = matches.flatmap(new GenericInternalFunction(this, 2, new object[] { globals }));
}
}
break;
case 0:
matches = ProcessHeadGoal(args, env, globals);
if( (object)matches != (object)KStream.theEmptyStream)
{
if( (object)exp != (object)SymbolCatalog.CallXOperator)
{
result = BuildCallRule(env.adjoin((Frame)(object)matches.getHead()), globals);
}
else
{
result = matches.flatmap(new GenericInternalFunction(this, 1, new object[] { globals }));
}
}
break;
}
// Handles the no-match case. Under CallXOperator the rule fails with an empty stream. A SymbolAtom
// exp is returned unchanged, and any other exp raises OutOfTheLanguageException.
if( (object)matches == (object)KStream.theEmptyStream)
{
if( (object)exp == (object)SymbolCatalog.CallXOperator)
{
result = KStream.theEmptyStream;
}
else if( exp is SymbolAtom)
{
result = exp;
}
else
{
throw new OutOfTheLanguageException(exp);
}
}
return result;
		
 } 



 		/// <summary>
 		/// Makes a closure for the same rule over another environment. globals is passed as null,
 		/// which the constructor does not read.
 		/// </summary>
 		public override schemeclosure getcopy ( Environment env) {

			return new RuleClosure( this.closureid ,  env, null);
		
 } 
 }
}
