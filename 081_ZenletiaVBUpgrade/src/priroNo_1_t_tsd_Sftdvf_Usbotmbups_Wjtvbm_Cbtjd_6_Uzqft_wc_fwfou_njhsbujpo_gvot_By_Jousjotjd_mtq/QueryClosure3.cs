/*
 * Matches Kablok s-expressions of several shapes: VbSubDecl forms, Call and Funcall forms, Handles
 * forms and lone string arguments. Each match is rewritten into a new expression built by applying
 * functions looked up in the environment. apply picks one of five rules by closureid. Each rule
 * runs a chain of matcher methods that yield either a binding Frame or KStream.theEmptyStream on
 * failure, adjoins that frame to the environment, and runs a body that reads the bindings back by
 * symbol. Matches with several solutions resume through labelled GenericInternalFunction or
 * GenericPromise objects, which call routes back to the right method.
 */
using System;

 namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Wjtvbm_Cbtjd_6_Uzqft_wc_fwfou_njhsbujpo_gvot_By_Jousjotjd_mtq
 {
	 
	 /// <summary>
	 /// Serializable lets the standard .NET serializer persist instances. The class is a
	 /// ClosureAtom, and closureid chooses which rule it applies.
	 /// </summary>
	 [Serializable]		 
	 public class QueryClosure3 :  Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
	 {
	 
		/// <summary>
		/// Entry matcher for rule 3. It accepts an argument list holding exactly one expression and
		/// passes that expression to ExecuteSexp with an empty frame. A full match yields frames
		/// binding Modifiers, Type, CompName, EventName, MethodName, Args, Imps, Body and
		/// HandlesName. A failure at any step yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteCompound(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			// Matching starts from PairFrame.nil, so every binding seen by the rule body is made
			// by this chain of methods.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The test passes only for a one-element list: (x) matches, () fails on the nil check,
			// and (x y) fails because cdr is not nil.
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
 {
				retval = ExecuteSexp((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car , cframe  , env , globals );
 }
else
 {
				// theEmptyStream is the shared failure value; all callers here test for it with ==
				// against this same object.
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Requires a VbSubDecl form. wfeFunctorCheckExpression returns null on a mismatch;
		/// otherwise its result is cast to Compound, and that Compound's cdr is the argument list
		/// handed to ExecuteArgs.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSexp(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// exp is reassigned to the checked result inside the condition, so the cast below
			// works on the value the helper returned rather than the original argument.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.VbSubDecl))!=null)
 {
				retval = ExecuteArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr , cframe  , env , globals );
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Walks the VbSubDecl arguments by position. The first is bound to Modifiers and the
		/// second to Type. The third must be a string atom, which EvaluateWithContinuation splits.
		/// The arguments after the third are checked later by BindFourArguments. A missing first,
		/// second or third argument returns theEmptyStream, so a form with fewer than three
		/// arguments never matches.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
				// addBinding returns the extended frame, so cframe is reassigned each time to keep
				// every binding for the later steps.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
				// Type comes from the second argument; exp now points at the third, which the next
				// block needs.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
				// The split of the third argument can produce several frames. For that reason the
				// rest of the match is chained with flatmap instead of being called directly on
				// one frame.
				retval = EvaluateWithContinuation((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car , cframe  , env , globals );
// Label 11 makes call run BindFourArguments on each frame. The state array captures exp.cdr (the
// arguments after the third), env and globals, in that order.
retval = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 11, new object[3]{exp.cdr,env,globals}));
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Label 11 target and the last step of rule 3's argument match. Exactly four arguments
		/// must remain, bound in order to Args, Imps, Body and HandlesName. With the three already
		/// consumed, the VbSubDecl must have seven arguments in total; a six- or eight-argument
		/// form yields theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// The count is checked once up front, so the four car reads below each have an element
			// to read.
			if(exp.Length()==4)
 {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				// A Frame is also a Flowable, so the extended frame is returned directly as the
				// match result.
				retval = cframe;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Splits the third VbSubDecl argument and then binds that argument itself to MethodName.
		/// Each frame from EvaluateStringAtom is passed through label 10, which calls
		/// BindSingleArgument with the original exp. The whole string stays under MethodName while
		/// its pieces are bound to CompName and EventName.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateWithContinuation(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			retval = EvaluateStringAtom(exp, cframe, env, globals);
			// exp, env and globals are captured so label 10 can bind the unsplit atom after the
			// split has produced its frame.
			retval = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 10, new object[3]{exp,env,globals}));
			return retval;
 }
		/// <summary>
		/// Label 10 target. It adds a MethodName binding holding the original string atom to the
		/// frame produced by the split.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return retval;
 }
		/// <summary>
		/// Only a StringAtom can be split; any other value in the third argument position ends rule
		/// 3 with theEmptyStream. toCharList turns the string into a list of character atoms, which
		/// the segment matchers walk one element at a time.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
 {
				retval = EvaluateCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// exp and iseg both start at the list head, so the first CompName candidate is the empty
		/// prefix.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			retval = ExecuteSegmentSequence(exp, exp, cframe, env, globals);
			return retval;
 }
		/// <summary>
		/// Searches for a split of the character list into CompName, a marker atom and EventName.
		/// CompName runs from iseg to exp, and at each position SkipHeaderAndExecute tries the
		/// marker plus a marker-free tail. For characters a b M c d, where M is the marker, the
		/// prefix grows to a b, and the try at M binds CompName to a b and EventName to c d. For a
		/// M b M c, the first M fails because its tail holds another marker, so only the last
		/// marker gives a frame: CompName a M b, EventName c.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			// cfram0 keeps the frame from before this call's CompName binding, so a resumed search
			// starts from the frame without it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cfram0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  f  = null;
			// seg starts with its start and end at the same position, so it is empty. setEnd
			// widens it as the loop advances.
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// CompName is bound before the loop, so every frame produced below carries it.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
			while(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
				
				// The method returns on the first success. Later split points are tried only when
				// a consumer pulls further solutions from the interleaved promise.
				if(!((f = SkipHeaderAndExecute(exp, cframe, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
					retval = f;
// Label 9 resumes this method at exp.cdr with the original iseg and cfram0, so the next attempt
// widens CompName by one element. interleave merges those later solutions with f.
retval = retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 9, new object[5]{exp,iseg,cfram0,env,globals}));
					return retval;
 }
				
				exp = exp.cdr;
				
				// Moves the CompName segment's end to the next position, so it covers the element
				// just skipped before the next attempt.
				seg.setEnd(exp);
}
			
			// The loop ends only when exp is nil, and SkipHeaderAndExecute fails on nil. An empty
			// string or one with no marker therefore yields theEmptyStream here.
			return SkipHeaderAndExecute(exp, cframe, env, globals);
 }
		/// <summary>
		/// Succeeds only when the current element equals SymbolAtomTable.MarkerAtom under equalp.
		/// The marker is dropped, and the tail after it goes to ExecuteBodySegments as the
		/// EventName candidate. A nil list or a head other than the marker returns theEmptyStream.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipHeaderAndExecute(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// The || short-circuits, so exp.car is read only when exp is not nil.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SymbolAtomTable.MarkerAtom)))
 {
				exp = exp.cdr;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			retval = ExecuteBodySegments(exp, exp, cframe, env, globals);
			return retval;
 }
		/// <summary>
		/// Binds EventName to the tail after the marker, but only when that tail contains no
		/// further marker. Each element is tested with ExecuteSingleBodyForm. A marker stops the
		/// loop, and FinishIfEmpty then fails because exp is not nil. Reaching the end lets
		/// FinishIfEmpty return the frame. An empty tail also matches, so a string ending in the
		/// marker binds EventName to an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteBodySegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			// cfram1 is threaded through the per-element checks. cframe carries the EventName
			// binding and is the frame finally returned.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cfram1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  f  = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// EventName is bound to seg, which starts empty at the tail's head and grows through
			// setEnd.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
			while(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
				
				// Each element is tested against cfram1. A non-empty result means the element is
				// not the marker and may stay in the segment.
				if(!((f = ExecuteSingleBodyForm((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car , cfram1, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
					exp = exp.cdr;
					
					// When the check yields one frame, it becomes the next cfram1 and the loop
					// continues inline.
					if(f.isSingletonStream())
 {
						cfram1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead();
 }
else
 {
						retval = f;
// Otherwise label 8 re-enters this method for each produced frame, with the advanced exp and the
// original iseg.
retval = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 8, new object[4]{exp,iseg,env,globals}));
						return retval;
 }
 }
else
 {
					// A marker inside the tail lands here with elements left, so FinishIfEmpty
					// returns theEmptyStream.
					return FinishIfEmpty(exp, cframe, env, globals);
 }
				
				// Keeps EventName's segment end at the next unchecked element, so on success the
				// segment spans the whole tail.
				seg.setEnd(exp);
}
			
			// The loop only falls through at the end of the list, so this call returns cframe with
			// its EventName binding.
			return FinishIfEmpty(exp, cframe, env, globals);
 }
		/// <summary>
		/// Inverts CheckNotMarker: it returns the frame when the element is not the marker, and
		/// theEmptyStream when it is.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSingleBodyForm(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!(CheckNotMarker(exp, cframe, env, globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			retval = cframe;
			return retval;
 }
		/// <summary>
		/// Accepts only when the whole list has been consumed. Any leftover element means the scan
		/// stopped at a marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishIfEmpty(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			retval = cframe;
			return retval;
 }
		/// <summary>
		/// Yields the frame exactly when exp equals MarkerAtom under equalp, and theEmptyStream
		/// otherwise.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!exp.equalp(SymbolAtomTable.MarkerAtom))
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			retval = cframe;
			return retval;
 }
		/// <summary>
		/// Body of rule 3, run in an environment that holds the match bindings. Order matters here.
		/// CurrentFileSubblocks is replaced first. Then Controlname is defined from MethodName.
		/// Then HandlesName is rewritten, then Body. The final VbSubDecl is assembled from the
		/// updated values, and each update is forced with forceAllSolutions before the next
		/// statement reads the variables.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable AssertFactsAndQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// CurrentFileSubblocks becomes ConsSegment applied to two arguments. The first is
			// CodeBlockArrow applied to the StringName of the CompName characters, SegmentTag and
			// SegmentValueA; the second is the previous CurrentFileSubblocks. The statement after
			// this one defines Controlname as GetComponentId applied to AmpId of MethodName.
			env.setVariable(SymbolRegistry.CurrentFileSubblocks, env.lookupVariable(SymbolRegistry.ConsSegment).apply(
	env.lookupVariable(SymbolRegistry.CodeBlockArrow).apply(
	env.lookupVariable(SymbolRegistry.StringName).apply(
	env.lookupVariable(SymbolRegistry.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	SymbolAtomTable.SegmentTag.crossCons(
	SymbolAtomTable.SegmentValueA.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.CurrentFileSubblocks).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals )).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
	env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(
	env.lookupVariable(SymbolRegistry.AmpId).apply(
	env.lookupVariable(SymbolRegistry.MethodName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ))
).forceAllSolutions();
// HandlesName is replaced by ResolveRuleHead's result. That result maps a Handles form's items
// through rule 4, or leaves any other value unchanged.
env.setVariable(SymbolRegistry.HandlesName, ResolveRuleHead(env, globals)).forceAllSolutions();
	// Body becomes a Seq. Its first element is Def of StringAtomA with two values: Constructor
	// applied to CachedListD, and a Funcall of DotKeyword over IdKeyword of CachedListC and
	// IdKeyword of CachedListE. The elements of the old Body follow, spliced in by crossAppend.
	// Each CachedList is built on first use as a one-element Compound and kept on SymbolAtomTable
	// for later calls.
	env.setVariable(SymbolRegistry.Body, 
env.lookupVariable(SymbolRegistry.Seq).apply(
	env.lookupVariable(SymbolRegistry.Def).apply(
	SymbolAtomTable.StringAtomA.crossCons(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListD == null ? SymbolAtomTable.CachedListD=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemD,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListD  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.Funcall).apply(
	env.lookupVariable(SymbolRegistry.DotKeyword).apply(
	env.lookupVariable(SymbolRegistry.IdKeyword).apply(
	SymbolAtomTable.CachedListC == null ? SymbolAtomTable.CachedListC=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.NilOperand,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListC  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.IdKeyword).apply(
	SymbolAtomTable.CachedListE == null ? SymbolAtomTable.CachedListE=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemE,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListE  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.Body).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals )).forceAllSolutions();

			// The result is ChangeRubyEventParamsToWfcEvents applied to a Segment of two VbArg
			// forms and a rebuilt VbSubDecl. The first VbArg takes FALSE, Constructor of
			// CachedListA and NilOperand; the second takes FALSE, Constructor of CachedListB and
			// ListItemC. The VbSubDecl takes its seven arguments from the bound variables, so the
			// new Body and HandlesName appear in it.
			retval = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(
	env.lookupVariable(SymbolRegistry.Segment).apply(
	env.lookupVariable(SymbolRegistry.VbArg).apply(
	Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListA == null ? SymbolAtomTable.CachedListA=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemA,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListA  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	SymbolAtomTable.NilOperand.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.VbArg).apply(
	Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListB == null ? SymbolAtomTable.CachedListB=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemB,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListB  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	SymbolAtomTable.ListItemC.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.VbSubDecl).apply(
	env.lookupVariable(SymbolRegistry.Modifiers).crossCons(
	env.lookupVariable(SymbolRegistry.Type).crossCons(
	env.lookupVariable(SymbolRegistry.MethodName).crossCons(
	env.lookupVariable(SymbolRegistry.Args).crossCons(
	env.lookupVariable(SymbolRegistry.Imps).crossCons(
	env.lookupVariable(SymbolRegistry.Body).crossCons(
	env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals );
			return retval;
 }
		/// <summary>
		/// Rewrites the current HandlesName value. If it is a Handles form, its arguments are bound
		/// to H, and the result is HandlesKeyword applied to the elements of MapSegment over a new
		/// rule 4 closure and H. Any other value is returned as the HandlesName lookup itself.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveRuleHead(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			// getHead takes the first value of the HandlesName variable as the expression to
			// match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp  = env.lookupVariable(SymbolRegistry.HandlesName).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  f  = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// MatchRuleHead starts from an empty frame, so only H is bound when it succeeds.
			if(!((f = MatchRuleHead(exp, cframe, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
				// Adjoining the frame makes H visible to the lookups below. Reassigning env
				// changes only this method's local reference.
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead());
				
				// A new QueryClosure3 with id 4 over the extended environment is passed to
				// MapSegment as its first argument, with H's value as the second. The mapped
				// result is spliced into HandlesKeyword's arguments by crossAppend.
				retval = env.lookupVariable(SymbolRegistry.HandlesKeyword).apply(
	env.lookupVariable(SymbolRegistry.MapSegment).apply(
	new QueryClosure3(4, env, globals).crossCons(
	env.lookupVariable(SymbolRegistry.H).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals );
 }
else
 {
				// When there is no Handles form, an empty frame is adjoined and HandlesName is
				// read back, so the value stays as it was.
				f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead());
				retval = env.lookupVariable(SymbolRegistry.HandlesName);
 }
			
			return retval;
 }
		/// <summary>
		/// Rule 4's matcher. A one-element argument list whose element is a StringAtom binds S to
		/// that string's whole character list. Anything else yields theEmptyStream. apply then
		/// returns a symbol argument as is or throws for other values.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
 {
				retval = ParseStringArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car , cframe, env, globals);
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// A non-string argument fails here; this type test is the only content check rule 4 makes.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStringArgument(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
 {
				retval = ParseCharArgument(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// The character list is passed twice, as both the current position and the segment start.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseCharArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			retval = BindSegmentFrame(exp, exp, cframe, env, globals);
			return retval;
 }
		/// <summary>
		/// Binds S to a SegmentAtom running from exp to the end of the list, so S holds every
		/// character of the string and the match has one solution.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.S, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
retval = cframe;
			return retval;
 }
		/// <summary>
		/// Body of rule 4. It returns StringAppend of two arguments: GetLeftSide applied to the
		/// StringName of S's characters, then StringAtomB. S is spliced by crossAppend, so
		/// StringName receives the characters as separate arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunOuterQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			retval = env.lookupVariable(SymbolRegistry.StringAppend).apply(
	env.lookupVariable(SymbolRegistry.GetLeftSide).apply(
	env.lookupVariable(SymbolRegistry.StringName).apply(
	env.lookupVariable(SymbolRegistry.S).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	SymbolAtomTable.StringAtomB.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals );
			return retval;
 }
		/// <summary>
		/// Accepts only a HandlesKeyword form and passes all its arguments to BindRuleBody. A form
		/// with no arguments still matches and binds H to an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// As in the other functor checks, a null result means the functor is not
			// HandlesKeyword.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.HandlesKeyword))!=null)
 {
				retval = BindRuleBody(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr , cframe , env , globals );
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Starts the segment at the head of the argument list.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			retval = BindRuleSegment(exp, exp, cframe, env, globals);
			return retval;
 }
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRuleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// H is bound to the segment from exp to nil, so all remaining arguments are captured
			// in one binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.H, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
retval = cframe;
			return retval;
 }
		/// <summary>
		/// Rule 2's matcher, with the same steps as rule 3's. It needs exactly one argument: a
		/// seven-argument VbSubDecl whose third argument is a string split at its last marker atom.
		/// The two rules differ only in their bodies, RunSimpleQuery and AssertFactsAndQuery.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteTwoArgForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
 {
				retval = DispatchFunctorCheck((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car , cframe, env, globals);
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Rejects anything that is not a VbSubDecl form before any binding is made.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchFunctorCheck(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.VbSubDecl))!=null)
 {
				retval = BindThreeArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr , cframe , env , globals );
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Binds Modifiers and Type from the first two arguments and splits the third through
		/// EvaluateAsCall. The remaining arguments, exp.cdr, are captured for label 5, which
		/// requires exactly four more.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindThreeArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
				// EvaluateAsCall returns a stream of frames, one per way the string can be split.
				retval = EvaluateAsCall((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car , cframe  , env , globals );
// Label 5 is applied to every frame from the split. The state array carries exp.cdr, env and
// globals in the order BindFourFields reads them.
retval = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 5, new object[3]{exp.cdr,env,globals}));
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Label 5 target. With exactly four arguments left, it binds Args, Imps, Body and
		/// HandlesName in that order. Any other count gives theEmptyStream; an eight-argument
		/// VbSubDecl, for example, leaves five here and fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFourFields(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(exp.Length()==4)
 {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				// Returning the frame makes it the match result that apply adjoins before running
				// RunSimpleQuery.
				retval = cframe;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Splits the string in the third argument and then, through label 4, binds the unsplit
		/// atom to MethodName on each resulting frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAsCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			retval = ParseStringAtom(exp, cframe, env, globals);
			// exp is captured in the state array so label 4 binds the original atom, not the
			// character list.
			retval = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 4, new object[3]{exp,env,globals}));
			return retval;
 }
		/// <summary>
		/// Label 4 target. It adds MethodName, bound to the original string atom, to the frame from
		/// the split.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp));
			return retval;
 }
		/// <summary>
		/// Only StringAtom values go on; the cast below is guarded by the is test.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseStringAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)
 {
				retval = ParseCharList(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom)exp).toCharList(), cframe, env, globals);
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// exp and iseg start equal, so the first CompName candidate is empty.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ParseCharList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			retval = BindSegmentSequence(exp, exp, cframe, env, globals);
			return retval;
 }
		/// <summary>
		/// Rule 2's split search, following ExecuteSegmentSequence step for step. CompName covers
		/// iseg up to exp, and at each position SkipMarkerAndBind tries the marker followed by a
		/// marker-free EventName. For a M b, CompName binds to a and EventName to b. A string that
		/// starts with the marker binds CompName to an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			// cfram0 holds the frame from before CompName is bound; label 3 resumes from it.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cfram0 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  f  = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// The CompName binding refers to seg, whose end moves forward through setEnd after
			// each failed position.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.CompName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
			while(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
				
				// The first position that succeeds ends this call; later positions wait behind the
				// promise.
				if(!((f = SkipMarkerAndBind(exp, cframe, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
					retval = f;
// Label 3 calls this method again at exp.cdr with the same iseg and cfram0. interleave joins those
// later split points with f.
retval = retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3, new object[5]{exp,iseg,cfram0,env,globals}));
					return retval;
 }
				
				exp = exp.cdr;
				
				// Widens CompName to include the element just passed over.
				seg.setEnd(exp);
}
			
			// Reached only at the end of the list, where SkipMarkerAndBind fails on nil, so a
			// string with no marker never matches.
			return SkipMarkerAndBind(exp, cframe, env, globals);
 }
		/// <summary>
		/// Requires the current element to be MarkerAtom. It drops the marker and treats the rest
		/// of the list as the EventName candidate.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable SkipMarkerAndBind(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// The nil test runs first, so exp.car is read only on a non-empty list.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !exp.car.equalp(SymbolAtomTable.MarkerAtom)))
 {
				exp = exp.cdr;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			retval = ExecuteSegmentBody(exp, exp, cframe, env, globals);
			return retval;
 }
		/// <summary>
		/// Binds EventName to the segment after the marker when no further marker follows.
		/// CheckSegmentEnd approves each non-marker element. A marker sends control to
		/// FinishBinding with elements left, which fails. Reaching nil lets FinishBinding return
		/// cframe with the EventName binding.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSegmentBody(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			// cfram1 carries the frame through the element checks, apart from cframe, which holds
			// EventName.
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cfram1 = cframe;
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  f  = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom seg = new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg, exp);
			// EventName's segment starts empty at the tail's head and grows with each accepted
			// element.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.EventName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)seg));
			while(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
				{
				
				// A non-empty result means the element is not the marker.
				if(!((f = CheckSegmentEnd((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car , cfram1, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
					exp = exp.cdr;
					
					if(f.isSingletonStream())
 {
						// A single frame from the check becomes the frame for the next element.
						cfram1 = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead();
 }
else
 {
						retval = f;
// Label 2 continues the scan for each frame when the check returns more than one, with exp already
// advanced past the accepted element.
retval = retval.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 2, new object[4]{exp,iseg,env,globals}));
						return retval;
 }
 }
else
 {
					// A marker in the tail reaches here with exp not nil, so the match fails.
					return FinishBinding(exp, cframe, env, globals);
 }
				
				// Keeps EventName's end aligned with the next element, so on success the segment
				// spans the full tail.
				seg.setEnd(exp);
}
			
			// The loop ends only on nil, so FinishBinding succeeds and returns cframe.
			return FinishBinding(exp, cframe, env, globals);
 }
		/// <summary>
		/// Inverts CheckNotEqualMarker: the frame comes back for any element other than MarkerAtom.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckSegmentEnd(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!(CheckNotEqualMarker(exp, cframe, env, globals)==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			retval = cframe;
			return retval;
 }
		/// <summary>
		/// Succeeds only on nil, meaning the scan reached the end without meeting a marker.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBinding(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			retval = cframe;
			return retval;
 }
		/// <summary>
		/// Returns the frame only when exp equals MarkerAtom by equalp.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNotEqualMarker(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!exp.equalp(SymbolAtomTable.MarkerAtom))
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			retval = cframe;
			return retval;
 }
		/// <summary>
		/// Body of rule 2. It replaces CurrentFileSubblocks as rule 3 does, but with SegmentValueB
		/// as CodeBlockArrow's third argument. It then returns the same
		/// ChangeRubyEventParamsToWfcEvents structure. Unlike rule 3, it leaves Body and
		/// HandlesName exactly as matched and defines no Controlname.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunSimpleQuery(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// CodeBlockArrow receives the StringName of the CompName characters, SegmentTag and
			// SegmentValueB. ConsSegment pairs that with the previous CurrentFileSubblocks, and
			// the result becomes the new value.
			env.setVariable(SymbolRegistry.CurrentFileSubblocks, env.lookupVariable(SymbolRegistry.ConsSegment).apply(
	env.lookupVariable(SymbolRegistry.CodeBlockArrow).apply(
	env.lookupVariable(SymbolRegistry.StringName).apply(
	env.lookupVariable(SymbolRegistry.CompName).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	SymbolAtomTable.SegmentTag.crossCons(
	SymbolAtomTable.SegmentValueB.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.CurrentFileSubblocks).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals )).forceAllSolutions();

			// The VbSubDecl is rebuilt from the seven bound parts. MethodName still holds the
			// whole string atom, not its split pieces; the second VbArg uses CachedListB.
			retval = env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(
	env.lookupVariable(SymbolRegistry.Segment).apply(
	env.lookupVariable(SymbolRegistry.VbArg).apply(
	Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListA == null ? SymbolAtomTable.CachedListA=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemA,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListA  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	SymbolAtomTable.NilOperand.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.VbArg).apply(
	Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListB == null ? SymbolAtomTable.CachedListB=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemB,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListB  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	SymbolAtomTable.ListItemC.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.VbSubDecl).apply(
	env.lookupVariable(SymbolRegistry.Modifiers).crossCons(
	env.lookupVariable(SymbolRegistry.Type).crossCons(
	env.lookupVariable(SymbolRegistry.MethodName).crossCons(
	env.lookupVariable(SymbolRegistry.Args).crossCons(
	env.lookupVariable(SymbolRegistry.Imps).crossCons(
	env.lookupVariable(SymbolRegistry.Body).crossCons(
	env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals );
			return retval;
 }
		/// <summary>
		/// Rule 1's matcher. A one-element argument list binds its element to Exp with no further
		/// check, and the body examines Exp's shape later.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgumentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
 {
				// Any single argument matches here, so apply always runs rule 1's body when
				// exactly one argument is given.
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Exp, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				retval = cframe;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Body of rule 1. It defines NewParam from ResolveLookupFrame and returns
		/// ChangeCalleventparams applied to the original Exp and NewParam. NewParam is defined
		/// first because the final expression reads it back by lookup.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteLookupRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) env.defineVariable(SymbolRegistry.NewParam, ResolveLookupFrame(env, globals))).forceAllSolutions();
			// Exp appears unchanged as the first argument; only NewParam carries the computed
			// form.
			retval = env.lookupVariable(SymbolRegistry.ChangeCalleventparams).apply(
	env.lookupVariable(SymbolRegistry.Exp).crossCons(
	env.lookupVariable(SymbolRegistry.NewParam).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals );
			return retval;
 }
		/// <summary>
		/// Builds a NewKeyword form for Exp's parameters. If Exp is a CallKeyword or Funcall form,
		/// the first matching frame supplies FunctionRef and Params, and ExecuteLookupBody builds
		/// the result. Otherwise the result is NewKeyword of Constructor over CachedListG and a
		/// ParamKeyword with no arguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ResolveLookupFrame(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			// getHead takes the first value of Exp as the expression to match.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp  = env.lookupVariable(SymbolRegistry.Exp).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  f  = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// ExecuteTypedRule yields frames from both the CallKeyword and the Funcall matcher;
			// only the head frame is adjoined.
			if(!((f = ExecuteTypedRule(exp, cframe, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead());
				retval = ExecuteLookupBody(env, globals);
 }
else
 {
				f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead());
				// Fallback form when Exp is neither call shape: a ParamKeyword applied to an empty
				// argument list.
				retval = env.lookupVariable(SymbolRegistry.NewKeyword).apply(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListG == null ? SymbolAtomTable.CachedListG=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemG,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListG  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.ParamKeyword).apply(
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals );
 }
			
			return retval;
 }
		/// <summary>
		/// Chooses between two NewKeyword results. When Params holds exactly one element of type
		/// RIdentifier, ParamKeyword gets three arguments: DotKeyword of that element with
		/// IdKeyword of CachedListF, then IdKeyword of CachedListH twice. In every other case
		/// ParamKeyword gets no arguments: Params empty, Params with two or more elements, or a
		/// single element that is not an RIdentifier.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteLookupBody(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			// Params was bound by the Call or Funcall matcher to a SegmentAtom holding the call's
			// arguments after the function.
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr  = env.lookupVariable(SymbolRegistry.Params).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  f  = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// BindSegmentValue starts from an empty frame, and on success binds ListItem for
			// CheckLookupResult.
			if(!((f = BindSegmentValue(expr, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead());
				// CheckLookupResult returns Globals.TRUE or Globals.FALSE, and the branch compares
				// its head with FALSE by reference.
				if(CheckLookupResult(env, globals).getHead()!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
 {
					// ListItem is read from the adjoined frame, so DotKeyword receives the single
					// parameter itself.
					retval = env.lookupVariable(SymbolRegistry.NewKeyword).apply(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListG == null ? SymbolAtomTable.CachedListG=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemG,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListG  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.ParamKeyword).apply(
	env.lookupVariable(SymbolRegistry.DotKeyword).apply(
	env.lookupVariable(SymbolRegistry.ListItem).crossCons(
	env.lookupVariable(SymbolRegistry.IdKeyword).apply(
	SymbolAtomTable.CachedListF == null ? SymbolAtomTable.CachedListF=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemF,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListF  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.IdKeyword).apply(
	SymbolAtomTable.CachedListH == null ? SymbolAtomTable.CachedListH=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemH,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListH  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.IdKeyword).apply(
	SymbolAtomTable.CachedListH == null ? SymbolAtomTable.CachedListH=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemH,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListH  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals );
 }
else
 {
					// Same no-argument form as the other fallbacks, used when the one parameter is
					// not an RIdentifier.
					retval = env.lookupVariable(SymbolRegistry.NewKeyword).apply(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListG == null ? SymbolAtomTable.CachedListG=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemG,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListG  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.ParamKeyword).apply(
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals );
 }
 }
else
 {
				// Reached when Params does not hold exactly one element; the result matches the
				// fallback above.
				f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				env = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead());
				retval = env.lookupVariable(SymbolRegistry.NewKeyword).apply(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListG == null ? SymbolAtomTable.CachedListG=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemG,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListG  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.ParamKeyword).apply(
	Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals );
 }
			
			return retval;
 }
		/// <summary>
		/// Turns the RIdentifier type test on ListItem into Globals.TRUE or Globals.FALSE, so
		/// ExecuteLookupBody can branch on one value.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckLookupResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp  = env.lookupVariable(SymbolRegistry.ListItem).getHead();
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  f  = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// The frame passed in is empty; only success or failure of the test matters here.
			if(!((f = CheckTypeMatch(exp, Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil, env, globals))==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
				retval = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 }
else
 {
				f = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
				retval = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
 }
			
			return retval;
 }
		/// <summary>
		/// AMHelper.isType decides whether expr belongs to the RIdentifier type in env. On success
		/// the given frame is passed through unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckTypeMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(SymbolRegistry.RIdentifier, expr, env, globals)))
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			retval = cframe;
			return retval;
 }
		/// <summary>
		/// Unpacks a SegmentAtom into its element list and binds ListItem when that list has
		/// exactly one element. A value that is not a segment, or a list of any other length,
		/// yields theEmptyStream; on success the extended frame is returned.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentValue(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  expr , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(expr is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
 {
				// segmentValue gives the elements the segment spans, as a Compound list.
				retval = BindSingleSegment(((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)expr).segmentValue(), cframe, env, globals);
				
				if(retval==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
 {
					return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
else
 {
					// On success the returned Flowable is the extended frame, so the cast back to
					// Frame holds.
					cframe = (Zenletia.Kablok.Runtime.evaluator.environments.Frame) retval;
 }
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return cframe;
 }
		/// <summary>
		/// One-element test: (x) binds ListItem to x, while () and (x y) fail.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
 {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.ListItem, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				retval = cframe;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Tries the two call shapes as alternatives. MatchPrimaryRule checks CallKeyword now, and
		/// the promise with label 1 runs ForwardMatch, which checks Funcall from the saved cfram0.
		/// interleave merges both result streams, so a consumer sees solutions from either shape.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteTypedRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cfram0 = cframe;
			
			retval = MatchPrimaryRule(exp, cframe, env, globals);
			retval = retval.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 1, new object[4]{exp,cfram0,env,globals}));
			return retval;
 }
		/// <summary>
		/// Label 1 target; it forwards to the Funcall matcher unchanged.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ForwardMatch(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			retval = MatchFunctorCall(exp, cframe, env, globals);
			return retval;
 }
		/// <summary>
		/// Requires a Funcall form and hands its arguments to BindRestArguments.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorCall(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.Funcall))!=null)
 {
				retval = BindRestArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr , cframe , env , globals );
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Binds FunctionRef to the first argument and Params to a segment of all remaining
		/// arguments. A Funcall with no arguments fails; one with only a function binds Params to
		/// an empty segment.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			// exp now starts after the function, so Params covers only the call's arguments.
			retval = BindSegmentRest(exp, exp, cframe, env, globals);
			return retval;
 }
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// Params is bound to the segment from exp to nil, so every remaining argument is kept
			// in one binding.
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
retval = cframe;
			return retval;
 }
		/// <summary>
		/// Requires a CallKeyword form. The bindings are the same as for Funcall, so
		/// ExecuteLookupBody reads both shapes the same way.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPrimaryRule(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.CallKeyword))!=null)
 {
				retval = BindRestWithFirst(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr , cframe , env , globals );
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Binds FunctionRef to the first argument and sends the rest to BindRemainingSegment; an
		/// empty argument list fails.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRestWithFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			if(!(exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
 {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.FunctionRef, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			retval = BindRemainingSegment(exp, exp, cframe, env, globals);
			return retval;
 }
		/// <summary>
		/// Binds Params to every argument after the function, from exp to the end.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  iseg , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Params, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
retval = cframe;
			return retval;
 }
		/// <summary>
		/// Rule 0's matcher. It needs exactly one argument: a VbSubDecl form with exactly seven
		/// arguments, bound straight to Modifiers, Type, MethodName, Args, Imps, Body and
		/// HandlesName. Unlike rules 2 and 3, the third argument is bound as given with no string
		/// split, so any value is accepted there.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteSeqForm(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe  = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
			
			// Same one-element test as the other rules: (x) passes, while () and (x y) fail.
			if(!(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil || !(exp.cdr == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))
 {
				retval = MatchSeqFunctor((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) exp.car , cframe, env, globals);
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSeqFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// Only the functor is checked here; argument count is left to BindSevenArguments.
			if((exp = Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp) SymbolRegistry.VbSubDecl))!=null)
 {
				retval = BindSevenArguments(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound) exp).cdr , cframe , env , globals );
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Binds all seven VbSubDecl arguments in order, producing one frame.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSevenArguments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound  exp , Zenletia.Kablok.Runtime.evaluator.environments.Frame  cframe , Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			// The count is checked first so each of the seven car reads below has an element; a
			// six-argument form returns theEmptyStream.
			if(exp.Length()==7)
 {
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Type, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.MethodName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Args, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Imps, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Body, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				
				cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.HandlesName, (Zenletia.Kablok.Runtime.evaluator.streams.Flowable) exp.car ));
				
				exp = exp.cdr;
				retval = cframe;
 }
else
 {
				return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 }
			
			return retval;
 }
		/// <summary>
		/// Body of rule 0. It defines Controlname from MethodName through AmpId and GetComponentId.
		/// It then rebuilds Body with a RubyEventListViewItemCheckParameterCorrection call over
		/// Controlname, ListItemC and Args. Finally it wraps the usual
		/// ChangeRubyEventParamsToWfcEvents result in a one-element Seq. Controlname has to be
		/// defined before Body is set, because the Body expression reads it.
		/// </summary>
		public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ExecuteRootRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment  env , Zenletia.Kablok.Runtime.evaluator.Globals  globals ) 
		{
			Zenletia.Kablok.Runtime.evaluator.streams.Flowable  retval  = null;
			
			((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)
	env.defineVariable(SymbolRegistry.Controlname, env.lookupVariable(SymbolRegistry.GetComponentId).apply(
	env.lookupVariable(SymbolRegistry.AmpId).apply(
	env.lookupVariable(SymbolRegistry.MethodName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ))
).forceAllSolutions();
	// Seq receives the correction call's result joined by crossAppend with the elements of the old
	// Body, and that Seq becomes the new Body.
	env.setVariable(SymbolRegistry.Body, 
env.lookupVariable(SymbolRegistry.Seq).apply(
	env.lookupVariable(SymbolRegistry.RubyEventListViewItemCheckParameterCorrection).apply(
	env.lookupVariable(SymbolRegistry.Controlname).crossCons(
	SymbolAtomTable.ListItemC.crossCons(
	env.lookupVariable(SymbolRegistry.Args).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)),(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossAppend(
	env.lookupVariable(SymbolRegistry.Body).crossAppend((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals )).forceAllSolutions();

			// Here the second VbArg uses CachedListG where rules 2 and 3 use CachedListB, and the
			// VbSubDecl reads the rebuilt Body.
			retval = env.lookupVariable(SymbolRegistry.Seq).apply(
	env.lookupVariable(SymbolRegistry.ChangeRubyEventParamsToWfcEvents).apply(
	env.lookupVariable(SymbolRegistry.Segment).apply(
	env.lookupVariable(SymbolRegistry.VbArg).apply(
	Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListA == null ? SymbolAtomTable.CachedListA=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemA,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListA  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	SymbolAtomTable.NilOperand.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.VbArg).apply(
	Zenletia.Kablok.Runtime.evaluator.Globals.FALSE.crossCons(
	env.lookupVariable(SymbolRegistry.Constructor).apply(
	SymbolAtomTable.CachedListG == null ? SymbolAtomTable.CachedListG=new Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound(SymbolAtomTable.ListItemG,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil): SymbolAtomTable.CachedListG  ,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	SymbolAtomTable.ListItemC.crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons(
	env.lookupVariable(SymbolRegistry.VbSubDecl).apply(
	env.lookupVariable(SymbolRegistry.Modifiers).crossCons(
	env.lookupVariable(SymbolRegistry.Type).crossCons(
	env.lookupVariable(SymbolRegistry.MethodName).crossCons(
	env.lookupVariable(SymbolRegistry.Args).crossCons(
	env.lookupVariable(SymbolRegistry.Imps).crossCons(
	env.lookupVariable(SymbolRegistry.Body).crossCons(
	env.lookupVariable(SymbolRegistry.HandlesName).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)))))))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals ).crossCons((Zenletia.Kablok.Runtime.evaluator.streams.Flowable) Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable) null
, globals );
			return retval;
 }


        /// <summary>
        /// Continuation dispatcher for the labelled GenericInternalFunction and GenericPromise
        /// objects created above. Each label restores its method's arguments from state in the
        /// order they were packed, and uses arg as the frame being continued where the method needs
        /// one. Labels 0, 6, 7 and 12 run a rule body on this closure's own env, adjoined with
        /// arg's head, with state[0] as globals.
        /// </summary>
        public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            switch(label){
            // The adjoined environment is stored in the static InternalFunction.addjoinresult and
            // read straight back, in the same statement, as AssertFactsAndQuery's environment.
            case 12: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); retval = this.AssertFactsAndQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)((state[0])));break;
            case 11: retval = this.BindFourArguments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[0])),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((state[1])),(Zenletia.Kablok.Runtime.evaluator.Globals)((state[2])));break;
            case 10: retval = this.BindSingleArgument((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((state[0])),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((state[1])),(Zenletia.Kablok.Runtime.evaluator.Globals)((state[2])));break;
            // Label 9 resumes the rule 3 split one position later, using cdr of the saved
            // position; iseg and cfram0 keep the original start and frame.
            case 9: retval = this.ExecuteSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[0]))).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[1])),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)((state[2])),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((state[3])),(Zenletia.Kablok.Runtime.evaluator.Globals)((state[4])));break;
            // Label 8 continues the EventName scan with arg as the starting frame.
            case 8: retval = this.ExecuteBodySegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[0])),(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[1])),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((state[2])),(Zenletia.Kablok.Runtime.evaluator.Globals)((state[3])));break;
            case 7: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); retval = this.RunOuterQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)((state[0])));break;
            case 6: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); retval = this.RunSimpleQuery(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)((state[0])));break;
            case 5: retval = this.BindFourFields((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[0])),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((state[1])),(Zenletia.Kablok.Runtime.evaluator.Globals)((state[2])));break;
            case 4: retval = this.BindSingleExpression((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((state[0])),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((state[1])),(Zenletia.Kablok.Runtime.evaluator.Globals)((state[2])));break;
            // Label 3 is rule 2's counterpart of label 9, advancing the saved position by one
            // element.
            case 3: retval = this.BindSegmentSequence(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[0]))).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[1])),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)((state[2])),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((state[3])),(Zenletia.Kablok.Runtime.evaluator.Globals)((state[4])));break;
            case 2: retval = this.ExecuteSegmentBody((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[0])),(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)((state[1])),(Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg,(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((state[2])),(Zenletia.Kablok.Runtime.evaluator.Globals)((state[3])));break;
            // Label 1 ignores arg and runs the Funcall match from the frame saved in state[1].
            case 1: retval = this.ForwardMatch((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((state[0])),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)((state[1])),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)((state[2])),(Zenletia.Kablok.Runtime.evaluator.Globals)((state[3])));break;
            // Label 0 runs rule 0's body for one frame from the flatmap in apply.
            case 0: Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) arg.getHead()); retval = this.ExecuteRootRule(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)((state[0])));break;
            }
            return retval;
        }
    /// <summary>
    /// Selects the rule apply runs. 0 is the seven-argument VbSubDecl, 1 the Call or Funcall
    /// parameter lookup, 2 and 3 the VbSubDecl with a split string as third argument, and 4 the
    /// string mapping used inside Handles forms.
    /// </summary>
    public int closureid = 0;
    /// <summary>
    /// Only cid is kept in this class; the environment goes to the ClosureAtom base and is read
    /// later through env.
    /// </summary>
    public QueryClosure3(int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
        {
            closureid = cid;
        }

    /// <summary>
    /// Runs the rule chosen by closureid against args. On a match, the body runs once on the first
    /// frame, unless exp is CallXOperator. In that case every frame is continued through flatmap
    /// with the rule's body label, so all solutions are returned. Rule 1 always uses only the first
    /// frame. On a failed match, CallXOperator gets theEmptyStream, a SymbolAtom exp is returned
    /// unchanged, and anything else raises OutOfTheLanguageException.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals)
        {
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable retval = null;
            Zenletia.Kablok.Runtime.evaluator.streams.Flowable f = null;
switch(closureid){
// Rule 4 runs RunOuterQuery on a string argument; label 7 is its per-frame continuation.
case 4 : f = ParseSingleArgument(args, env, globals); if (!(f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
if(exp != SymbolRegistry.CallXOperator){
retval = RunOuterQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead())  , globals );
}else{
// Only globals is captured; call rebuilds the environment from this closure's env and each frame.
retval = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 7, new object[1]{globals}));

}
}break;
 // Rule 3 pairs ExecuteCompound with AssertFactsAndQuery; label 12 is its per-frame form.
 case 3 : f = ExecuteCompound(args, env, globals); if (!(f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
if(exp != SymbolRegistry.CallXOperator){
retval = AssertFactsAndQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead())  , globals );
}else{
retval = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 12, new object[1]{globals}));

}
}break;
 // Rule 2 pairs ExecuteTwoArgForm with RunSimpleQuery through label 6.
 case 2 : f = ExecuteTwoArgForm(args, env, globals); if (!(f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
if(exp != SymbolRegistry.CallXOperator){
retval = RunSimpleQuery(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead())  , globals );
}else{
retval = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 6, new object[1]{globals}));

}
}break;
 case 1 : f = BindSingleArgumentFrame(args, env, globals); if (!(f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
// Rule 1 has no CallXOperator branch, so its body always runs once, on the first frame only.
retval = ExecuteLookupRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead())  , globals );
}break;
 case 0 : f = ExecuteSeqForm(args, env, globals); if (!(f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream))
 {
if(exp != SymbolRegistry.CallXOperator){
// Rule 0 runs ExecuteRootRule directly, or through label 0 for each frame.
retval = ExecuteRootRule(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame) f.getHead())  , globals );
}else{
retval = f.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this, 0, new object[1]{globals}));

}
}break;
}
// f is compared after the switch so a failed match in any rule shares one fallback.
if(f == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
{
if(exp == SymbolRegistry.CallXOperator)
{
retval = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
{
// A symbol that matches no rule is returned as its own result.
retval = exp;
}
else
{
// Any other unmatched value, such as a compound, stops evaluation with this exception.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
            return retval;
        }

        /// <summary>
        /// Creates a closure with the same closureid over a different environment. The globals
        /// argument is passed as null; the constructor takes only cid and env from its arguments.
        /// </summary>
        public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
        {
            return new QueryClosure3(closureid,env,null);
        }
	}
}
