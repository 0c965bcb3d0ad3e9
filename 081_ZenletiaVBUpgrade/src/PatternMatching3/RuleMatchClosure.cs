/*
 * Implements four rule closures, chosen by closureid, that match an argument list against pattern
 * data and answer through Kablok streams. Rules 3 and 1 take a name value and a segment. They scan
 * the segment for elements accepted by WfeHelper against VbProp whose first argument equals that
 * name, and bind into a frame the prefix before the element, the remaining arguments and the
 * suffix after it. Rule 1 also binds the second argument as Val and keeps only frames where
 * IsNumber of it is not FALSE. Rules 2 and 0 only check for exactly two arguments, then return
 * FALSE or the integer zero. Continuations re-enter the class through call by numeric label, and
 * apply falls back to the empty stream, the symbol itself or an exception when a rule does not
 * match.
 */
using System;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime;

namespace Zenletia.VBUpgrade.PatternMatching3
{
  /// <summary>
  /// ClosureAtom whose behaviour is fixed by closureid; the env it captures through the base
  /// constructor is the env that apply and labels 7 and 4 in call extend with match frames.
  /// </summary>
  [Serializable]
public class RuleMatchClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom 
{
    /// <summary>
    /// Entry for rule 3: binds the first argument as PropNameText in a fresh frame, then requires
    /// exactly one more argument and passes it to MatchSegmentAtom. For (name seg) it matches seg
    /// with name bound; (), (name) and (name seg extra) all give the empty stream, which sends
    /// apply to its fallback.
    /// </summary>
    public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingle(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame theframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		// The name is bound on PairFrame.nil, so this frame holds nothing but PropNameText when
		// the scan starts; the scan only adds bindings on top of it.
		theframe=theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
  exp=exp.cdr;
		}
		else 
	  {
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	  }
    // Accepts only when exactly one element remains: exp must be non-nil and its cdr nil.
    if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
      return MatchSegmentAtom(exp.car,theframe,env,globals);
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    }
/// <summary>
/// Only a SegmentAtom argument is scanned, through its segmentValue list; any other value makes the
/// rule fail with the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentAtom(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
    {
      return MatchSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),cframe,env,globals);
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    }
/// <summary>
/// Starts the scan with both the current position and the segment start at the head of the list, so
/// the first prefix bound as S1 is empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchSegmentLoop(exp,exp,cframe,env,globals);
    }
/// <summary>
/// Walks exp along the list that starts at iseg and tests the element at each position with
/// MatchRest. The first position that yields frames returns them interleaved with a GenericPromise
/// under label 6, which re-enters this method one element later from the original frame cframe_.
/// Example: for (a P b) where only P is accepted, position a fails, S1 widens to (a), P matches
/// with S3=(b), and the promise later resumes the scan at (b).
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoop(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // Kept so the resumption starts from the frame without this call's S1 binding and binds its
      // own S1.
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      // The segment spans from iseg up to exp, the elements before the position under test; it is
      // bound once as S1 and then widened in place by setEnd, so frames built at a position see
      // the prefix up to it.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom thesegment=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,thesegment));
			while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
      // Returning on the first non-empty result means this segment object is not widened again;
      // the resumption creates its own SegmentAtom, so S1 in frames already produced keeps its
      // end.
      if((result=MatchRest(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // The promise state is exp, iseg, cframe_, env and globals in that order, which is the
        // order label 6 in call reads them.
        return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 6 ,exp,iseg,cframe_,env,globals));
      }

		  exp=exp.cdr;
		  // Moves the end of the S1 segment to the new position before the next element is tested.
		  thesegment.setEnd(exp);
		}
		// Here exp is nil, so MatchRest returns the empty stream; a list with no accepted element
		// yields no matches.
		return MatchRest(exp,cframe,env,globals);
    }
/// <summary>
/// Tests the element at exp with MatchFunctor and, for each resulting frame, label 5 binds S3 to
/// the elements after it. With nil there is no element, so the result is empty.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchRest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
      // The GenericInternalFunction state is exp.cdr, env and globals; call passes each frame from
      // MatchFunctor as arg.
      return MatchFunctor(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this , 5 ,exp.cdr,env,globals));
    }
	  else 
	  {
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	  }
    }
/// <summary>
/// Reached through label 5 with the frame built for the current element; binds S3 to the rest of
/// the list after that element.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindAllSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindSegmentFrame(exp,exp,cframe,env,globals);
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      // The extended frame is itself the result; apply later takes it back with getHead() and
      // casts it to Frame before adjoining it to env. S3 covers exp up to nil, so it is empty when
      // the matched element was last.
      return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S3,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
/// <summary>
/// Hands the element to WfeHelper.wfeFunctorCheckExpression with VbProp; a null result fails the
/// element, otherwise the cdr of the returned compound is matched as its argument list.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctor(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp))!=null)
    {
      return MatchFunctorArgs(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    }
/// <summary>
/// Requires at least two arguments: the first must be equalp to the PropNameText value bound in
/// MatchSingle, the second is skipped without any test, and whatever follows goes to
/// BindFunctorSegment. With PropNameText=name, arguments (name x y z) bind LetterR to (y z); (name)
/// and (other x) fail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(ParserSymbols.PropNameText).firstValue().equalp(exp.car))
    {
      exp=exp.cdr;
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
      exp=exp.cdr;
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    return BindFunctorSegment(exp,exp,cframe,env,globals);
    }
/// <summary>
/// Binds LetterR to the argument tail from exp to nil; an empty tail still counts as a match and
/// gives an empty segment.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindFunctorSegment(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterR,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
/// <summary>
/// Rule 3's answer for a match; the env argument carries the match frame but is not read.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnTrue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
}
/// <summary>
/// Rule 2's argument check: exactly two arguments are bound as PropNameText and Props and the frame
/// is returned; any other count gives the empty stream, which sends apply to its fallback.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTwoArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame theframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if(exp.Length()==2)
	  {
		theframe=theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
	  exp=exp.cdr;
  theframe=theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Props,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
	  exp=exp.cdr;
  return theframe;
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Rule 2 answers FALSE whenever its two arguments are present; the bindings in env are not
/// consulted.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnFalse(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;
}
/// <summary>
/// Entry for rule 1, with the same argument shape as MatchSingle (a name, then exactly one segment)
/// but continuing into the MatchSegmentExpression branch, which also binds and tests the second
/// functor argument.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSingleExpression(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame theframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
		theframe=theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
  exp=exp.cdr;
		}
		else 
	  {
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	  }
    // Same count rule as in MatchSingle: exactly one element must follow the name.
    if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && exp.cdr==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
      return MatchSegmentExpression(exp.car,theframe,env,globals);
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    }
/// <summary>
/// As MatchSegmentAtom, only a SegmentAtom argument is scanned; anything else fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentExpression(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)
    {
      return MatchAllSegments(((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)((Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom)exp)).segmentValue(),cframe,env,globals);
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    }
/// <summary>
/// Begins rule 1's scan at the head of the segment list with an empty S1 prefix.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchAllSegments(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return MatchSegmentLoopAlt(exp,exp,cframe,env,globals);
    }
/// <summary>
/// Same scan as MatchSegmentLoop, but each position is tested by MatchNext and the deferred
/// resumption uses label 3, which re-enters this method, so rule 1's later matches go through the
/// Val test too.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchSegmentLoopAlt(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe_ = cframe;
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      // As in MatchSegmentLoop, S1 is the prefix before the tested element and is widened in place
      // until the first position that matches.
      Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom thesegment=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(iseg,exp);
	    cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S1,thesegment));
			while(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
		{
      if((result=MatchNext(exp,cframe,env,globals))!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        // cframe_ is the frame from before S1 was added; label 3 reads exp, iseg, cframe_, env and
        // globals from state in this order.
        return result.interleave(new Zenletia.Kablok.Runtime.utils.GenericPromise(this, 3 ,exp,iseg,cframe_,env,globals));
      }

		  exp=exp.cdr;
		  thesegment.setEnd(exp);
		}
		// exp is nil here, so MatchNext gives the empty stream and the scan ends.
		return MatchNext(exp,cframe,env,globals);
    }
/// <summary>
/// Tests the element with MatchFunctorHead, then label 2 binds S3 to the following elements for
/// each frame that survives.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchNext(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
      return MatchFunctorHead(exp.car, cframe, env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this , 2 ,exp.cdr,env,globals));
    }
	  else 
	  {
	    return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
	  }
    }
/// <summary>
/// Reached through label 2; binds S3 to the list after the matched element, as BindAllSegments does
/// for rule 3.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindTailFrame(exp,exp,cframe,env,globals);
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.S3,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
/// <summary>
/// Same VbProp acceptance as MatchFunctor, continuing into MatchFunctorTail.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorHead(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if((exp=Zenletia.Kablok.Runtime.matcher.WfeHelper.wfeFunctorCheckExpression(exp,ParserSymbols.VbProp))!=null)
    {
      return MatchFunctorTail(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)exp).cdr,cframe,env,globals);
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    }
/// <summary>
/// After the name check, the second argument is bound as Val and filtered by ApplyMatchResult; each
/// surviving frame goes to label 1, which binds LetterR to the arguments after Val. Example: with
/// PropNameText=name, (name 5 q) gives Val=5 and, when IsNumber of 5 is not FALSE, LetterR=(q).
/// (name) alone fails.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable MatchFunctorTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil && cframe.getBinding(ParserSymbols.PropNameText).firstValue().equalp(exp.car))
    {
      exp=exp.cdr;
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    if(exp!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
    {
      // exp.car is the value bound as Val; exp.cdr, carried in the function state, becomes the
      // LetterR tail.
      return ApplyMatchResult(BindCurrent(exp.car, cframe, env, globals), env, globals).flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this , 1 ,exp.cdr,env,globals));
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    }
/// <summary>
/// Reached through label 1 with a frame that passed the IsNumber test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTail(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return BindSegmentTailFrame(exp,exp,cframe,env,globals);
    }
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSegmentTailFrame(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound iseg, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.LetterR,new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SegmentAtom(exp,Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)));
    }
/// <summary>
/// Filters one candidate frame by the IsNumber test, run in env extended with the frame so Val
/// resolves to the candidate's value. A single-valued answer keeps the frame unless it is FALSE,
/// and an empty answer drops it. A longer stream goes through label 0, which turns each non-FALSE
/// value into the same frame and each FALSE into nothing, so one frame can come back several times.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyMatchResult(Zenletia.Kablok.Runtime.evaluator.streams.Flowable matchresult, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      if(matchresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    Zenletia.Kablok.Runtime.evaluator.streams.Flowable condresult=null;
	  // matchresult is the frame from BindCurrent, cast back to Frame so it can be adjoined to env
	  // for the lookup.
	  condresult=ApplyLookup((env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)matchresult)),globals);
   	if(condresult==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
    {
      condresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
    else 
    if(condresult.isSingletonStream())
    {
      // FALSE is recognised by reference comparison with Globals.FALSE; every other single value
      // keeps the frame.
      if(condresult!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
      {
        condresult=matchresult;
      }
      else 
      {
        condresult=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
      }
    }
    else 
    {
      condresult=condresult.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this , 0 ,matchresult));
    }
    return condresult;
    }
/// <summary>
/// Looks up IsNumber and Val in env and applies the former to the latter; crossCons onto nil builds
/// the argument list, and null is passed as the call expression.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLookup(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      return env.lookupVariable(ParserSymbols.IsNumber).apply(env.lookupVariable(ParserSymbols.Val).crossCons(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null, globals);
    }
/// <summary>
/// Adds Val, bound to the raw second argument, on top of the frame reached so far, which already
/// holds PropNameText and S1.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindCurrent(Zenletia.Kablok.Runtime.parser.sexpressions.Sexp exp, Zenletia.Kablok.Runtime.evaluator.environments.Frame cframe, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      cframe=cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Val,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp)));
    return cframe;
    }
/// <summary>
/// Rule 1's answer for a match: the Val value from that match's frame, read through env adjoined
/// with it.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupCurrent(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(ParserSymbols.Val);
}
/// <summary>
/// Same two-argument check as BindTwoArgs, used by rule 0.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindPairArgs(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame theframe = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
    if(exp.Length()==2)
	  {
		theframe=theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.PropNameText,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
	  exp=exp.cdr;
  theframe=theframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(ParserSymbols.Props,((Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car)));
	  exp=exp.cdr;
  return theframe;
    }
    else 
    {
      return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
    }
}
/// <summary>
/// Rule 0's answer: the integer zero atom from SexpressionAtomTable, whatever the bound arguments.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ReturnEmptyMatch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return SexpressionAtomTable.Integer0;
}
    /// <summary>
    /// Dispatch target for the GenericPromise and GenericInternalFunction objects built in this
    /// class: label selects the step and state holds the values given when the object was made, in
    /// order. arg is cast straight to Frame for labels 5, 2 and 1, its head is cast to Frame for
    /// labels 7 and 4, and for label 0 it is the IsNumber value. Labels 6 and 3 ignore arg. An
    /// unlisted label returns null.
    /// </summary>
    public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable call(int label,object[] state,Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg)
    {
        Flowable out0OUT=null;
        switch(label)
        {
        case  7 :
            // Labels 7 and 4 store the extended env in the static InternalFunction.addjoinresult
            // and read it straight back, so the field is shared by every closure and only holds
            // the latest write.
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
            out0OUT=ReturnTrue(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
            break;
        case  6 :
            // Resumes rule 3's scan one element after the position that matched, from the frame
            // without its S1.
            out0OUT=MatchSegmentLoop(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]));
            break;
        case  5 :
            // state holds exp.cdr, env and globals from MatchRest; arg is the frame built for the
            // current element.
            out0OUT=BindAllSegments((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
            break;
        case  4 :
            Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult = env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg.getHead()));
            out0OUT=LookupCurrent(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Zenletia.Kablok.Runtime.evaluator.Globals)(state[0]));
            break;
        case  3 :
            // Resumes rule 1's scan one element after the position that matched.
            out0OUT=MatchSegmentLoopAlt(((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0])).cdr,(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[1]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(state[2]),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[3]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[4]));
            break;
        case  2 :
            out0OUT=BindTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
            break;
        case  1 :
            out0OUT=BindSegmentTail((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)(state[0]),(Zenletia.Kablok.Runtime.evaluator.environments.Frame)(arg),(Zenletia.Kablok.Runtime.evaluator.environments.Environment)(state[1]),(Zenletia.Kablok.Runtime.evaluator.Globals)(state[2]));
            break;
        case  0 :
            // Keeps the frame stored in state[0] for every IsNumber value other than FALSE; a
            // FALSE value contributes no frame.
            if(arg!=Zenletia.Kablok.Runtime.evaluator.Globals.FALSE)
            {
              out0OUT=(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)(state[0]);
            }
            else 
            {
              return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
            }
            break;
        }
        return out0OUT;
    }
	/// <summary>
	/// Chooses the rule that apply runs, 0 to 3; any other value leaves tempargs and result null,
	/// so apply returns null.
	/// </summary>
	public int closureid = 0;
		
	/// <summary>
	/// globals is accepted but not stored; only env reaches the base class.
	/// </summary>
	public RuleMatchClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals): base(env)
	{
		closureid = cid;
		
	}
	/// <summary>
	/// Runs the rule chosen by closureid against args. When exp is Callxoperator, rules 3 and 1
	/// flatmap every match; otherwise only the first match, taken with getHead(), decides the
	/// result. When the rule's check gives the empty stream, the fallback at the end decides what
	/// comes back.
	/// </summary>
	public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
    {
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable result = null;
      Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempargs = null;
      switch(closureid)
      {
      case  3 :
          tempargs=MatchSingle(args, env, globals);
            if(tempargs!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // For any other exp only the first frame is used, so rule 3 gives one TRUE however
            // many elements match; with Callxoperator, label 7 yields one TRUE per match.
            if(exp!=ParserSymbols.Callxoperator)
            {
              result=ReturnTrue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempargs.getHead()),globals);
            }
            else 
            {
              result=tempargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this , 7 ,globals));
            }
          }
          break;
      
      case  2 :
          tempargs=BindTwoArgs(args, env, globals);
            if(tempargs!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // Rule 2's frame is adjoined only to build the env for ReturnFalse, which does not
            // read it.
            result=ReturnFalse(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempargs.getHead()),globals);
          }
          break;
      
      case  1 :
          tempargs=MatchSingleExpression(args, env, globals);
            if(tempargs!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            if(exp!=ParserSymbols.Callxoperator)
            {
              // Returns Val from the first match only; under Callxoperator, label 4 returns Val
              // for every match, including repeats caused by a multi-valued IsNumber answer.
              result=LookupCurrent(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempargs.getHead()),globals);
            }
            else 
            {
              result=tempargs.flatmap(new Zenletia.Kablok.Runtime.utils.GenericInternalFunction(this , 4 ,globals));
            }
          }
          break;
      
      case  0 :
          tempargs=BindPairArgs(args, env, globals);
            if(tempargs!=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
          {
            // Rule 0 returns the integer zero whenever its two arguments are present.
            result=ReturnEmptyMatch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)tempargs.getHead()),globals);
          }
          break;
      }
      // A failed match gives the empty stream under Callxoperator, returns exp unchanged when it
      // is a SymbolAtom, and otherwise throws OutOfTheLanguageException carrying exp.
      if(tempargs==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream)
      {
        if(exp==ParserSymbols.Callxoperator)
        {
            result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
        }
        else 
        if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
        {
            result=exp;
        }
        else 
        {
          throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
        }
      }
        return result;
    }
    
		
    /// <summary>
    /// Copies the rule choice into a new closure bound to env; globals is passed as null, which the
    /// constructor does not keep anyway.
    /// </summary>
    public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
    {
    	return new RuleMatchClosure(closureid,env,null);
    }
}

}
