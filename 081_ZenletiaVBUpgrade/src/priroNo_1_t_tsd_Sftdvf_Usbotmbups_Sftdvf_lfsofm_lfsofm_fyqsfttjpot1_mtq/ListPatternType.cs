/*
 * Defines a pattern type that accepts a non-empty list in which every element has type
 * RExpression, and binds Parametros to a segment that spans the whole list. match tests the head
 * on its own. It then passes the tail and the full list to MatchSegmentList through a
 * GenericInternalFunction continuation, which call routes back by label. execbody attaches
 * PatternClosure methods with ids 0 to 2 while the environment reports itself uninitialized.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Sftdvf_lfsofm_lfsofm_fyqsfttjpot1_mtq
{
[Serializable]
public class   ListPatternType : TypeConstructor
{
/// <summary>
/// The constructor runs first and registers the instance under RLogicExpression; Create then also
/// binds it under the given functor and returns what defineVariable returns.
/// </summary>
public static Flowable Create ( SymbolAtom functor, Environment env, Globals globals )
{
return env.defineVariable(functor, new   ListPatternType ( env, globals ));
}

public override void execbody ( Environment env, Globals globals )
{
// The guard stops the three methods from being defined once the environment is initialized. Each
// id picks a builder in PatternClosure.apply: 0 for ExpressionType, 1 for SqlPrintl and 2 for
// ResTo.
if ( ! env.IsInitialized() )
{
env.defineMethod(ParserSymbols.ExpressionType, new   PatternClosure ( 0, env, globals ));
env.defineMethod(ParserSymbols.SqlPrintl, new   PatternClosure ( 1, env, globals ));
env.defineMethod(ParserSymbols.ResTo, new   PatternClosure ( 2, env, globals ));
}
}

public override Flowable match ( Compound exp, Environment env, Globals globals )
{
Frame cframe = PairFrame.nil;
// An empty list never matches. Otherwise the state carries the tail as the place to resume and the
// whole list as the segment start, and label 1 passes each head frame to MatchSegmentList.
if ( exp != Compound.nil )
{
return MatchHeadItem(exp.car, cframe, env, globals).flatmap(new   GenericInternalFunction ( this, 1, new object[] {exp.cdr, exp, env, globals} ));
}
else
{
return KStream.theEmptyStream;
}
}

/// <summary>
/// Trace for (a b c): match accepts a and calls this with exp (b c) and iseg (a b c). b and c pass,
/// so the segment end moves to (c) and then to nil, and the loop exits with the Parametros frame. A
/// failing element leaves exp non-nil, so FinishMatch yields the empty stream.
/// </summary>
public Flowable MatchSegmentList ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
{
Flowable sexp_result = null;
Frame exitframe = cframe;
SegmentAtom segatom = new SegmentAtom(iseg, exp);
// Each element test receives exitframe, not this extended cframe; the frame that is finally
// returned is cframe.
cframe = cframe.addBinding(new Binding(ParserSymbols.Parametros, segatom));
while ( exp != Compound.nil )
{
if ( (sexp_result = TryMatchItem(exp.car, exitframe, env, globals)) == KStream.theEmptyStream )
{
return FinishMatch(exp, cframe, env, globals);
}
exp = exp.cdr;
// When a test yields more than one frame, label 0 resumes from the advanced exp with the same iseg
// for each frame.
if ( ! sexp_result.isSingletonStream() )
{
return sexp_result.flatmap(new   GenericInternalFunction ( this, 0, new object[] {exp, iseg, env, globals} ));
}
exitframe = (Frame)sexp_result.getHead();
segatom.setEnd(exp);
}
return FinishMatch(exp, cframe, env, globals);
}

public Flowable MatchHeadItem ( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if ( ! AMHelper.isType(ParserSymbols.RExpression, exp, env, globals) )
{
return KStream.theEmptyStream;
}
else return cframe;
}

public Flowable TryMatchItem ( Sexp exp, Frame cframe, Environment env, Globals globals )
{
if ( ! AMHelper.isType(ParserSymbols.RExpression, exp, env, globals) )
{
return KStream.theEmptyStream;
}
else return cframe;
}

/// <summary>
/// A nil exp means every element passed; anything left over is the element that failed.
/// </summary>
public Flowable FinishMatch ( Compound exp, Frame cframe, Environment env, Globals globals )
{
if ( exp == Compound.nil )
{
return cframe;
}
else
{
return KStream.theEmptyStream;
}
}

public override Flowable call ( int label, object[] state, Sexp arg )
{
Flowable result = null;
// Labels 0 and 1 behave the same way: the state holds the remaining list, the segment start, env
// and globals, and arg is the frame from the previous step.
switch ( label )
{
case 1 :
{
result = MatchSegmentList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
}
case 0 :
{
result = MatchSegmentList((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
}
}
return result;
}

public ListPatternType ( Environment e, Globals g ) : base ( ParserSymbols.AndAlso )
{
env = e;
globals = g;
type = ParserSymbols.RLogicExpression;
e.defineVariable(ParserSymbols.RLogicExpression, this);
}

}

}
