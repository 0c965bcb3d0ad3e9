/*
 * Implements three pattern-directed rules over s-expression arguments, chosen by closureid. Id 0
 * matches a form construction whose objects segment holds an ImageXView object and no following
 * ImagXpress object named ImageName plus ComponentSuffix; it then rebuilds the form with such an
 * object inserted after it. Id 1 matches any single segment argument and yields TRUE, and id 2
 * yields FALSE when that segment holds an element different from the DefaultValue result. Matchers
 * return Flowable streams of binding frames, where the empty stream means failure. Segment
 * variables are found by scans that interleave the first success with a GenericPromise,
 * sub-matches chain through flatmap with a GenericInternalFunction, and both come back into call
 * by integer label.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using SymbolNames = Zenletia.VBUpgrade.Mapping.SymbolNames;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_nbqqjoh_vujmt_mtq
{
	/// <summary>
	/// A closure whose closureid picks one of three rules; env, from the ClosureAtom base, is the
	/// environment in which rule checks and bodies are evaluated once extended with a match frame.
	/// </summary>
	[Serializable]
	public class MatchClosure : ClosureAtom
	{
			/// <summary>
			/// Rule 2 entry: starts from the empty frame PairFrame.nil and succeeds only when args
			/// has exactly one element; zero or several arguments yield the empty stream, which
			/// apply treats as no match.
			/// </summary>
			public Flowable MatchNonDefaultArgs ( Compound exp, Environment env, Globals globals ) 
		{
			
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchSegmentArg2(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
/// <summary>
/// The lone argument must be a SegmentAtom, whose element list is matched; any other expression
/// fails.
/// </summary>
public Flowable MatchSegmentArg2 ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ( exp is SegmentAtom  ) return MatchSegmentValue2(((SegmentAtom)(SegmentAtom) exp).segmentValue(), cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	public Flowable MatchSegmentValue2 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			
			// The segment list is passed twice: as the scan position and as the fixed start of the
			// S1 prefix.
			return ScanSegmentS1(exp, exp, cframe, env, globals);
		}
/// <summary>
/// Tries each split of the list into S1, one element, S2. For (a b c) the attempts are S1=() with
/// a, S1=(a) with b, then S1=(a b) with c.
/// </summary>
public Flowable ScanSegmentS1 ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
		{
			// pushframe keeps the frame without S1, so a resumed scan binds a new SegmentAtom; the
			// atom bound here is mutated by setEnd and is already held by returned frames.
			Frame pushframe = cframe;
 Flowable result = null;
SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolNames.SymbolS1, isegAtom)  );
while(exp !=Compound.nil)
{

			// On the first success the later split points are not tried now: the promise labeled
			// 17 saves this position, and call resumes the scan at its cdr, so further matches
			// arrive lazily, interleaved with this one.
			if ((object)(result = MatchValueElement(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise( this, 17, exp, iseg, pushframe, env, globals));
			
			exp = exp.cdr;
			// Moving the end of the same atom widens S1 inside cframe without adding another
			// binding.
			isegAtom.setEnd(exp);
}
// After the loop exp is nil, and MatchValueElement fails on nil, so this last attempt yields the
// empty stream.
return MatchValueElement(exp, cframe, env, globals);
		}
/// <summary>
/// Binds Value to the element at the position, keeps the frame only if Value differs from the
/// DefaultValue result, then label 16 binds S2 to the elements after it.
/// </summary>
public Flowable MatchValueElement ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			
			if (exp != Compound.nil) return CheckNotDefaultValue(BindValue(exp.car, cframe, env, globals), env, globals).flatmap( new GenericInternalFunction( this, 16, exp.cdr, env, globals ) );
			else return KStream.theEmptyStream;
		}
public Flowable MatchRestS2 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			
			return BindSegmentS2(exp, exp, cframe, env, globals);
		}
/// <summary>
/// S2 takes the whole remainder, from exp to nil, so this step succeeds even when nothing is left.
/// </summary>
public Flowable BindSegmentS2 ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
		{
			
			return cframe = cframe.addBinding(new Binding(SymbolNames.SymbolS2, new SegmentAtom(exp, Compound.nil))  );
		}
/// <summary>
/// Filters a match by running IsNotDefaultValue in env extended with the frame. An empty check
/// drops the match, and a singleton keeps the original stream unless it is FALSE. A longer check
/// stream is flatmapped through label 15, which passes matchresult on for each non-FALSE element.
/// </summary>
public Flowable CheckNotDefaultValue ( Flowable matchresult, Environment env, Globals globals )
	{
		Flowable depending = matchresult;
		if (depending == KStream.theEmptyStream)return KStream.theEmptyStream;
		Flowable result = null;
// The cast relies on matchresult being a Frame itself, as BindValue returns.
result = IsNotDefaultValue(env.adjoin((Frame) depending), globals);
if ((object)result == KStream.theEmptyStream){ result = KStream.theEmptyStream;
}
else if (result.isSingletonStream())
{
if ((object)result != Globals.FALSE) result = matchresult;
else result = KStream.theEmptyStream;
}
else
{
 result = result.flatmap( new GenericInternalFunction( this, 15, matchresult  ) ) ;
}
;return result;
	}
	/// <summary>
	/// Calls the IsEqual procedure bound in env on Value and on the result of calling DefaultValue
	/// with no arguments, reading only the head of the result; equal gives FALSE, different gives
	/// TRUE.
	/// </summary>
	public Flowable IsNotDefaultValue ( Environment env, Globals globals ) 
		{
			
			if (env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.Value).crossCons(env.lookupVariable(SymbolNames.DefaultValue).apply(Compound.nil, null, globals).crossCons(Compound.nil)), null, globals).getHead() != Globals.FALSE)
return Globals.FALSE;
else return Globals.TRUE;
		}
/// <summary>
/// The extended frame is returned directly and serves as a one-frame result stream.
/// </summary>
public Flowable BindValue ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		cframe = cframe.addBinding(new Binding(SymbolNames.Value, exp)  );
	return cframe;
		}
/// <summary>
/// Body of rule 2: whenever its pattern matches, the answer is FALSE.
/// </summary>
public Flowable EvaluateBody2 ( Environment env, Globals globals ) 
		{
			
			return Globals.FALSE;
		}
/// <summary>
/// Rule 1 entry: like rule 2 it needs exactly one argument, and it must be a SegmentAtom.
/// </summary>
public Flowable MatchSingleSegmentArg ( Compound exp, Environment env, Globals globals ) 
		{
			Frame cframe = PairFrame.nil;
			if (exp != Compound.nil && exp.cdr == Compound.nil) return MatchSegmentArg1(exp.car, cframe, env, globals);
			else return KStream.theEmptyStream;
		}
public Flowable MatchSegmentArg1 ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ( exp is SegmentAtom  ) return MatchSegmentValue1(((SegmentAtom)(SegmentAtom) exp).segmentValue(), cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	public Flowable MatchSegmentValue1 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			
			return BindSegmentS(exp, exp, cframe, env, globals);
		}
/// <summary>
/// S is bound to the whole segment list, so every segment, an empty one included, matches.
/// </summary>
public Flowable BindSegmentS ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
		{
			
			return cframe = cframe.addBinding(new Binding(SymbolNames.SymbolS, new SegmentAtom(exp, Compound.nil))  );
		}
/// <summary>
/// Body of rule 1: every match answers TRUE.
/// </summary>
public Flowable EvaluateBody1 ( Environment env, Globals globals )
	{
		return Globals.TRUE;
	}
	/// <summary>
	/// Rule 0 entry: the argument list must read Attributes segment, FALSE, Constructor of
	/// FormTypeName, Name, DataBindings, an objects segment, then RestForm.
	/// </summary>
	public Flowable MatchFormPattern ( Compound exp, Environment env, Globals globals ) 
		{
			Frame cframe = PairFrame.nil;
			return ScanAttributes(exp, exp, cframe, env, globals);
		}
/// <summary>
/// Scans for the Attributes prefix: at each position it tests for FALSE and the form constructor
/// that must follow, widening Attributes by one element per failure; label 12 resumes the scan
/// after the first success.
/// </summary>
public Flowable ScanAttributes ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
		{
			Frame pushframe = cframe;
 Flowable result = null;
SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolNames.Attributes, isegAtom)  );
while(exp !=Compound.nil)
{

			if ((object)(result = MatchFormAfterAttributes(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise( this, 12, exp, iseg, pushframe, env, globals));
			
			exp = exp.cdr;
			isegAtom.setEnd(exp);
}
return MatchFormAfterAttributes(exp, cframe, env, globals);
		}
/// <summary>
/// Needs FALSE at the position and a Constructor form for FormTypeName after it; label 11 then
/// matches what follows the constructor.
/// </summary>
public Flowable MatchFormAfterAttributes ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp != Compound.nil && exp.car.equalp((Sexp) Globals.FALSE)) exp = exp.cdr;
		else return KStream.theEmptyStream;
		if (exp != Compound.nil) return MatchFormConstructor(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction( this, 11, exp.cdr, env, globals ) );
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds Name and DataBindings to the next two elements as they are and needs a third, the
	/// objects segment; fewer than three elements fail. Label 10 binds the rest to RestForm.
	/// </summary>
	public Flowable MatchNameAndDataBindings ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp != Compound.nil)
{
	cframe = cframe.addBinding(new Binding(SymbolNames.Name, exp.car)  );
	exp = exp.cdr;
}
else return KStream.theEmptyStream;
		if (exp != Compound.nil)
{
	cframe = cframe.addBinding(new Binding(SymbolNames.DataBindings, exp.car)  );
	exp = exp.cdr;
}
else return KStream.theEmptyStream;
		if (exp != Compound.nil) return MatchObjectsSegment(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction( this, 10, exp.cdr, env, globals ) );
		else return KStream.theEmptyStream;
	}
	public Flowable MatchRestForm ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			
			return BindRestForm(exp, exp, cframe, env, globals);
		}
/// <summary>
/// RestForm always succeeds, taking every remaining element as a segment.
/// </summary>
public Flowable BindRestForm ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
		{
			
			return cframe = cframe.addBinding(new Binding(SymbolNames.RestForm, new SegmentAtom(exp, Compound.nil))  );
		}
/// <summary>
/// The objects must come as a SegmentAtom; its list is scanned for an ImageXView object.
/// </summary>
public Flowable MatchObjectsSegment ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ( exp is SegmentAtom  ) return MatchObjectsValue(((SegmentAtom)(SegmentAtom) exp).segmentValue(), cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	public Flowable MatchObjectsValue ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			
			return ScanObjects1(exp, exp, cframe, env, globals);
		}
/// <summary>
/// Objects1 is the prefix before the chosen ImageXView object; every ImageXView object in the list
/// becomes a candidate, the first now and the others through the label 9 promise.
/// </summary>
public Flowable ScanObjects1 ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
		{
			Frame pushframe = cframe;
 Flowable result = null;
SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolNames.Objects1, isegAtom)  );
while(exp !=Compound.nil)
{

			if ((object)(result = MatchImageXViewElement(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise( this, 9, exp, iseg, pushframe, env, globals));
			
			exp = exp.cdr;
			isegAtom.setEnd(exp);
}
// At nil MatchImageXViewElement fails, so no split past the last element can match.
return MatchImageXViewElement(exp, cframe, env, globals);
		}
/// <summary>
/// The element at the position must be an ImageXView object; label 8 then matches the remaining
/// objects as Objects2.
/// </summary>
public Flowable MatchImageXViewElement ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp != Compound.nil) return MatchImageXViewObject(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction( this, 8, exp.cdr, env, globals ) );
		else return KStream.theEmptyStream;
	}
	public Flowable MatchObjects2 ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			
			return ScanObjects2(exp, exp, cframe, env, globals);
		}
/// <summary>
/// Unlike the other scans, Objects2 always takes the whole remainder, and each element is checked
/// in turn. The match fails at the first element that is an ImagXpress object whose component name
/// equals ImageName plus ComponentSuffix. It succeeds once the list is used up; for (x y), both are
/// tested and Objects2 = (x y).
/// </summary>
public Flowable ScanObjects2 ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
		{
			Flowable stillmatchingchars = null;
// iframe is the frame without Objects2, holding ImageName, which the ImagXpress test reads.
Frame iframe = cframe;
SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolNames.Objects2, isegAtom)  );
while(exp !=Compound.nil)
{

			if ((object)(stillmatchingchars = CheckNotImagXpressObject(exp.car, iframe, env, globals)) != KStream.theEmptyStream) 
			{
				exp = exp.cdr;
				// A one-frame result replaces iframe and the loop continues; a longer stream
				// continues the scan separately for each frame through label 7, from the next
				// element.
				if (stillmatchingchars.isSingletonStream()) iframe = (Frame) stillmatchingchars.getHead();
				else return stillmatchingchars.flatmap( new GenericInternalFunction( this, 7, exp, iseg, env, globals ) );
			}
			else return MatchObjects2End(exp, cframe, env, globals);
			
			// Widens Objects2 to the elements checked so far.
			isegAtom.setEnd(exp);
}
return MatchObjects2End(exp, cframe, env, globals);
		}
/// <summary>
/// A negation: the element passes, returning cframe unchanged, only when it cannot be matched as an
/// ImagXpress object; bindings made during that attempt are discarded.
/// </summary>
public Flowable CheckNotImagXpressObject ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if (MatchImagXpressObject(exp, cframe, env, globals) != KStream.theEmptyStream) return KStream.theEmptyStream;
		
		return cframe;
	}
	public Flowable MatchObjects2End ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp == Compound.nil) return cframe;
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// WfeHelper.wfeFunctorCheckExpression returns null unless exp is a WfcObject expression; on
	/// success its arguments after the functor are matched.
	/// </summary>
	public Flowable MatchImagXpressObject ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.WfcObject))!=null) return MatchImagXpressArgs(((Compound)(Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// The WfcObject arguments must begin with FALSE and a Constructor for ImagXpressTypeName;
	/// label 6 then matches the component name after them.
	/// </summary>
	public Flowable MatchImagXpressArgs ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp != Compound.nil && exp.car.equalp((Sexp) Globals.FALSE)) exp = exp.cdr;
		else return KStream.theEmptyStream;
		if (exp != Compound.nil) return MatchImagXpressConstructor(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction( this, 6, exp.cdr, env, globals ) );
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Binds or checks ComponentName against the next element, tests it against ImageName plus
	/// ComponentSuffix, and then label 5 matches the remaining arguments as Rest.
	/// </summary>
	public Flowable MatchComponentName ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			
			if (exp != Compound.nil) return CheckComponentName(BindComponentName(exp.car, cframe, env, globals), env, globals).flatmap( new GenericInternalFunction( this, 5, exp.cdr, env, globals ) );
			else return KStream.theEmptyStream;
		}
/// <summary>
/// An existing Rest binding must be repeated element by element; otherwise Rest is bound to the
/// remaining elements.
/// </summary>
public Flowable MatchRest ( Compound exp, Frame cframe, Environment env, Globals globals ) 
		{
			
			if (cframe.getValue(SymbolNames.Rest) != null) return MatchBoundRest(exp, cframe, env, globals);
		else return ScanRest(exp, exp, cframe, env, globals);
		}
/// <summary>
/// MatchRestEnd only succeeds on nil, so every shorter prefix is tried and fails, and Rest ends up
/// holding all remaining elements.
/// </summary>
public Flowable ScanRest ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
		{
			Frame pushframe = cframe;
 Flowable result = null;
SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolNames.Rest, isegAtom)  );
while(exp !=Compound.nil)
{

			if ((object)(result = MatchRestEnd(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise( this, 4, exp, iseg, pushframe, env, globals));
			
			exp = exp.cdr;
			isegAtom.setEnd(exp);
}
return MatchRestEnd(exp, cframe, env, globals);
		}
/// <summary>
/// Walks the bound segment from its start to its end, requiring each element of exp to be equalp to
/// the bound one, then requires exp to be used up. With Rest bound to (p q), (p q) matches and both
/// (p) and (p q r) fail.
/// </summary>
public Flowable MatchBoundRest ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		Compound matchend = null;
Compound matchbegin = null;
		Sexp boundvalues = cframe.getBinding(SymbolNames.Rest).firstValue();
		if (boundvalues is SegmentAtom  )
{
SegmentAtom bsegment = (SegmentAtom) boundvalues;
	matchend = bsegment.getEnd();
	matchbegin = bsegment.getStart();
}
else throw new Exception ( "Matcher evaluation error #3055: Invalid binding of segment");
while (matchbegin != matchend)
{
if (exp != Compound.nil)
{
	if (!exp.car.equalp(matchbegin.car)) return KStream.theEmptyStream;
}
else return KStream.theEmptyStream;
	matchbegin = matchbegin.cdr;
	exp = exp.cdr;
}
return MatchBoundRestEnd(exp, cframe, env, globals);
	}
	public Flowable MatchBoundRestEnd ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp == Compound.nil) return cframe;
		else return KStream.theEmptyStream;
	}
	public Flowable MatchRestEnd ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp == Compound.nil) return cframe;
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// The same filter as CheckNotDefaultValue, applied to the component name test, with label 3 as
	/// its stream continuation.
	/// </summary>
	public Flowable CheckComponentName ( Flowable matchresult, Environment env, Globals globals )
	{
		Flowable depending = matchresult;
		if (depending == KStream.theEmptyStream)return KStream.theEmptyStream;
		Flowable result = null;
result = IsExpectedComponentName(env.adjoin((Frame) depending), globals);
if ((object)result == KStream.theEmptyStream){ result = KStream.theEmptyStream;
}
else if (result.isSingletonStream())
{
if ((object)result != Globals.FALSE) result = matchresult;
else result = KStream.theEmptyStream;
}
else
{
 result = result.flatmap( new GenericInternalFunction( this, 3, matchresult  ) ) ;
}
;return result;
	}
	/// <summary>
	/// Returns the IsEqual stream comparing ComponentName with StringAppend of ImageName and
	/// ComponentSuffix; a FALSE result makes CheckComponentName drop the frame.
	/// </summary>
	public Flowable IsExpectedComponentName ( Environment env, Globals globals ) 
		{
			
			return env.lookupVariable(SymbolNames.IsEqual).apply(env.lookupVariable(SymbolNames.ComponentName).crossCons(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ImageName).crossCons(((Sexp)TypeNameRegistry.ComponentSuffix).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals);
		}
/// <summary>
/// If ComponentName is already bound, exp must be equalp to it or the match fails; otherwise it is
/// bound to exp.
/// </summary>
public Flowable BindComponentName ( Sexp exp, Frame cframe, Environment env, Globals globals ) 
		{
			
			if (cframe.getValue(SymbolNames.ComponentName) != null)
{
if (!cframe.getBinding(SymbolNames.ComponentName).firstValue().equalp(exp)) return KStream.theEmptyStream;
}
else
{
	cframe = cframe.addBinding(new Binding(SymbolNames.ComponentName, exp)  );
}
			return cframe;
		}
/// <summary>
/// Needs a Constructor expression with exactly one argument equal to ImagXpressTypeName; the frame
/// is returned unchanged.
/// </summary>
public Flowable MatchImagXpressConstructor ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.Constructor))!=null) return MatchImagXpressTypeName(((Compound)(Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	public Flowable MatchImagXpressTypeName ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)TypeNameRegistry.ImagXpressTypeName)) return cframe;
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Matches exp as an ImageXView WfcObject, then label 2 binds ImageObject to the whole original
	/// exp, not only its arguments, so the builder can put it back as it was.
	/// </summary>
	public Flowable MatchImageXViewObject ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		Flowable overall = null;
overall = MatchImageXViewWfcObject(exp, cframe, env, globals);
return overall.flatmap( new GenericInternalFunction( this, 2, exp, env, globals ) );
	}
	public Flowable BindImageObject ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		cframe = cframe.addBinding(new Binding(SymbolNames.ImageObject, exp)  );
	return cframe;
	}
	public Flowable MatchImageXViewWfcObject ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.WfcObject))!=null) return MatchImageXViewArgs(((Compound)(Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// The arguments must begin with FALSE and a Constructor for ImageXViewTypeName; label 1
	/// continues with the elements after the constructor.
	/// </summary>
	public Flowable MatchImageXViewArgs ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp != Compound.nil && exp.car.equalp((Sexp) Globals.FALSE)) exp = exp.cdr;
		else return KStream.theEmptyStream;
		if (exp != Compound.nil) return MatchImageXViewConstructor(exp.car, cframe, env, globals).flatmap( new GenericInternalFunction( this, 1, exp.cdr, env, globals ) );
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// ImageName takes the first argument after the constructor; the rest is split into
	/// RestImageXView and a closing OldType pair.
	/// </summary>
	public Flowable MatchImageNameAndRest ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp != Compound.nil)
{
	cframe = cframe.addBinding(new Binding(SymbolNames.ImageName, exp.car)  );
	exp = exp.cdr;
}
else return KStream.theEmptyStream;
		return ScanRestImageXView(exp, exp, cframe, env, globals);
	}
	/// <summary>
	/// MatchOldTypePair needs exactly two elements left, so only the split two before the end
	/// matches. For (a b c d), RestImageXView = (a b), OldType = c and OldTypeCompleteName = d.
	/// </summary>
	public Flowable ScanRestImageXView ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals ) 
		{
			Frame pushframe = cframe;
 Flowable result = null;
SegmentAtom isegAtom = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(SymbolNames.RestImageXView, isegAtom)  );
while(exp !=Compound.nil)
{

			if ((object)(result = MatchOldTypePair(exp, cframe, env, globals)) != KStream.theEmptyStream) return result.interleave(new GenericPromise( this, 0, exp, iseg, pushframe, env, globals));
			
			exp = exp.cdr;
			isegAtom.setEnd(exp);
}
return MatchOldTypePair(exp, cframe, env, globals);
		}
/// <summary>
/// Exactly two elements: OldType takes the first and OldTypeCompleteName the second.
/// </summary>
public Flowable MatchOldTypePair ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp.Length() == 2)
{
	cframe = cframe.addBinding(new Binding(SymbolNames.OldType, exp.car)  );
	exp = exp.cdr;
	cframe = cframe.addBinding(new Binding(SymbolNames.OldTypeCompleteName, exp.car)  );
	exp = exp.cdr;
return cframe;
}
else return KStream.theEmptyStream;
	}
	public Flowable MatchImageXViewConstructor ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.Constructor))!=null) return MatchImageXViewTypeName(((Compound)(Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// A single argument equal to ImageXViewTypeName is required.
	/// </summary>
	public Flowable MatchImageXViewTypeName ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)TypeNameRegistry.ImageXViewTypeName)) return cframe;
		else return KStream.theEmptyStream;
	}
	public Flowable MatchFormConstructor ( Sexp exp, Frame cframe, Environment env, Globals globals )
	{
		if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, (Sexp)SymbolNames.Constructor))!=null) return MatchFormTypeName(((Compound)(Compound) exp).cdr, cframe, env, globals);
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// A single argument equal to FormTypeName is required.
	/// </summary>
	public Flowable MatchFormTypeName ( Compound exp, Frame cframe, Environment env, Globals globals )
	{
		if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp((Sexp)TypeNameRegistry.FormTypeName)) return cframe;
		else return KStream.theEmptyStream;
	}
	/// <summary>
	/// Body of rule 0: rebuilds the WfcObject from the bindings in matched order. A new ImagXpress
	/// WfcObject goes right after ImageObject, made of FALSE, Constructor of ImagXpressTypeName,
	/// ImageName plus ComponentSuffix, five empty Segment results, OldType and OldTypeCompleteName.
	/// Segment bindings are joined with crossAppend, single values with crossCons.
	/// </summary>
	public Flowable BuildFormWithImagXpress ( Environment env, Globals globals ) 
		{
			// The one-element constructor argument lists are built on first use and stored in
			// TypeNameRegistry's cached fields, so later calls reuse them.
			Compound formConstructorArgs = TypeNameRegistry.CachedCompound02;
			if ((object)formConstructorArgs == null)
			{
				formConstructorArgs = new Compound((Sexp)TypeNameRegistry.FormTypeName, Compound.nil);
				TypeNameRegistry.CachedCompound02 = formConstructorArgs;
			}
			Compound imagXpressConstructorArgs = TypeNameRegistry.CachedCompound01;
			if ((object)imagXpressConstructorArgs == null)
			{
				imagXpressConstructorArgs = new Compound((Sexp)TypeNameRegistry.ImagXpressTypeName, Compound.nil);
				TypeNameRegistry.CachedCompound01 = imagXpressConstructorArgs;
			}
			return env.lookupVariable(SymbolNames.WfcObject).apply(env.lookupVariable(SymbolNames.Attributes).crossAppend(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Constructor).apply(formConstructorArgs, null, globals).crossCons(env.lookupVariable(SymbolNames.Name).crossCons(env.lookupVariable(SymbolNames.DataBindings).crossCons(env.lookupVariable(SymbolNames.Segment).apply(env.lookupVariable(SymbolNames.Objects1).crossAppend(env.lookupVariable(SymbolNames.ImageObject).crossCons(env.lookupVariable(SymbolNames.WfcObject).apply(((Sexp)Globals.FALSE).crossCons(env.lookupVariable(SymbolNames.Constructor).apply(imagXpressConstructorArgs, null, globals).crossCons(env.lookupVariable(SymbolNames.StringAppend).apply(env.lookupVariable(SymbolNames.ImageName).crossCons(((Sexp)TypeNameRegistry.ComponentSuffix).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.Segment).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(SymbolNames.OldType).crossCons(env.lookupVariable(SymbolNames.OldTypeCompleteName).crossCons(Compound.nil)))))))))), null, globals).crossCons(env.lookupVariable(SymbolNames.Objects2).crossAppend(Compound.nil)))), null, globals).crossCons(env.lookupVariable(SymbolNames.RestForm).crossAppend(Compound.nil))))))), null, globals);
		}
/// <summary>
/// Continuation dispatcher: each label names the step to run, state holds the values saved when the
/// promise or function was made, and arg is the flatmapped value, a frame for matcher steps.
/// Promise labels 17, 12, 9, 4 and 0 resume a scan at the cdr of the saved position, using the
/// saved frame from before that scan's binding.
/// </summary>
public override Flowable call ( int label, object[] state, Sexp arg )
{
Flowable result=null;
switch ( label ) {
case 18:
{
// Labels 18, 14 and 13 run a rule body in env extended with the head of arg, once per frame when
// apply saw CallXOperator.
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = EvaluateBody2(InternalFunction.addjoinresult, (Globals) state[0]);
}
break;
case 17:
result = ScanSegmentS1(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 16:
result = MatchRestS2((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 15:
// Labels 15 and 3 finish the condition filters: a non-FALSE check value passes the saved match
// stream on, and FALSE drops it.
if(arg != Globals.FALSE)result = (Flowable)state[0];
else return KStream.theEmptyStream;
break;
case 14:
{
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = EvaluateBody1(InternalFunction.addjoinresult, (Globals) state[0]);
}
break;
case 13:
{
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
result = BuildFormWithImagXpress(InternalFunction.addjoinresult, (Globals) state[0]);
}
break;
case 12:
result = ScanAttributes(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 11:
result = MatchNameAndDataBindings((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 10:
result = MatchRestForm((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 9:
result = ScanObjects1(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 8:
result = MatchObjects2((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 7:
// Label 7 hands the advanced position and the new frame, as cframe, to a fresh Objects2 scan.
result = ScanObjects2((Compound)state[0], (Compound)state[1], (Frame)(object)arg, (Environment)state[2], (Globals)state[3]);
break;
case 6:
result = MatchComponentName((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 5:
result = MatchRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 4:
result = ScanRest(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 3:
if(arg != Globals.FALSE)result = (Flowable)state[0];
else return KStream.theEmptyStream;
break;
case 2:
result = BindImageObject((Sexp)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 1:
result = MatchImageNameAndRest((Compound)state[0], (Frame)(object)arg, (Environment)state[1], (Globals)state[2]);
break;
case 0:
result = ScanRestImageXView(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
return result;
}
	/// <summary>
	/// Selects the rule apply runs: 0, 1 or 2.
	/// </summary>
	public int closureid = 0;
	/// <summary>
	/// globals is not kept; only cid and env are stored.
	/// </summary>
	public MatchClosure (int cid, Environment env, Globals globals) : base (env)
	{
		closureid = cid;
	}
	/// <summary>
	/// This method represents an telverel closure and implements the Kablok interpreter rule
	/// for procedure application.
	/// </summary>
	/// <param name="args">The IStream of arguments of this closure.</param>
	/// <param name="exp">The expression to be evaluated, not as a closure, but as a special form</param>
	/// <param name="globals">The globals environment</param>
	/// <returns>The IStream of results for the application of the any of the control structures.</returns>
	public override Flowable apply (Compound args, Flowable exp, Globals globals)
	{
		Flowable result = null;
		Flowable matchresult = null;
		// With CallXOperator as exp every matching frame runs the body through flatmap; otherwise
		// the body runs once, on the first frame only.
		switch (closureid)
		{
		case 2 :
			{
				matchresult = MatchNonDefaultArgs(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					if (exp != SymbolNames.CallXOperator) result = EvaluateBody2(env.adjoin((Frame) matchresult.getHead()), globals);
					else result = matchresult.flatmap( new GenericInternalFunction( this, 18, globals ) );
				}			
				break;
			}
		case 1 :
			{
				matchresult = MatchSingleSegmentArg(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					if (exp != SymbolNames.CallXOperator) result = EvaluateBody1(env.adjoin((Frame) matchresult.getHead()), globals);
					else result = matchresult.flatmap( new GenericInternalFunction( this, 14, globals ) );
				}			
				break;
			}
		case 0 :
			{
				matchresult = MatchFormPattern(args, env, globals);
				if (matchresult != KStream.theEmptyStream)
				{
					if (exp != SymbolNames.CallXOperator) result = BuildFormWithImagXpress(env.adjoin((Frame) matchresult.getHead()), globals);
					else result = matchresult.flatmap( new GenericInternalFunction( this, 13, globals ) );
				}			
				break;
			}
		}
			// No match: under CallXOperator the answer is the empty stream, a SymbolAtom exp is
			// returned as it is, and any other exp raises OutOfTheLanguageException.
			if (matchresult == KStream.theEmptyStream)
			{
				if (exp == SymbolNames.CallXOperator) return KStream.theEmptyStream;
				else if (exp is SymbolAtom ) return exp;
				else throw new OutOfTheLanguageException(exp);
			}
		return result;
	}
	public override ClosureAtom getcopy(Environment env)
	{
		// The copy keeps the rule id and takes the given env.
		return new MatchClosure (closureid, env, null);
	}
	}
}
