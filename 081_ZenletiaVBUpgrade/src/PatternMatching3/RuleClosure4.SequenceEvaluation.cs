/*
 * Implements part of a backtracking pattern matcher: each step takes a Frame of bindings and
 * returns a Flowable stream of extended frames, and the empty stream means the match failed. Steps
 * chain with flatmap through GenericInternalFunction continuations, identified by number, that
 * carry the unmatched rest of the list, env and globals. The patterns matched here are a VbProp
 * compound whose string arguments start with a fixed character sequence, a TypeMarker compound,
 * and a list split into Name, a Props1 prefix and a matching element. BuildResult later reads
 * those bindings from the environment and passes them to VbObjectMarker.
 */
using System;

namespace Zenletia.VBUpgrade.PatternMatching3
{
using Zenletia.Kablok.Runtime.evaluator;

using Zenletia.Kablok.Runtime.evaluator.streams;



using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

using Zenletia.Kablok.Runtime.matcher;

using Zenletia.Kablok.Runtime.utils;


using Zenletia.Kablok.Runtime.parser.sexpressions;

using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;

using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

public partial class RuleClosure4 : ClosureAtom
{
/// <summary>
/// Binds Prop to the whole expression and returns the extended frame as a one-frame result.
/// </summary>
public Flowable BindExpression2(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Prop, ((Flowable) exp)));

return cframe;
}


public Flowable EvaluateTail(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// wfeFunctorCheckExpression yields null unless exp is headed by VbProp; on success its cdr holds
// the arguments.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) ParserSymbols.VbProp))) != null)
{
return this.EvaluateSequence(((Compound) exp).cdr, cframe, env, globals);
}  else { 
{
return KStream.theEmptyStream;
}
}

}


public Flowable EvaluateSequence(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(exp == Compound.nil))
{
// The first argument must match as a string; each resulting frame then continues with step 14 over
// the remaining arguments.
return this.EvaluateString(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 14, new Object[(3)] {exp.cdr, env, globals}));
}  else { 
{
return KStream.theEmptyStream;
}
}


}


public Flowable EvaluateSegment(Compound exp, Frame cframe, Environment env, Globals globals)
{
return this.BindSegment3(exp, exp, cframe, env, globals);
}


public Flowable BindSegment3(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
			// PropInfoEntry gets the segment from exp to the end of the list, i.e. all of it.
			cframe = cframe.addBinding(new Binding(ParserSymbols.PropInfoEntry, new SegmentAtom(exp, Compound.nil)));

return cframe;
}


public Flowable EvaluateString(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (exp is StringAtom)
{
// The string is turned into a list of character atoms so it can be matched element by element.
return this.MatchKeywordSequence2(((StringAtom) exp).toCharList(), cframe, env, globals);
}  else { 
{
return KStream.theEmptyStream;
}
}

}


public Flowable MatchKeywordSequence2(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Each of the seven checks below consumes one character and fails at once if the list ends early
// or the character differs, so the string must begin with CharG, CharR, CharO, CharU, CharP,
// CharS2, CharOpenParen in that order.
bool b = exp == Compound.nil || !exp.car.equalp(((Sexp) SexpressionAtomTable.CharG));
	if (!b)
	{
		exp = exp.cdr;
	}
	else
	{
				return KStream.theEmptyStream;
	}
b = exp == Compound.nil || !exp.car.equalp(((Sexp) SexpressionAtomTable.CharR));
	if (!b)
	{
		exp = exp.cdr;
	}
	else
	{
				return KStream.theEmptyStream;
	}
b = exp == Compound.nil || !exp.car.equalp(((Sexp) SexpressionAtomTable.CharO));
	if (!b)
	{
		exp = exp.cdr;
	}
	else
	{
				return KStream.theEmptyStream;
	}
b = exp == Compound.nil || !exp.car.equalp(((Sexp) SexpressionAtomTable.CharU));
	if (!b)
	{
		exp = exp.cdr;
	}
	else
	{
				return KStream.theEmptyStream;
	}
b = exp == Compound.nil || !exp.car.equalp(((Sexp) SexpressionAtomTable.CharP));
	if (!b)
	{
		exp = exp.cdr;
	}
	else
	{
				return KStream.theEmptyStream;
	}
b = exp == Compound.nil || !exp.car.equalp(((Sexp) SexpressionAtomTable.CharS2));
	if (!b)
	{
		exp = exp.cdr;
	}
	else
	{
				return KStream.theEmptyStream;
	}
b = exp == Compound.nil || !exp.car.equalp(((Sexp) SexpressionAtomTable.CharOpenParen));
	if (!b)
	{
		exp = exp.cdr;
	}
	else
	{
				return KStream.theEmptyStream;
	}
			// exp is passed twice: once as the cursor and once as the fixed start of the Index
			// segment.
			return this.EvaluateItems(exp, exp, cframe, env, globals);

}


public Flowable EvaluateItems(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Flowable v = null;
	Frame envx = cframe;
	// statex starts as an empty segment from iseg to exp; its end is moved forward by setEnd as
	// characters are consumed.
	SegmentAtom statex = new SegmentAtom(iseg, exp);
			cframe = cframe.addBinding(new Binding(ParserSymbols.Index, statex));

// RequireMatch succeeds for any character except CharCloseParen, so the loop consumes everything
// up to the first close paren or the end of the list.
while (!(exp == Compound.nil) && !((v = this.RequireMatch(exp.car, envx, env, globals)) == KStream.theEmptyStream)) {
		exp = exp.cdr;
		 if (((v).isSingletonStream())) {
			envx = (Frame) v.getHead();
		}
		else {
		// A result with more than one frame cannot be followed in this loop, so each frame
		// continues through step 13 with the current position.
		return v.flatmap(new GenericInternalFunction(this, 13, new Object[(4)] {exp, iseg, env, globals}));
}
	{
		statex.setEnd(exp);
}
}
// cframe, not envx, is passed on, so the Index binding added above is kept. Example: after the
// prefix, "ab)cd" leaves Index over "ab", and ProcessRemainder binds PropNameText to "cd".
return this.ProcessRemainder(exp, cframe, env, globals);

}


public Flowable RequireMatch(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Inverts MatchKeyword: a close paren makes this fail, and any other character passes the frame
// through unchanged.
if (!(this.MatchKeyword(exp, cframe, env, globals) == KStream.theEmptyStream))
{
return KStream.theEmptyStream;
} 
return cframe;

}


public Flowable ProcessRemainder(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Fails unless the next character is CharCloseParen, which is skipped and not included in either
// segment.
if (!(exp == Compound.nil || !(exp.car).equalp(((Sexp) SexpressionAtomTable.CharCloseParen))))
{
		exp = exp.cdr;
}  else { 
{
return KStream.theEmptyStream;
}
}

return this.BindRemainder(exp, exp, cframe, env, globals);

}


public Flowable BindRemainder(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
			cframe = cframe.addBinding(new Binding(ParserSymbols.PropNameText, new SegmentAtom(exp, Compound.nil)));

return cframe;
}


public Flowable MatchKeyword(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (!(exp.equalp(((Sexp) SexpressionAtomTable.CharCloseParen))))
{
return KStream.theEmptyStream;
} 
return cframe;

}


public Flowable EvaluateNegation(Environment env, Globals globals)
{
Flowable v;
// Sends IsFeatureOn to the SwitchableFeatureManager value with SwFeatureSlistBar as its single
// argument; any first result other than FALSE yields FALSE, otherwise TRUE, so the outcome is the
// negation.
if (MUtils.the_sexecuting(ParserSymbols.IsFeatureOn, env.lookupVariable(ParserSymbols.SwitchableFeatureManager)).apply(env.lookupVariable(ParserSymbols.SwFeatureSlistBar).crossCons(Compound.nil), null, globals).getHead() != Globals.FALSE)
{
Flowable t = Globals.FALSE;
	v = t;	
} else {
v = Globals.TRUE;
}
return v;

}


public Flowable EvaluateForward(Sexp exp, Frame cframe, Environment env, Globals globals)
{
return this.EvaluateAndApply(exp, cframe, env, globals);

}


public Flowable EvaluateAndApply(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Flowable v = null;
v = this.MatchFunctor(exp, cframe, env, globals);
			// Step 10 receives the original expression, not the matched arguments.
			return v.flatmap(new GenericInternalFunction(this, 10, new Object[(3)] {exp, env, globals}));

}


public Flowable BindValue(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Type, ((Flowable) exp)));

return cframe;
}


public Flowable MatchFunctor(Sexp exp, Frame cframe, Environment env, Globals globals)
{
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) ParserSymbols.TypeMarker))) != null)
{
return this.MatchEmptyTail(((Compound) exp).cdr, cframe, env, globals);
}  else { 
{
return KStream.theEmptyStream;
}
}
}


public Flowable MatchEmptyTail(Compound exp, Frame cframe, Environment env, Globals globals)
{
// Succeeds only when the argument list has exactly one element and it equals SSListBarName.
if (!(exp == Compound.nil || exp.cdr != Compound.nil || !(exp.car).equalp(((Sexp) SexpressionAtomTable.SSListBarName))))
{
return cframe;
}  else { 
{
return KStream.theEmptyStream;
}
}

}


public Flowable BuildResult(Environment env, Globals globals)
{
// The argument list is Type, then Name, then the Props1 elements followed by the Props2 elements;
// all five names must already be bound in env.
return env.lookupVariable(ParserSymbols.VbObjectMarker).apply(env.lookupVariable(ParserSymbols.Type).crossCons(env.lookupVariable(ParserSymbols.Name).crossCons(env.lookupVariable(ParserSymbols.Props1).crossAppend(env.lookupVariable(ParserSymbols.Props2).crossAppend(Compound.nil)))), null, globals);

}


public Flowable EvaluateBothSides(Compound exp, Environment env, Globals globals)
{
// Matching starts from an empty frame, so no bindings from the caller carry over.
Frame cframe = PairFrame.nil;
	if (!(exp == Compound.nil))
	{
		// The first element is matched, then step 2 runs on each frame, then step 8 with the
		// remaining elements.
		return this.MatchExpression(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 2, new Object[(2)] {env, globals})).flatmap(new GenericInternalFunction(this, 8, new Object[(3)] {exp.cdr, env, globals}));
	}
	else
	{
			return KStream.theEmptyStream;
	}

}


public Flowable BindHead2(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(exp == Compound.nil))
	{
// Name takes the first element; an empty list fails before anything is bound.
cframe = cframe.addBinding(new Binding(ParserSymbols.Name, exp.car));
	exp = exp.cdr;
	}
	else
	{
				return KStream.theEmptyStream;
	}

return this.EvaluateInterleaved(exp, exp, cframe, env, globals);

}


public Flowable EvaluateInterleaved(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
Frame envx = cframe;
	Flowable v = null;
	SegmentAtom statex = new SegmentAtom(iseg, exp);
			// Props1 is the prefix from iseg up to the current split point, initially empty.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props1, statex));

while (!(exp == Compound.nil)) {
	if (!((v = this.EvaluateEach(exp, cframe, env, globals)) == KStream.theEmptyStream)) {
	// At the first position where an element matches, its results are returned and the later split
	// points are left to promise 7, which gets envx, the frame without Props1, so the next attempt
	// binds Props1 afresh.
	return v.interleave(new GenericPromise(this, 7, new Object[(5)] {exp, iseg, envx, env, globals}));
	}
		exp = exp.cdr;
	{
		statex.setEnd(exp);
}
}
// Reached only after every split point failed; with exp now nil this returns the empty stream.
return this.EvaluateEach(exp, cframe, env, globals);

}


public Flowable EvaluateEach(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(exp == Compound.nil))
{
// Only the head is matched here; step 6 continues with the elements after it.
return this.EvaluateHead(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 6, new Object[(3)] {exp.cdr, env, globals}));
}  else { 
{
return KStream.theEmptyStream;
}
}


}


public Flowable BindRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
return this.BindTail(exp, exp, cframe, env, globals);

}


public Flowable BindTail(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
			// Props2 gets the segment from exp to the end of the list.
			cframe = cframe.addBinding(new Binding(ParserSymbols.Props2, new SegmentAtom(exp, Compound.nil)));

return cframe;
}


public Flowable EvaluateHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Flowable v = null;
v = this.MatchApplication(exp, cframe, env, globals);
			return v.flatmap(new GenericInternalFunction(this, 5, new Object[(3)] {exp, env, globals}));

}


public Flowable BindLiteral(Sexp exp, Frame cframe, Environment env, Globals globals)
{
			cframe = cframe.addBinding(new Binding(ParserSymbols.Prop, ((Flowable) exp)));

return cframe;
}


public Flowable MatchApplication(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// Like EvaluateTail, accepts only a VbProp compound and goes on with its arguments.
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, ((Sexp) ParserSymbols.VbProp))) != null)
{
return this.EvaluateRest(((Compound) exp).cdr, cframe, env, globals);
}  else { 
{
return KStream.theEmptyStream;
}
}
}


public Flowable EvaluateRest(Compound exp, Frame cframe, Environment env, Globals globals)
{
if (!(exp == Compound.nil))
{
// The first argument goes to MatchString, and step 4 handles the remaining arguments.
return this.MatchString(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 4, new Object[(3)] {exp.cdr, env, globals}));
}  else { 
{
return KStream.theEmptyStream;
}
}

}


public Flowable EvaluateAll(Compound exp, Frame cframe, Environment env, Globals globals)
{
// exp is passed both as cursor and as segment start, so the segment starts out empty.
return this.BindSegment2(exp, exp, cframe, env, globals);


}
}

}
