/*
 * Matches list-shaped expressions against a fixed pattern by backtracking search. Each partial
 * match is a Frame of bindings, each set of alternatives is a Flowable stream, and
 * KStream.theEmptyStream means failure. RunRule drives the search: it matches the head of the
 * GetDecl value through MatchRuleBody, MatchPatternSequence and MatchRestSegment, then rebuilds
 * GetDecl from the variables those matchers bound. Segment matchers bind a SegmentAtom to a symbol
 * and widen its end one cell at a time; a match that succeeds is returned interleaved with a
 * GenericPromise, so later splits are produced only on demand. When the segment symbol is already
 * bound, the matchers instead compare element by element with equalp, and CheckNegatedPattern
 * works separately on environment variables.
 */
using System;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Exception=System.Exception;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade.Closures25 {
	public partial class ConditionalAtom:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom {
		/// <summary>
		/// Builds a one-element argument list from the value of SetName and applies the function
		/// bound to IsString to it; the resulting stream is returned as is, so interpreting a FALSE
		/// result is left to the caller.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.SetName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals); 
		}

		/// <summary>
		/// Extends the frame with SetName bound to exp and returns it, since a frame serves
		/// directly as a one-solution result stream.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.SetName,exp)); 
return cframe; 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleVariable(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// A non-null result from the functor check is cast to Compound, and only its cdr, the part after
// the RenamesToMarker head, is matched; a null result means no match and gives the empty stream.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.RenamesToMarker)) != null)
return DispatchSegmentMatch(((Compound)exp).cdr,cframe,env,globals);
else
return KStream.theEmptyStream; 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable DispatchSegmentMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// If Ignore already has a value in this frame, an earlier match fixed its segment and these
// arguments must repeat it exactly; otherwise a new segment is bound starting at the first
// argument.
if(cframe.getValue(SymbolRegistry.Ignore) != null)
return MatchBoundSegment(exp,cframe,env,globals);
else
return MatchSegmentFirst(exp,exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentFirst(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// save keeps the frame without the new Ignore binding, so the promise can restart the search from
// it.
var save = cframe; 
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
// The segment starts empty, with start and end both at exp, and is bound before the loop; setEnd
// later changes this same object, so the bound segment grows as exp advances without being
// rebound.
var ss = new SegmentAtom(iseg,exp); 
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Ignore,ss)); 
while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
if((result = FinishMatch(exp,cframe,env,globals)) != KStream.theEmptyStream)
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result)).interleave(new GenericPromise(this,24,exp,iseg,save,env,globals));
exp = exp.cdr; 
ss.setEnd(exp);
}
return FinishMatch(exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sEnd = null; 
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sIndex = null; 
// Only a SegmentAtom is accepted as the Ignore value; any other value throws error 3055 instead of
// failing the match quietly.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp binding = cframe.getBinding(SymbolRegistry.Ignore).firstValue(); 
if(binding is SegmentAtom){
SegmentAtom sbinding = (SegmentAtom)binding;
sEnd = sbinding.getEnd();
sIndex = sbinding.getStart();
}
else throw new Exception("Matcher evaluation error #3055: Invalid binding of segment"); 
// Walks the stored segment from its start to its end cell, requiring each element of exp to be
// equalp to the matching one. A mismatch, or exp running out first, gives the empty stream:
// segment (a b) passes against (a b) but fails against (a c) or (a).
while(sIndex != sEnd){
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
if(!(exp.car.equalp(sIndex.car)))
return KStream.theEmptyStream;
}
else return KStream.theEmptyStream; 
sIndex = sIndex.cdr;
exp = exp.cdr;
}
// Whatever is left of exp must be empty, so (a b c) is rejected against segment (a b).
return FinishBoundMatch(exp,cframe,env,globals); 
		}

		/// <summary>
		/// Succeeds with the frame only when nothing is left of exp.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBoundMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return cframe;
else
return KStream.theEmptyStream; 
		}

		/// <summary>
		/// Succeeds with the frame only when nothing is left of exp; this is what forces the Ignore
		/// segment to cover the whole argument list.
		/// </summary>
		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return cframe;
else
return KStream.theEmptyStream; 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable RunRule(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Only the first solution of the GetDecl value is matched, starting from the empty frame
// PairFrame.nil.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp ares = env.lookupVariable(SymbolRegistry.GetDecl).getHead();
Zenletia.Kablok.Runtime.evaluator.streams.Flowable sres = null; 
Zenletia.Kablok.Runtime.evaluator.environments.Frame myframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Only the first frame from the match is used; any later alternatives in sres are ignored.
if((sres = MatchRuleBody(ares,myframe,env,globals)) != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream){
// The frame is adjoined so that the lookups below read Modifiers, TypeName, GetName and Rest as
// the match bound them.
env = env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(sres.getHead()))); 
// Builds the argument list from the RenamesQuery and Modifiers values, then the TypeName and
// GetName values, then the Rest value, applies the PropGetMarker function to it, and stores the
// result back into GetDecl.
return env.setVariable(SymbolRegistry.GetDecl,env.lookupVariable(SymbolRegistry.PropGetMarker).apply(env.lookupVariable(SymbolRegistry.RenamesQuery).crossAppend(env.lookupVariable(SymbolRegistry.Modifiers).crossAppend(env.lookupVariable(SymbolRegistry.TypeName).crossCons(env.lookupVariable(SymbolRegistry.GetName).crossCons(env.lookupVariable(SymbolRegistry.Rest).crossAppend(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))))),null,globals)); 
}
else {
// On no match GetDecl keeps its value and nil is returned.
return Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil;
}
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRuleBody(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Same shape check as MatchSingleVariable, but the expected head is PropGetMarker.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.PropGetMarker)) != null)
return MatchPatternList(((Compound)exp).cdr,cframe,env,globals);
else
return KStream.theEmptyStream; 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternList(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The whole argument list serves as both the current position and the segment start.
return MatchPatternSequence(exp,exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternSequence(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
// save collects the bindings made element by element, while cframe keeps the frame the sequence
// began with.
Zenletia.Kablok.Runtime.evaluator.environments.Frame save = cframe; 
while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
// Leading elements are matched one at a time. A single solution is followed in place; several
// solutions go to flatmap with a continuation carrying the already-advanced exp, so each frame
// carries on with the following elements. At the first element that fails, the list from that
// element on goes to MatchSequenceTail, starting from cframe rather than save.
if((result = MatchPatternElement(exp.car,save,env,globals)) != KStream.theEmptyStream){
exp = exp.cdr;
if(result.isSingletonStream()){
save = (Zenletia.Kablok.Runtime.evaluator.environments.Frame)(result.getHead());
}
else
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result)).flatmap(new GenericInternalFunction(this,23,exp,iseg,env,globals));
}
else
return MatchSequenceTail(exp,cframe,env,globals);
}
// This is reached only when every element matched, so exp is nil here; MatchFirstElement2 needs at
// least two elements, so this path gives the empty stream.
return MatchSequenceTail(exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchPatternElement(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Each sequence element is matched by MatchElement2.
return MatchElement2(exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSequenceTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// The remainder serves as both the current position and the start of the Modifiers segment.
return MatchRestSegment(exp,exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRestSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
var save = cframe; 
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
var ss = new SegmentAtom(iseg,exp); 
// Modifiers is bound to a segment that starts empty and is widened in place by setEnd, as with
// Ignore above.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Modifiers,ss)); 
while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
// Each split tries MatchFirstElement2 on what follows the segment. For (a b c), the first try is
// Modifiers=() with TypeName=a and GetName=b; on backtracking, the promise, which holds the
// current exp and the frame without Modifiers, yields Modifiers=(a) with TypeName=b and GetName=c.
if((result = MatchFirstElement2(exp,cframe,env,globals)) != KStream.theEmptyStream)
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result)).interleave(new GenericPromise(this,22,exp,iseg,save,env,globals));
exp = exp.cdr; 
ss.setEnd(exp);
}
// Once the loop has consumed every element, exp is nil and MatchFirstElement2 returns the empty
// stream.
return MatchFirstElement2(exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFirstElement2(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// At least two elements are needed: the first is bound to TypeName, and a missing first or second
// element gives the empty stream.
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.TypeName,exp.car));
exp = exp.cdr;
}
else
return KStream.theEmptyStream;
// The second element is bound to GetName and checked by ContinueWithResult; each surviving frame
// goes through flatmap to a continuation given exp.cdr, the list after that element.
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(ContinueWithResult(BindPendingInput(exp.car,cframe,env,globals),env,globals))).flatmap(new GenericInternalFunction(this,21,exp.cdr,env,globals));
else
return KStream.theEmptyStream; 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindRemainderSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
return BindTrailingSegment(exp,exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTrailingSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Binds Rest to a SegmentAtom from exp to nil, covering every remaining element; an empty exp
// gives an empty segment, and this method has no failure branch.
return cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Rest,new SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable ContinueWithResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// A failed earlier step propagates as failure.
if(matchresult == KStream.theEmptyStream)
return KStream.theEmptyStream;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable intermediate = null; 
// The frame is adjoined to env so that the IsString test in StartPendingMatch sees the GetName
// just bound.
intermediate = StartPendingMatch(env.adjoin(((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(matchresult))),globals); 
if(intermediate != KStream.theEmptyStream){
if(intermediate.isSingletonStream()){
// A single result keeps the frame unchanged unless that result is the FALSE value itself, which
// drops the frame.
if(intermediate != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
return matchresult;
}
else {
return KStream.theEmptyStream;
}
}
else {
// Several results are mapped through flatmap with a continuation holding the original frame, and
// the mapped stream is returned.
intermediate = intermediate.flatmap(new GenericInternalFunction(this,20,matchresult));
}
}
else {
return KStream.theEmptyStream;
}
return intermediate; 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable StartPendingMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Same call as StartMatch, but the tested value is GetName.
return env.lookupVariable(SymbolRegistry.IsString).apply(env.lookupVariable(SymbolRegistry.GetName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPendingInput(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Binds GetName to exp and returns the extended frame as a one-solution stream.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.GetName,exp)); 
return cframe; 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElement2(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Same head check as MatchSingleVariable; this path is reached from MatchPatternElement for each
// element of the sequence.
if((exp = WfeHelper.wfeFunctorCheckExpression(exp,SymbolRegistry.RenamesToMarker)) != null)
return MatchElementsDispatch(((Compound)exp).cdr,cframe,env,globals);
else
return KStream.theEmptyStream; 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchElementsDispatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Because each sequence element is matched in the frame built by the earlier ones, the first
// element binds Ignore freshly, and each later one finds Ignore bound and must repeat those
// arguments exactly.
if(cframe.getValue(SymbolRegistry.Ignore) != null)
return MatchBoundSegmentElements(exp,cframe,env,globals);
else
return MatchFreshSegment(exp,exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFreshSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
var save = cframe; 
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null; 
var ss = new SegmentAtom(iseg,exp); 
// As in MatchSegmentFirst, the Ignore segment is bound before the loop and widened in place by
// setEnd.
cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolRegistry.Ignore,ss)); 
while(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
// FinishFreshMatch accepts only an empty remainder, so the segment grows until it spans all
// arguments.
if((result = FinishFreshMatch(exp,cframe,env,globals)) != KStream.theEmptyStream)
return ((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(result)).interleave(new GenericPromise(this,19,exp,iseg,save,env,globals));
exp = exp.cdr; 
ss.setEnd(exp);
}
return FinishFreshMatch(exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchBoundSegmentElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sEnd = null; 
Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound sIndex = null; 
// Any Ignore value other than a SegmentAtom throws error 3055.
Zenletia.Kablok.Runtime.parser.sexpressions.Sexp binding = cframe.getBinding(SymbolRegistry.Ignore).firstValue(); 
if(binding is SegmentAtom){
SegmentAtom sbinding = (SegmentAtom)binding;
sEnd = sbinding.getEnd();
sIndex = sbinding.getStart();
}
else throw new Exception("Matcher evaluation error #3055: Invalid binding of segment"); 
// Each stored element must be equalp to the next argument, and the arguments must not run out
// first.
while(sIndex != sEnd){
if(exp != Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil){
if(!(exp.car.equalp(sIndex.car)))
return KStream.theEmptyStream;
}
else return KStream.theEmptyStream; 
sIndex = sIndex.cdr;
exp = exp.cdr;
}
return FinishBoundElements(exp,cframe,env,globals); 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishBoundElements(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Success needs the arguments to end exactly where the stored segment ends.
if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return cframe;
else
return KStream.theEmptyStream; 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable FinishFreshMatch(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Succeeds only when exp is empty.
if(exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
return cframe;
else
return KStream.theEmptyStream; 
		}

		public  Zenletia.Kablok.Runtime.evaluator.streams.Flowable CheckNegatedPattern(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals){
// Applies the ApplyCustomMappingToProperty function to the CompleteName value, stores the result
// in CustomMapInfo, and calls forceAllSolutions on the stream setVariable returns.
env.setVariable(SymbolRegistry.CustomMapInfo,env.lookupVariable(SymbolRegistry.ApplyCustomMappingToProperty).apply(env.lookupVariable(SymbolRegistry.CompleteName).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals)).forceAllSolutions(); 
Zenletia.Kablok.Runtime.evaluator.streams.Flowable lhs2;
// lhs2 becomes FALSE when IsNull gives any non-FALSE head for CustomMapInfo, and TRUE otherwise.
if(env.lookupVariable(SymbolRegistry.IsNull).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() != Zenletia.Kablok.Runtime.evaluator.Globals.FALSE){
lhs2 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
else lhs2 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
 // There are three outcomes. If IsNull gave TRUE, then lhs2 is FALSE and the result is TRUE. If
 // the value is not null and IsSegment gives FALSE, Execute2 decides. Otherwise CustomMapInfo is
 // stored in CachedEwiResult and that setVariable result is returned.
 return (lhs2.getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:(env.lookupVariable(SymbolRegistry.IsSegment).apply(env.lookupVariable(SymbolRegistry.CustomMapInfo).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil),null,globals).getHead() == Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Execute2(env,globals):env.setVariable(SymbolRegistry.CachedEwiResult,env.lookupVariable(SymbolRegistry.CustomMapInfo)))); 
		}
	}
}
