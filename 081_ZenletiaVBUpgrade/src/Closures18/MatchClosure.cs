/*
 * Rewrites Kablok s-expressions using one of four rules, chosen by closureid. Two rules simply
 * return one of their arguments. A third splits a dotted name whose parts are char-list strings
 * into LibraryName, TypeNameKey and MemberName segments, then rebuilds it from the DotKeyword,
 * IdKeyword and StringWord functions. The fourth defines type-related variables for a
 * Name/Expression pair and, if a chain of conditions holds, rewrites Expression through
 * DotKeyword, AssignKeyword or IdKeyword. Each matching step returns either a binding frame, used
 * as a one-element stream, or KStream.theEmptyStream; alternatives and further solutions are
 * chained with interleave and flatmap. Those stream operators call back into this object through
 * call with a numeric label and an object array of captured arguments, so every label must stay
 * paired with its case in call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.Closures18
{
	/// <summary>
	/// Serializable closure whose behaviour is fixed by closureid. The same instance is the
	/// callback target of every GenericInternalFunction and GenericPromise it creates, so its
	/// captured env is also what label 19 in call adjoins frames to.
	/// </summary>
	[Serializable]
	public class MatchClosure:ClosureAtom
	{
		/// <summary>
		/// The globals argument is not stored; only the id and the environment handed to the base
		/// class are kept.
		/// </summary>
		public MatchClosure(int cid, Environment env, Globals globals):base(env) 
		{
			closureid=cid;
		}
		
		
		/// <summary>
		/// Chooses which of the four cases in apply runs; getcopy passes it on unchanged.
		/// </summary>
		public int closureid=0;
		/// <summary>
		/// args is the argument list of the call. exp is the form being rewritten and also acts as
		/// a mode flag: when it is CallXOperator, rule 2 returns every solution, and a failed match
		/// gives the empty stream instead of a fallback.
		/// </summary>
		public override Flowable apply(Compound args, Flowable exp, Globals globals) 
		 { 
		// result is the value returned; resultt holds the argument match, either a frame or
		// KStream.theEmptyStream.
		Flowable result=null;
		Flowable resultt=null;
		switch(closureid) { 
		
		// Rule 3 needs exactly two arguments, ignores the first and binds the second as ResExp, so
		// for (a b) it returns b.
		case 3: 
		resultt=BindSingleVariable( args,  env, globals);
		if(resultt != KStream.theEmptyStream) { 
		result=ResolveBoundVariable(env.adjoin((Frame)resultt.getHead()), globals);
}
 break; 
		// Rule 2 needs a single argument: a DotKeyword form whose parts are split into
		// LibraryName, TypeNameKey and MemberName segments.
		case 2: 
		resultt=MatchSegmentList( args,  env, globals);
		if(resultt != KStream.theEmptyStream) { 
		// Outside CallXOperator mode only the first frame of the match stream is rebuilt. In that
		// mode, flatmap with label 19 rebuilds one result per frame, so every successful way of
		// splitting the name is returned.
		if(exp != MappingSymbols.CallXOperator) { 
		result=BuildFinalMatchResult(env.adjoin((Frame)resultt.getHead()), globals);
} else  { 
		result=resultt.flatmap(new GenericInternalFunction(this, 19,new object[] { globals }));
}
}
 break; 
		// Rule 1 takes a one-element argument list and returns its element through the Expression
		// binding, so (x) gives x.
		case 1: 
		resultt=BindSingleVariableFrame( args,  env, globals);
		if(resultt != KStream.theEmptyStream) { 
		result=ResolveSingleVariable(env.adjoin((Frame)resultt.getHead()), globals);
}
 break; 
		// Rule 0 binds exactly two arguments as Name and Expression and passes them to
		// DefineMatchRules, which defines further variables in the adjoined environment.
		case 0: 
		resultt=BindTwoVariables( args,  env, globals);
		if(resultt != KStream.theEmptyStream) { 
		result=DefineMatchRules(env.adjoin((Frame)resultt.getHead()), globals);
}
 break; 
		}
		
		
		 
		 
		// Fallback for arguments that don't fit the selected rule. In CallXOperator mode there are
		// no solutions; otherwise a symbol form comes back unchanged and any other form raises
		// OutOfTheLanguageException.
		if(resultt == KStream.theEmptyStream) { 
		if(exp == MappingSymbols.CallXOperator) { 
		result=KStream.theEmptyStream;
	} else  { 
		if(exp is SymbolAtom){
	
		result=exp;
}
else{ 
		throw new OutOfTheLanguageException(exp);
}
}
}
		
		
		    return result; 
		 }
		
		/// <summary>
		/// Rebinds the same rule to another environment. Passing null for globals has no effect
		/// because the constructor ignores that argument.
		/// </summary>
		public override ClosureAtom getcopy(Environment env) { 
		return new MatchClosure(closureid, env, null);
}
		/// <summary>
		/// Builds a fresh frame from PairFrame.nil instead of extending an existing one. For (f (g
		/// x)), Name is f and Expression is (g x); any other length gives the empty stream.
		/// </summary>
		public Flowable BindTwoVariables(Compound exp,Environment env,Globals globals) { 
		Frame aframe=PairFrame.nil;
		if(exp.Length()==2) { 
		aframe=aframe.addBinding(new Binding(MappingSymbols.Name,(Flowable)exp.car));
		exp=exp.cdr;
		aframe=aframe.addBinding(new Binding(MappingSymbols.Expression,(Flowable)exp.car));
		exp=exp.cdr;
		return aframe;
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// Last check on the library part of the DotKeyword prefix form: the IdKeyword argument
		/// must be a StringAtom, and its char list becomes LibraryName.
		/// </summary>
		public Flowable MatchAlternationElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(exp is StringAtom){
	
		return MatchAlternationCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
}
return KStream.theEmptyStream;
}
		/// <summary>
		/// Requires exactly one argument under IdKeyword and hands it to the StringAtom test; its
		/// char list is then bound whole as TypeNameKey.
		/// </summary>
		public Flowable MatchSequenceTail(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		return MatchSequenceStringAtom(exp.car,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchSequenceStringAtom(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(exp is StringAtom){
	
		return MatchSequenceCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
}
return KStream.theEmptyStream;
}
		/// <summary>
		/// Entry point of rule 2. The argument list must hold exactly one element, which is matched
		/// starting from an empty frame.
		/// </summary>
		public Flowable MatchSegmentList(Compound exp,Environment env,Globals globals) { 
		Frame aframe=PairFrame.nil;
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		return MatchFirstElement(exp.car,aframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable BindSingleVariable(Compound exp,Environment env,Globals globals) { 
		Frame aframe=PairFrame.nil;
		if(exp.Length()==2) { 
		exp=exp.cdr;
		aframe=aframe.addBinding(new Binding(MappingSymbols.ResExp,(Flowable)exp.car));
		exp=exp.cdr;
		return aframe;
}
		return KStream.theEmptyStream;
}
		public Flowable ResolveBoundVariable(Environment env,Globals globals) { 
		return env.lookupVariable(MappingSymbols.ResExp);
}
		/// <summary>
		/// The argument must be a DotKeyword form. A non-null result from wfeFunctorCheckExpression
		/// is used as a compound whose cdr lists the form's arguments.
		/// </summary>
		public Flowable MatchFirstElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.DotKeyword))!=null) { 
		return MatchRemainingElements(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// The first argument, the prefix, yields frames holding LibraryName and TypeNameKey.
		/// flatmap with label 18 then matches the remaining arguments against each of those frames
		/// through MatchTailSequence.
		/// </summary>
		public Flowable MatchRemainingElements(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil) { 
		return MatchPrefixElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 18,new object[] { exp.cdr,env,globals }));
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// The remaining arguments must be exactly one IdKeyword form whose single argument is a
		/// StringAtom. MatchTailElement, MatchTailList and MatchStringElement each check one of
		/// these layers and return the empty stream on any mismatch.
		/// </summary>
		public Flowable MatchTailSequence(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		return MatchTailElement(exp.car,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchTailElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.IdKeyword))!=null) { 
		return MatchTailList(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchTailList(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		return MatchStringElement(exp.car,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchStringElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(exp is StringAtom){
	
		return MatchCharSegment(((StringAtom)exp).toCharList(),cframe,env,globals);
}
return KStream.theEmptyStream;
}
		/// <summary>
		/// If TypeNameKey is already bound, the string must begin with exactly that segment
		/// (MatchSegmentFixed); otherwise every split point is tried (MatchSegmentGreedy). On the
		/// path from MatchTailSequence, both prefix forms bind TypeNameKey, so the fixed branch
		/// runs there.
		/// </summary>
		public Flowable MatchCharSegment(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(cframe.getValue(MappingSymbols.TypeNameKey)!=null) { 
		return MatchSegmentFixed(exp,cframe,env,globals);
}
		return MatchSegmentGreedy(exp,exp,cframe,env,globals);
}
		/// <summary>
		/// Binds TypeNameKey to the segment from iseg to the current position and tries
		/// MatchPostfixSegment there, one element at a time. Example, with X standing for
		/// AtomTable.z1108881: on a b X c, the tries at a and b fail; the try at X succeeds with
		/// TypeNameKey = a b and MemberName = c; the promise later resumes from c.
		/// </summary>
		public Flowable MatchSegmentGreedy(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
		// bframe keeps the frame without the TypeNameKey binding, so the promise can start over
		// from it.
		Frame bframe=cframe;
		Flowable b=null;
		SegmentAtom segment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(new Binding(MappingSymbols.TypeNameKey,(Flowable)segment));
		// The SegmentAtom is extended in place with setEnd. The loop returns at the first success
		// and the promise builds a new SegmentAtom, so frames already handed out keep the end they
		// matched with.
		while(exp!=Compound.nil) { 
		if((b=MatchPostfixSegment(exp,cframe,env,globals))!=KStream.theEmptyStream) { 
		// interleave returns the solutions at this split point and lazily mixes in those from
		// later positions; label 17 restarts from exp.cdr.
		return b.interleave(new GenericPromise(this, 17,new object[] { exp,iseg,bframe,env,globals}));
}
		exp=exp.cdr;
		segment.setEnd(exp);
}
		// exp is at the end of the list here, so MatchPostfixSegment gets no element to compare
		// and gives the empty stream.
		return MatchPostfixSegment(exp,cframe,env,globals);
}
		/// <summary>
		/// Compares the input element by element, using equalp, with the stored TypeNameKey segment
		/// from its start to its end. Example: with segment a b and input a b X m, the loop leaves
		/// exp at X m and MatchAfterSegment binds MemberName to m. Input a c X m, or just a, fails.
		/// </summary>
		public Flowable MatchSegmentFixed(Compound exp,Frame cframe,Environment env,Globals globals) { 
		Compound segmentEnd=null;
		Compound segmentStart=null;
		Sexp bound=cframe.getBinding(MappingSymbols.TypeNameKey).firstValue();
		if(bound is SegmentAtom) { 
		SegmentAtom segment=(SegmentAtom)bound;
		segmentEnd=segment.getEnd();
		segmentStart=segment.getStart();
} else  { 
		// TypeNameKey must hold a SegmentAtom here; any other value raises an exception instead of
		// counting as a mismatch.
		throw new Exception("Matcher evaluation error #3055: Invalid binding of segment");
}
		while(segmentStart!=segmentEnd) { 
		if(exp==Compound.nil||!exp.car.equalp(segmentStart.car)) { 
		return KStream.theEmptyStream;
}
		segmentStart=segmentStart.cdr;
		exp=exp.cdr;
}
		return MatchAfterSegment(exp,cframe,env,globals);
}
		/// <summary>
		/// The element after the type segment must equal AtomTable.z1108881. It is skipped and the
		/// rest of the list becomes MemberName; a missing or different element gives the empty
		/// stream.
		/// </summary>
		public Flowable MatchAfterSegment(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.car.equalp(AtomTable.z1108881)) { 
		exp=exp.cdr;
} else  { 
		return KStream.theEmptyStream;
}
		return BindRemainderSegment(exp,exp,cframe,env,globals);
}
		/// <summary>
		/// iseg is not used. MemberName is bound to a SegmentAtom running from exp to Compound.nil,
		/// so it is empty when nothing follows.
		/// </summary>
		public Flowable BindRemainderSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
		return cframe=cframe.addBinding(new Binding(MappingSymbols.MemberName,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
}
		/// <summary>
		/// Same check as MatchAfterSegment, used by the greedy split: the rest after the z1108881
		/// element becomes MemberName.
		/// </summary>
		public Flowable MatchPostfixSegment(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.car.equalp(AtomTable.z1108881)) { 
		exp=exp.cdr;
} else  { 
		return KStream.theEmptyStream;
}
		return BindPostfixSegment(exp,exp,cframe,env,globals);
}
		public Flowable BindPostfixSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
		return cframe=cframe.addBinding(new Binding(MappingSymbols.MemberName,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
}
		/// <summary>
		/// The prefix can take two forms: a DotKeyword form of two IdKeyword strings
		/// (MatchSequenceFunctor), or one IdKeyword string split internally (label 16 leads to
		/// MatchPrefixSexp). interleave merges the solutions of both forms.
		/// </summary>
		public Flowable MatchPrefixElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		Frame bframe=cframe;
		Flowable resultaux=null;
		resultaux=MatchSequenceFunctor(exp,cframe,env,globals);
		return resultaux.interleave(new GenericPromise(this, 16,new object[] { exp,bframe,env,globals}));
}
		/// <summary>
		/// Second prefix form: a single IdKeyword string with one StringAtom argument, split by
		/// MatchPrefixSegmentList into LibraryName and TypeNameKey.
		/// </summary>
		public Flowable MatchPrefixSexp(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		return MatchPrefixFunctor(exp,cframe,env,globals);
}
		public Flowable MatchPrefixFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.IdKeyword))!=null) { 
		return MatchPrefixArguments(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchPrefixArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		return MatchPrefixStringAtom(exp.car,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchPrefixStringAtom(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(exp is StringAtom){
	
		return MatchPrefixCharList(((StringAtom)exp).toCharList(),cframe,env,globals);
}
return KStream.theEmptyStream;
}
		/// <summary>
		/// Starts the split with an empty LibraryName segment at the head of the char list.
		/// </summary>
		public Flowable MatchPrefixCharList(Compound exp,Frame cframe,Environment env,Globals globals) { 
		return MatchPrefixSegmentList(exp,exp,cframe,env,globals);
}
		/// <summary>
		/// Tries each split point: LibraryName covers iseg up to exp, and MatchRestSequence must
		/// accept the rest. Example, with Y standing for AtomTable.m107680: for a Y b, the try at a
		/// fails and the try at Y gives LibraryName = a and TypeNameKey = b. Because the type part
		/// may not contain Y, a Y b Y c can only be split before its last Y.
		/// </summary>
		public Flowable MatchPrefixSegmentList(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
		Frame bframe=cframe;
		Flowable b=null;
		SegmentAtom segment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(new Binding(MappingSymbols.LibraryName,(Flowable)segment));
		while(exp!=Compound.nil) { 
		if((b=MatchRestSequence(exp,cframe,env,globals))!=KStream.theEmptyStream) { 
		return b.interleave(new GenericPromise(this, 15,new object[] { exp,iseg,bframe,env,globals}));
}
		exp=exp.cdr;
		segment.setEnd(exp);
}
		// exp is nil after the loop, so MatchRestSequence gives the empty stream.
		return MatchRestSequence(exp,cframe,env,globals);
}
		public Flowable BindSequenceSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
		return cframe=cframe.addBinding(new Binding(MappingSymbols.TypeNameKey,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
}
		/// <summary>
		/// The element at exp must equal AtomTable.m107680, and the next element must exist and
		/// differ from it. The type segment then starts at that next element, and MatchSegmentTail
		/// (label 14) checks everything after it.
		/// </summary>
		public Flowable MatchRestSequence(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.car.equalp(AtomTable.m107680)) { 
		exp=exp.cdr;
} else  { 
		return KStream.theEmptyStream;
}
		if(exp!=Compound.nil) { 
		return MatchNotElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 14,new object[] { exp.cdr,exp,env,globals }));
}
		return KStream.theEmptyStream;
}
		
		/// <summary>
		/// First argument of the AmpFunType form in TestMatchSucceeds. It is either AmpType with
		/// one argument, bound as TypeNameKey, or, through label 9, AmpVoid with no arguments.
		/// </summary>
		public Flowable MatchSexpElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		Frame bframe=cframe;
		Flowable resultaux=null;
		resultaux=MatchSexpElementRef(exp,cframe,env,globals);
		return resultaux.interleave(new GenericPromise(this, 9,new object[] { exp,bframe,env,globals}));
}
		public Flowable MatchSexpFunctorRef(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpVoid))!=null) { 
		return MatchSexpEmpty(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchSexpTop(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		return MatchSexpFunctorRef(exp,cframe,env,globals);
}
		public Flowable MatchSexpElementRef(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpType))!=null) { 
		return BindSexpVariable(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable BindSexpVariable(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		cframe=cframe.addBinding(new Binding(MappingSymbols.TypeNameKey,(Flowable)exp.car));
		return cframe;
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// The rest of the AmpFunType arguments must be a single empty SegmentAtom; the frame
		/// passes through unchanged.
		/// </summary>
		public Flowable MatchEmptySegment(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		if(exp.car is SegmentAtom&&((SegmentAtom)exp.car).isEmpty()) { 
		return cframe;
}
		return KStream.theEmptyStream;
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// First argument of the DotKeyword prefix form: IdKeyword with exactly one StringAtom
		/// argument.
		/// </summary>
		public Flowable MatchAlternationFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.IdKeyword))!=null) { 
		return MatchAlternationArguments(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchAlternationArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		return MatchAlternationElement(exp.car,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchAlternationCharList(Compound exp,Frame cframe,Environment env,Globals globals) { 
		return BindAlternationSegment(exp,exp,cframe,env,globals);
}
		/// <summary>
		/// Binds LibraryName to the whole char list, from exp to Compound.nil; iseg is not used.
		/// </summary>
		public Flowable BindAlternationSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
		return cframe=cframe.addBinding(new Binding(MappingSymbols.LibraryName,(Flowable)new SegmentAtom(exp,(Compound)Compound.nil)));
}
		public Flowable MatchSequenceCharList(Compound exp,Frame cframe,Environment env,Globals globals) { 
		return BindSequenceSegment(exp,exp,cframe,env,globals);
}
		/// <summary>
		/// Exactly one argument, bound as Expression in a fresh frame. An empty or longer list
		/// gives the empty stream.
		/// </summary>
		public Flowable BindSingleVariableFrame(Compound exp,Environment env,Globals globals) { 
		Frame aframe=PairFrame.nil;
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		aframe=aframe.addBinding(new Binding(MappingSymbols.Expression,(Flowable)exp.car));
		return aframe;
}
		return KStream.theEmptyStream;
}
		public Flowable ResolveSingleVariable(Environment env,Globals globals) { 
		return env.lookupVariable(MappingSymbols.Expression);
}
		/// <summary>
		/// Rebuilds the matched name as DotKeyword(DotKeyword(IdKeyword(StringWord(LibraryName)),
		/// IdKeyword(StringWord(TypeNameKey))), IdKeyword(StringWord(MemberName))), with every
		/// function looked up in env. Each segment goes through crossAppend with Compound.nil
		/// before StringWord is applied, and crossCons builds each argument list.
		/// </summary>
		public Flowable BuildFinalMatchResult(Environment env,Globals globals) { 
		return env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.StringWord).apply(env.lookupVariable(MappingSymbols.LibraryName).crossAppend((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.StringWord).apply(env.lookupVariable(MappingSymbols.TypeNameKey).crossAppend((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.StringWord).apply(env.lookupVariable(MappingSymbols.MemberName).crossAppend((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
}
		
		/// <summary>
		/// Accepts exactly two arguments: the first must pass AMHelper.isType for VbNumericType,
		/// and the second must be an empty SegmentAtom. The frame comes back unchanged.
		/// </summary>
		public Flowable MatchBranchArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp.Length()==2&&Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MappingSymbols.VbNumericType,exp.car,env,globals)) { 
		exp=exp.cdr;
		if(exp.car is SegmentAtom&&((SegmentAtom)exp.car).isEmpty()) { 
		exp=exp.cdr;
		return cframe;
}
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// Binds the whole expression as Else. EvaluateConditionBranch returns FALSE when this
		/// gives a frame.
		/// </summary>
		public Flowable BindBranchFrame(Sexp expr,Frame cframe,Environment env,Globals globals) { 
		return cframe=cframe.addBinding(new Binding(MappingSymbols.Else,(Flowable)expr));
}
		/// <summary>
		/// Reads the AmpDot arguments. The first becomes Item, and exactly one more must follow: an
		/// AmpId form whose single argument becomes IdName. For example, AmpDot(o, AmpId(m)) gives
		/// Item = o and IdName = m.
		/// </summary>
		public Flowable MatchRulePairArgs(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil) { 
		cframe=cframe.addBinding(new Binding(MappingSymbols.Item,(Flowable)exp.car));
		exp=exp.cdr;
} else  { 
		return KStream.theEmptyStream;
}
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		return MatchRulePairSexpRef(exp.car,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchRulePairFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpDot))!=null) { 
		return MatchRulePairArgs(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchRulePairSexpRef(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpId))!=null) { 
		return BindRulePairTail(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable BindRulePairTail(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		cframe=cframe.addBinding(new Binding(MappingSymbols.IdName,(Flowable)exp.car));
		return cframe;
}
		return KStream.theEmptyStream;
}
		
		/// <summary>
		/// Returns TRUE when TypeExp is an AmpFunType form whose two arguments are a VbNumericType
		/// value and an empty segment; otherwise the catch-all BindTestFrame makes it FALSE. The
		/// frames built here are discarded.
		/// </summary>
		public Flowable EvaluateConditionTest(Environment env,Globals globals) { 
		Sexp sexp=env.lookupVariable(MappingSymbols.TypeExp).getHead();
		Flowable b=null;
		Frame bframe=PairFrame.nil;
		if((b=MatchTestFunctor(sexp,bframe,env,globals))!=KStream.theEmptyStream) { 
		return Globals.TRUE;
}
		if((b=BindTestFrame(sexp,PairFrame.nil,env,globals))!=KStream.theEmptyStream) { 
		return Globals.FALSE;
}
		// Reached only when neither test yields a frame.
		throw new OutOfTheLanguageException(AtomTable.m107180);
}
		/// <summary>
		/// Tries four shapes of Expression in order and rewrites the first one that matches; if
		/// none match, it returns the empty list. The matching frame is adjoined to env so the
		/// bound names can be looked up while the result is built.
		/// </summary>
		public Flowable BuildRuleBindings(Environment env,Globals globals) { 
		Sexp var=env.lookupVariable(MappingSymbols.Expression).getHead();
		Flowable b=null;
		Frame bframe=PairFrame.nil;
		// AmpDot(item, AmpId(name)) becomes DotKeyword(ArrowRes(item), IdKeyword(name)).
		if((b=MatchRulePairFunctor(var,bframe,env,globals))!=KStream.theEmptyStream) { 
		env=env.adjoin((Frame)b.getHead());
		return env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Item).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.IdName).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
}
		// AmpEquals(AmpDot(item, AmpId(name)), value) becomes
		// AssignKeyword(DotKeyword(ArrowRes(item), IdKeyword(name)), ForceType(GetOnlyType(var),
		// GetOnlyType(value), value)), where var is the whole left-hand form.
		if((b=MatchRuleSplit(var,bframe,env,globals))!=KStream.theEmptyStream) { 
		env=env.adjoin((Frame)b.getHead());
		return env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.DotKeyword).apply(env.lookupVariable(MappingSymbols.ArrowRes).apply(env.lookupVariable(MappingSymbols.Item).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.IdName).crossCons((Flowable)Compound.nil),null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.GetOnlyType).apply(env.lookupVariable(MappingSymbols.Var).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.GetOnlyType).apply(env.lookupVariable(MappingSymbols.Value).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.Value).crossCons((Flowable)Compound.nil))),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
}
		// A bare AmpId(name) becomes IdKeyword(name).
		if((b=MatchRuleTail(var,bframe,env,globals))!=KStream.theEmptyStream) { 
		env=env.adjoin((Frame)b.getHead());
		return env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.IdName).crossCons((Flowable)Compound.nil),null,globals);
}
		// AmpEquals(AmpId(name), value) becomes AssignKeyword(IdKeyword(name),
		// ForceType(GetOnlyType(var), GetOnlyType(value), value)). Both assignment shapes use
		// AmpEquals and differ only in their left-hand form.
		if((b=MatchRuleFunctor(var,bframe,env,globals))!=KStream.theEmptyStream) { 
		env=env.adjoin((Frame)b.getHead());
		return env.lookupVariable(MappingSymbols.AssignKeyword).apply(env.lookupVariable(MappingSymbols.IdKeyword).apply(env.lookupVariable(MappingSymbols.IdName).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.ForceType).apply(env.lookupVariable(MappingSymbols.GetOnlyType).apply(env.lookupVariable(MappingSymbols.Var).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.GetOnlyType).apply(env.lookupVariable(MappingSymbols.Value).crossCons((Flowable)Compound.nil),null,globals).crossCons(env.lookupVariable(MappingSymbols.Value).crossCons((Flowable)Compound.nil))),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
}
		b=PairFrame.nil;
		return Compound.nil;
}
		/// <summary>
		/// Produces the value defined as Prop. For AmpEquals with exactly two arguments (p v), it
		/// returns p through PropertyName; for anything else it returns Expression itself.
		/// </summary>
		public Flowable BuildCollectedRule(Environment env,Globals globals) { 
		Sexp re=env.lookupVariable(MappingSymbols.Expression).getHead();
		Flowable b=null;
		Frame fframe=PairFrame.nil;
		if((b=MatchCollectedFunctor(re,fframe,env,globals))!=KStream.theEmptyStream) { 
		env=env.adjoin((Frame)b.getHead());
		return env.lookupVariable(MappingSymbols.PropertyName);
}
		// The fallback adjoins the head of PairFrame.nil before looking up Expression.
		b=PairFrame.nil;
		env=env.adjoin((Frame)b.getHead());
		return env.lookupVariable(MappingSymbols.Expression);
}
		public Flowable MatchCollectedFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpEquals))!=null) { 
		return MatchCollectedArguments(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchCollectedArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp.Length()==2) { 
		cframe=cframe.addBinding(new Binding(MappingSymbols.PropertyName,(Flowable)exp.car));
		exp=exp.cdr;
		cframe=cframe.addBinding(new Binding(MappingSymbols.Value,(Flowable)exp.car));
		exp=exp.cdr;
		return cframe;
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// Returns TRUE when TypeExp is AmpFunType(first, empty segment), where first is either
		/// AmpType(x) or AmpVoid(). This is the first test in DefineMatchRules.
		/// </summary>
		public Flowable TestMatchSucceeds(Environment env,Globals globals) { 
		Sexp n=env.lookupVariable(MappingSymbols.TypeExp).getHead();
		Flowable b=null;
		Frame aframe=PairFrame.nil;
		if((b=MatchSexpFunctor(n,aframe,env,globals))!=KStream.theEmptyStream) { 
		return Globals.TRUE;
}
		b=PairFrame.nil;
		return Globals.FALSE;
}
		/// <summary>
		/// Returns TRUE when Name equals any of the four atoms tried by MatchBoolFrame.
		/// </summary>
		public Flowable TestBoolCondition(Environment env,Globals globals) { 
		Sexp exps=env.lookupVariable(MappingSymbols.Name).getHead();
		Flowable b=null;
		Frame bframe=PairFrame.nil;
		if((b=MatchBoolFrame(exps,bframe,env,globals))!=KStream.theEmptyStream) { 
		return Globals.TRUE;
}
		b=PairFrame.nil;
		return Globals.FALSE;
}
		/// <summary>
		/// Chains four equality tests through interleave: MatchBoolNil first, then labels 6, 5 and
		/// 4 for MatchBoolSymbol, MatchBoolFalse and MatchBoolTrue. Each test returns the frame
		/// unchanged when its atom is equal.
		/// </summary>
		public Flowable MatchBoolFrame(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		Frame bframe=cframe;
		Flowable b=null;
		b=MatchBoolNil(exp,cframe,env,globals);
		return b.interleave(new GenericPromise(this, 6,new object[] { exp,bframe,env,globals}));
}
		public Flowable MatchBoolTrue(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(!exp.equalp(AtomTable.z1108787)) { 
		return KStream.theEmptyStream;
}
		return cframe;
}
		public Flowable MatchBoolFalse(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(!exp.equalp(AtomTable.m108786)) { 
		return KStream.theEmptyStream;
}
		return cframe;
}
		public Flowable MatchBoolSymbol(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(!exp.equalp(AtomTable.z1108785)) { 
		return KStream.theEmptyStream;
}
		return cframe;
}
		public Flowable MatchBoolNil(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(!exp.equalp(AtomTable.m108784)) { 
		return KStream.theEmptyStream;
}
		return cframe;
}
		/// <summary>
		/// Left side of AmpEquals(AmpId(name), value): AmpId with exactly one argument, bound as
		/// IdName.
		/// </summary>
		public Flowable MatchRuleSexpFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpId))!=null) { 
		return BindRuleSymbol(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable BindRuleSymbol(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		cframe=cframe.addBinding(new Binding(MappingSymbols.IdName,(Flowable)exp.car));
		return cframe;
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// Fourth shape tried by BuildRuleBindings: an AmpEquals form whose left side is
		/// AmpId(name).
		/// </summary>
		public Flowable MatchRuleFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpEquals))!=null) { 
		return MatchRuleArguments(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// The first AmpEquals argument goes through MatchRuleElement, which also binds it whole as
		/// Var. Label 3 then requires exactly one more argument, bound as Value.
		/// </summary>
		public Flowable MatchRuleArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil) { 
		return MatchRuleElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 3,new object[] { exp.cdr,env,globals }));
}
		return KStream.theEmptyStream;
}
		
		/// <summary>
		/// Same AmpDot check as MatchRulePairFunctor, used here for the left side of the dotted
		/// assignment.
		/// </summary>
		public Flowable MatchRuleSplitFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpDot))!=null) { 
		return MatchRulePairArguments(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchRulePairArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil) { 
		cframe=cframe.addBinding(new Binding(MappingSymbols.Item,(Flowable)exp.car));
		exp=exp.cdr;
} else  { 
		return KStream.theEmptyStream;
}
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		return MatchRulePairSexp(exp.car,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		
		public Flowable MatchRulePairSexp(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpId))!=null) { 
		return BindRulePairVariable(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable BindRulePairVariable(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		cframe=cframe.addBinding(new Binding(MappingSymbols.IdName,(Flowable)exp.car));
		return cframe;
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// Once the AmpId check succeeds, flatmap with label 2 adds the whole left-hand form to
		/// each frame as Var.
		/// </summary>
		public Flowable MatchRuleElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		Flowable aframe=null;
		aframe=MatchRuleSexpFunctor(exp,cframe,env,globals);
		return aframe.flatmap(new GenericInternalFunction(this, 2,new object[] { exp,env,globals }));
}
		/// <summary>
		/// The second DotKeyword argument must be the last one: exactly one more element, an
		/// IdKeyword form with a single StringAtom.
		/// </summary>
		public Flowable MatchSequenceSingle(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		return MatchSequenceFunctorRef(exp.car,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchSequenceFunctorRef(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.IdKeyword))!=null) { 
		return MatchSequenceTail(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// DotKeyword form of the prefix. Its first argument is matched by MatchAlternationFunctor
		/// and, through label 12, the rest by MatchSequenceSingle.
		/// </summary>
		public Flowable MatchSequenceFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.DotKeyword))!=null) { 
		return MatchSequenceArguments(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchSequenceArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil) { 
		return MatchAlternationFunctor(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 12,new object[] { exp.cdr,env,globals }));
}
		return KStream.theEmptyStream;
}
		public Flowable MatchEqualsEmptyExpr(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(!exp.equalp(AtomTable.m107680)) { 
		return KStream.theEmptyStream;
}
		return cframe;
}
		/// <summary>
		/// Negation: succeeds with the frame unchanged exactly when the element is not equal to
		/// AtomTable.m107680.
		/// </summary>
		public Flowable MatchNotElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(MatchEqualsEmptyAlt(exp,cframe,env,globals)!=KStream.theEmptyStream) { 
		return KStream.theEmptyStream;
}
		return cframe;
}
		/// <summary>
		/// Succeeds only at the end of the list, so MatchSegmentTail fails when it stops early at
		/// an m107680 element.
		/// </summary>
		public Flowable MatchEmptyTail(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp==Compound.nil) { 
		return cframe;
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// Same comparison as MatchEqualsEmptyExpr; MatchNotElement uses this one and
		/// MatchNotSequence uses the other.
		/// </summary>
		public Flowable MatchEqualsEmptyAlt(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(!exp.equalp(AtomTable.m107680)) { 
		return KStream.theEmptyStream;
}
		return cframe;
}
		public Flowable MatchNotSequence(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if(MatchEqualsEmptyExpr(exp,cframe,env,globals)!=KStream.theEmptyStream) { 
		return KStream.theEmptyStream;
}
		return cframe;
}
		
		/// <summary>
		/// Binds TypeNameKey to the segment from iseg and walks the rest, requiring each element to
		/// differ from AtomTable.m107680. The end of the segment moves along, so at the end of the
		/// list it covers everything from iseg. Example: iseg = b c with exp = c gives TypeNameKey
		/// = b c; exp = Y c, with Y standing for m107680, fails.
		/// </summary>
		public Flowable MatchSegmentTail(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals) { 
		Flowable b=null;
		Frame bframe=cframe;
		SegmentAtom segment=new SegmentAtom(iseg,exp);
		cframe=cframe.addBinding(new Binding(MappingSymbols.TypeNameKey,(Flowable)segment));
		while(exp!=Compound.nil) { 
		// The test runs on bframe, which lacks the TypeNameKey binding. cframe, which holds the
		// segment, is what gets returned at the end.
		if((b=MatchNotSequence(exp.car,bframe,env,globals))==KStream.theEmptyStream) { 
		return MatchEmptyTail(exp,cframe,env,globals);
}
		exp=exp.cdr;
		// A single-frame result continues the loop with that frame. A result with several frames
		// is handled per frame through label 13, which starts a new segment from iseg.
		if(b.isSingletonStream()) { 
		bframe=(Frame)b.getHead();
} else  { 
		return b.flatmap(new GenericInternalFunction(this, 13,new object[] { exp,iseg,env,globals }));
}
		segment.setEnd(exp);
}
		return MatchEmptyTail(exp,cframe,env,globals);
}
		/// <summary>
		/// AmpEquals whose left side is AmpDot(item, AmpId(name)). Label 0 binds that whole left
		/// side as Var, and label 1 requires exactly one more argument, bound as Value.
		/// </summary>
		public Flowable MatchRuleSplit(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpEquals))!=null) { 
		return MatchRuleSplitArguments(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable MatchRuleSplitArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil) { 
		return MatchRuleSplitElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 1,new object[] { exp.cdr,env,globals }));
}
		return KStream.theEmptyStream;
}
		public Flowable BindRuleSplitVariable(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		cframe=cframe.addBinding(new Binding(MappingSymbols.Value,(Flowable)exp.car));
		return cframe;
}
		return KStream.theEmptyStream;
}
		public Flowable BindRuleSexp(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		return cframe=cframe.addBinding(new Binding(MappingSymbols.Var,(Flowable)exp));
}
		public Flowable MatchRuleTail(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpId))!=null) { 
		return BindRuleTailVariable(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		public Flowable BindRuleTailVariable(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		cframe=cframe.addBinding(new Binding(MappingSymbols.IdName,(Flowable)exp.car));
		return cframe;
}
		return KStream.theEmptyStream;
}
		public Flowable BindRuleVariable(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil&&exp.cdr==Compound.nil) { 
		cframe=cframe.addBinding(new Binding(MappingSymbols.Value,(Flowable)exp.car));
		return cframe;
}
		return KStream.theEmptyStream;
}
		
		public Flowable MatchRuleSplitElement(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		Flowable aframe=null;
		aframe=MatchRuleSplitFunctor(exp,cframe,env,globals);
		return aframe.flatmap(new GenericInternalFunction(this, 0,new object[] { exp,env,globals }));
}
		public Flowable BindRuleSplitSexp(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		return cframe=cframe.addBinding(new Binding(MappingSymbols.Var,(Flowable)exp));
}
		/// <summary>
		/// The AmpVoid form must have no arguments.
		/// </summary>
		public Flowable MatchSexpEmpty(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp==Compound.nil) { 
		return cframe;
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// AmpFunType arguments: the first goes through MatchSexpElement, then label 10 requires
		/// the rest to be a single empty segment.
		/// </summary>
		public Flowable MatchSexpArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp!=Compound.nil) { 
		return MatchSexpElement(exp.car,cframe,env,globals).flatmap(new GenericInternalFunction(this, 10,new object[] { exp.cdr,env,globals }));
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// Third step of the or-chain in DefineMatchRules. A FALSE result so far is replaced by
		/// NullPredicate applied to TypeCxProp and reduced through label 7; any other constant is
		/// passed on. A symbolic argument can't be reduced and throws.
		/// </summary>
		public Flowable ReduceNegatedCondition(Sexp arg,Environment env,Globals globals) { 
		if(arg.symbolicP()) { 
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
		if(arg==Globals.FALSE) { 
		return env.lookupVariable(MappingSymbols.NullPredicate).apply(env.lookupVariable(MappingSymbols.TypeCxProp).crossCons((Flowable)Compound.nil),null,globals).flatmap(new GenericInternalFunction(this, 7,new object[] { env,globals }));
}
		return arg;
}
		/// <summary>
		/// Last step of the or-chain: returns the constant it receives, FALSE included. Only a
		/// symbolic argument throws.
		/// </summary>
		public Flowable ReduceFalseCondition(Sexp arg,Environment env,Globals globals) { 
		if(arg.symbolicP()) { 
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
		if(arg==Globals.FALSE) { 
		return Globals.FALSE;
}
		return arg;
}
		/// <summary>
		/// Second step. When the first test gave FALSE, the result is TRUE only if
		/// EvaluateConditionTest and EvaluateConditionBranch both give TRUE; the branch test runs
		/// only when the first isn't FALSE. Label 8 then continues with ReduceNegatedCondition. A
		/// non-FALSE argument is returned as is.
		/// </summary>
		public Flowable ReduceConditional(Sexp arg,Environment env,Globals globals) { 
		if(arg.symbolicP()) { 
		throw new Zenletia.Kablok.Runtime.exceptions.UnknownErrorException("Condition not reducible to constant");
}
		if(arg==Globals.FALSE) { 
		Flowable condition=EvaluateConditionTest(env,globals).getHead()==Globals.FALSE ? Globals.FALSE : EvaluateConditionBranch(env,globals);
		return condition.flatmap(new GenericInternalFunction(this, 8,new object[] { env,globals }));
}
		return arg;
}
		
		public Flowable BindTestFrame(Sexp expr,Frame cframe,Environment env,Globals globals) { 
		return cframe=cframe.addBinding(new Binding(MappingSymbols.Else,(Flowable)expr));
}
		public Flowable MatchBranchFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpFunType))!=null) { 
		return MatchBranchArguments(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// Checks that TypeExp is an AmpFunType form before its arguments are tested.
		/// </summary>
		public Flowable MatchTestFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpFunType))!=null) { 
		return MatchTestArguments(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// Same shape check as MatchBranchArguments: two arguments, a VbNumericType value followed
		/// by an empty SegmentAtom.
		/// </summary>
		public Flowable MatchTestArguments(Compound exp,Frame cframe,Environment env,Globals globals) { 
		if(exp.Length()==2) { 
		if(Zenletia.Kablok.Runtime.matcher.AMHelper.isType(MappingSymbols.VbNumericType,exp.car,env,globals)) { 
		exp=exp.cdr;
		if(exp.car is SegmentAtom&&((SegmentAtom)exp.car).isEmpty()) { 
		exp=exp.cdr;
		return cframe;
}
} else  { 
		return KStream.theEmptyStream;
}
}
		return KStream.theEmptyStream;
}
		
		/// <summary>
		/// Same test as EvaluateConditionTest, applied to TypeCxProp instead of TypeExp.
		/// </summary>
		public Flowable EvaluateConditionBranch(Environment env,Globals globals) { 
		Sexp n=env.lookupVariable(MappingSymbols.TypeCxProp).getHead();
		Flowable b=null;
		Frame aframe=PairFrame.nil;
		if((b=MatchBranchFunctor(n,aframe,env,globals))!=KStream.theEmptyStream) { 
		return Globals.TRUE;
}
		if((b=BindBranchFrame(n,PairFrame.nil,env,globals))!=KStream.theEmptyStream) { 
		return Globals.FALSE;
}
		throw new OutOfTheLanguageException(AtomTable.m107180);
}
		/// <summary>
		/// Start of TestMatchSucceeds: TypeExp must be an AmpFunType form.
		/// </summary>
		public Flowable MatchSexpFunctor(Sexp exp,Frame cframe,Environment env,Globals globals) { 
		if((exp=WfeHelper.wfeFunctorCheckExpression(exp,(Sexp)MappingSymbols.AmpFunType))!=null) { 
		return MatchSexpArguments(((Compound)exp).cdr,cframe,env,globals);
}
		return KStream.theEmptyStream;
}
		/// <summary>
		/// Defines, in order, Prop (from BuildCollectedRule), TypeExp (GetType of the SymbolTable
		/// value applied to Prop), ControlExtendersTypes, and TypeCxProp (Get on
		/// ControlExtendersTypes applied to Name). forceAllSolutions is called on each result. The
		/// order matters because each definition reads earlier ones. The method then returns either
		/// the empty list or the rewrite from BuildRuleBindings.
		/// </summary>
		public Flowable DefineMatchRules(Environment env,Globals globals) { 
		((Sexp)env.defineVariable(MappingSymbols.Prop,BuildCollectedRule(env,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(MappingSymbols.TypeExp,MUtils.the_sexecuting(MappingSymbols.GetType,env.lookupVariable(MappingSymbols.SymbolTable)).apply(env.lookupVariable(MappingSymbols.Prop).crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();
		// typeLookup is the same GetType function used for TypeExp. Here it is applied to AmpType
		// applied to the cached argument list.
		Flowable typeLookup=MUtils.the_sexecuting(MappingSymbols.GetType,env.lookupVariable(MappingSymbols.SymbolTable));
		Flowable ampType=env.lookupVariable(MappingSymbols.AmpType);
		Compound typeArgs;
		// The one-element list holding AtomTable.z1108749 is built once and cached in the static
		// AtomTable.m108750, which every caller shares.
		if(AtomTable.m108750!=null) { 
		typeArgs=AtomTable.m108750;
} else  { 
		typeArgs=new Compound((Sexp)AtomTable.z1108749,(Compound)Compound.nil);
		AtomTable.m108750=typeArgs;
}
		((Sexp)env.defineVariable(MappingSymbols.ControlExtendersTypes,typeLookup.apply(ampType.apply(typeArgs,null,globals).crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();
		((Sexp)env.defineVariable(MappingSymbols.TypeCxProp,MUtils.the_sexecuting(MappingSymbols.Get,env.lookupVariable(MappingSymbols.ControlExtendersTypes)).apply(env.lookupVariable(MappingSymbols.Name).crossCons((Flowable)Compound.nil),null,globals))).forceAllSolutions();
		// First condition: TypeExp must pass TestMatchSucceeds, and TypeCxProp must be
		// EqualPredicate-equal to AmpFunType(AmpObject(), Segment()). EqualPredicate is not
		// applied when the match fails.
		Flowable funTypeTest=TestMatchSucceeds(env,globals).getHead()==Globals.FALSE ? Globals.FALSE : env.lookupVariable(MappingSymbols.EqualPredicate).apply(env.lookupVariable(MappingSymbols.TypeCxProp).crossCons(env.lookupVariable(MappingSymbols.AmpFunType).apply(env.lookupVariable(MappingSymbols.AmpObject).apply((Compound)Compound.nil,null,globals).crossCons(env.lookupVariable(MappingSymbols.Segment).apply((Compound)Compound.nil,null,globals).crossCons((Flowable)Compound.nil)),null,globals).crossCons((Flowable)Compound.nil)),null,globals);
		Flowable result;
		// Label 11 runs the rest of the or-chain (ReduceConditional, ReduceNegatedCondition,
		// ReduceFalseCondition). Any non-FALSE head means no rewrite, and the empty list is
		// returned.
		if(funTypeTest.flatmap(new GenericInternalFunction(this, 11,new object[] { env,globals })).getHead()!=Globals.FALSE) { 
		result=Compound.nil;
} else  { 
		Flowable typesDiffer;
		// typesDiffer is TRUE when EqualPredicate reports that TypeExp and TypeCxProp differ.
		if(env.lookupVariable(MappingSymbols.EqualPredicate).apply(env.lookupVariable(MappingSymbols.TypeExp).crossCons(env.lookupVariable(MappingSymbols.TypeCxProp).crossCons((Flowable)Compound.nil)),null,globals).getHead()!=Globals.FALSE) { 
		typesDiffer=Globals.FALSE;
} else  { 
		typesDiffer=Globals.TRUE;
}
		Flowable notBoolName;
		// notBoolName requires the types to differ and Name to be none of the four atoms checked
		// by TestBoolCondition. TestBoolCondition only runs when the types differ.
		if(typesDiffer.getHead()!=Globals.FALSE) { 
		if(TestBoolCondition(env,globals).getHead()!=Globals.FALSE) { 
		notBoolName=Globals.FALSE;
} else  { 
		notBoolName=Globals.TRUE;
}
} else  { 
		notBoolName=Globals.FALSE;
}
		// Expression is rewritten only when every check passes; otherwise the result is the empty
		// list.
		result=notBoolName.getHead()==Globals.FALSE ? Compound.nil : BuildRuleBindings(env,globals);
}
		return result;
}
		/// <summary>
		/// Continuation entry point for the stream callbacks created in this class. label chooses
		/// the step and state holds the arguments captured when the callback was made. For
		/// GenericInternalFunction labels, arg is the stream element, usually a binding frame. The
		/// promise labels 4, 5, 6, 9, 15, 16 and 17 take everything from state.
		/// </summary>
		public override Flowable call(int label, object[] state, Sexp arg) { 
		Flowable result=null;
		switch(label) { 
		// Per-frame rebuild for rule 2 in CallXOperator mode. The adjoined environment passes
		// through the static InternalFunction.addjoinresult before use.
		case 19: 
		InternalFunction.addjoinresult=env.adjoin((Frame)arg.getHead());
		result=BuildFinalMatchResult(InternalFunction.addjoinresult,(Globals)state[0]);
 break; 
		// Matches the remaining DotKeyword arguments against a frame produced by the prefix.
		case 18: 
		result=MatchTailSequence((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
 break; 
		// Resumes the greedy split one element further, from the original frame state[2], with the
		// segment again starting at iseg.
		case 17: 
		result=MatchSegmentGreedy(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
 break; 
		case 16: 
		result=MatchPrefixSexp((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
 break; 
		// Resumes the prefix split one element further, from the frame that has no LibraryName
		// binding.
		case 15: 
		result=MatchPrefixSegmentList(((Compound)state[0]).cdr,(Compound)state[1],(Frame)state[2],(Environment)state[3],(Globals)state[4]);
 break; 
		// Labels 14 and 13 both continue MatchSegmentTail with the frame taken from the stream.
		case 14: 
		result=MatchSegmentTail((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
 break; 
		case 13: 
		result=MatchSegmentTail((Compound)state[0],(Compound)state[1],(Frame)arg,(Environment)state[2],(Globals)state[3]);
 break; 
		case 12: 
		result=MatchSequenceSingle((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
 break; 
		// The or-chain of DefineMatchRules runs ReduceConditional here, then label 8
		// (ReduceNegatedCondition), then label 7 (ReduceFalseCondition).
		case 11: 
		result=ReduceConditional(arg,(Environment)state[0],(Globals)state[1]);
 break; 
		case 10: 
		result=MatchEmptySegment((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
 break; 
		case 9: 
		result=MatchSexpTop((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
 break; 
		case 8: 
		result=ReduceNegatedCondition(arg,(Environment)state[0],(Globals)state[1]);
 break; 
		case 7: 
		result=ReduceFalseCondition(arg,(Environment)state[0],(Globals)state[1]);
 break; 
		// Labels 6 and 5 each try one atom and queue the next test as a promise; label 4 ends the
		// chain.
		case 6: 
		result=MatchBoolSymbol((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this, 5,new object[] { (Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
 break; 
		case 5: 
		result=MatchBoolFalse((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]).interleave(new GenericPromise(this, 4,new object[] { (Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]}));
 break; 
		case 4: 
		result=MatchBoolTrue((Sexp)state[0],(Frame)state[1],(Environment)state[2],(Globals)state[3]);
 break; 
		// Labels 3 and 1 bind the value that follows an assignment's left side; labels 2 and 0
		// bind the left side itself as Var.
		case 3: 
		result=BindRuleVariable((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
 break; 
		case 2: 
		result=BindRuleSexp((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
 break; 
		case 1: 
		result=BindRuleSplitVariable((Compound)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
 break; 
		case 0: 
		result=BindRuleSplitSexp((Sexp)state[0],(Frame)arg,(Environment)state[1],(Globals)state[2]);
 break; 
		}
		return result;
}
	}
}
