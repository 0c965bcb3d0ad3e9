/*
 * Defines a pattern type, built on And, that succeeds for a non-empty list whose elements all have
 * type RExpression, and binds Parametros to a segment running from the list start to its end.
 * match tests the head and resumes through call with the tail. MatchSegment then walks the rest
 * and pushes the segment end forward after each accepted element. execbody registers
 * ReplayClosureAtom methods with ids 0 to 2.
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
public class   SegmentPatternType : TypeConstructor
{
/// <summary>
/// Besides setting the inherited env, globals and type, the instance binds itself under
/// RLogicExpression in e before Create adds the functor binding.
/// </summary>
public SegmentPatternType ( Environment e, Globals g ) : base ( ParserSymbols.And )
{
env = e;
globals = g;
type = ParserSymbols.RLogicExpression;
e.defineVariable(ParserSymbols.RLogicExpression, this);
}

public static Flowable Create ( SymbolAtom functor, Environment env, Globals globals )
{
return env.defineVariable(functor, new   SegmentPatternType ( env, globals ));
}

public override void execbody ( Environment env, Globals globals )
{
// The ids map to ExpressionType, SqlPrintl and ResTo in that order, and are defined only while the
// environment is uninitialized.
if ( ! env.IsInitialized() )
{
env.defineMethod(ParserSymbols.ExpressionType, new   ReplayClosureAtom ( 0, env, globals ));
env.defineMethod(ParserSymbols.SqlPrintl, new   ReplayClosureAtom ( 1, env, globals ));
env.defineMethod(ParserSymbols.ResTo, new   ReplayClosureAtom ( 2, env, globals ));
}
}

public override Flowable match ( Compound exp, Environment env, Globals globals )
{
Frame cframe = PairFrame.nil;
// An empty list fails at once; label 1 in call receives the tail, the full list as segment start,
// env and globals.
if ( exp != Compound.nil )
{
return TryMatchHead ( exp.car, cframe, env, globals ).flatmap(new   GenericInternalFunction ( this, 1, new object[] {exp.cdr, exp, env, globals} ));
}
else
{
return KStream.theEmptyStream;
}
}

/// <summary>
/// Trace for (x y) where y is not an RExpression: x passes in match, this receives exp (y), and y
/// fails, so exp is still (y) and FinishMatch returns the empty stream.
/// </summary>
public Flowable MatchSegment ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals )
{
Flowable sexp_result = null;
Frame exitframe = cframe;
SegmentAtom segatom = new SegmentAtom(iseg, exp);
// Parametros is bound on cframe, while TryMatchItem keeps receiving exitframe.
cframe = cframe.addBinding(new Binding(ParserSymbols.Parametros, segatom));
while ( exp != Compound.nil )
{
if ( (sexp_result = TryMatchItem(exp.car, exitframe, env, globals)) == KStream.theEmptyStream )
{
return FinishMatch(exp, cframe, env, globals);
}
exp = exp.cdr;
// A multi-frame result is resumed for each frame through label 0, starting at the already advanced
// exp.
if ( ! sexp_result.isSingletonStream() )
{
return sexp_result.flatmap(new   GenericInternalFunction ( this, 0, new object[] {exp, iseg, env, globals} ));
}
exitframe = (Frame)sexp_result.getHead();
segatom.setEnd(exp);
}
return FinishMatch(exp, cframe, env, globals);
}

public Flowable TryMatchHead ( Sexp exp, Frame cframe, Environment env, Globals globals )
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
/// Success depends only on the walk having reached nil.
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
// Both labels call MatchSegment with the same state layout, and arg is the incoming frame.
switch ( label )
{
case 1 :
{
result = MatchSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
}
case 0 :
{
result = MatchSegment((Compound)state[0], (Compound)state[1], (Frame)arg, (Environment)state[2], (Globals)state[3]);
break;
}
}
return result;
}

}

}
