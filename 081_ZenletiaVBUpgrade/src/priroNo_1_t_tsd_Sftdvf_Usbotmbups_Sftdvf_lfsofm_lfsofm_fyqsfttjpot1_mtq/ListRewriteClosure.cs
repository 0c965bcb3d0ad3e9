/*
 * Holds three result builders, chosen by closureid, that run only when the closure is called with
 * no arguments. They look names up in the closure's environment adjoined with an empty frame and
 * read Parametro, the name that SingleElementPatternType.match binds.
 * SingleElementPatternType.execbody registers ids 0, 1 and 2. When arguments are present, the
 * expression handed to apply decides the result.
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
public class   ListRewriteClosure : ClosureAtom
{
public override Flowable apply ( Compound args, Flowable exp, Globals globals )
{
Flowable result = null;
Flowable frames = null;
switch ( closureid )
{
case 2 :
{
// Any argument list makes this case yield no frames, so the fallback below runs instead of a
// builder.
if ( args == Compound.nil )
{
frames = PairFrame.nil;
result = BuildHeadResult(env.adjoin((Frame)frames.getHead()), globals);
}
else
{
frames = KStream.theEmptyStream;
}
break;
}
case 1 :
{
if ( args == Compound.nil )
{
frames = PairFrame.nil;
result = BuildTailResult(env.adjoin((Frame)frames.getHead()), globals);
}
else
{
frames = KStream.theEmptyStream;
}
break;
}
case 0 :
{
if ( args == Compound.nil )
{
frames = PairFrame.nil;
result = BuildEmptyResult(env.adjoin((Frame)frames.getHead()), globals);
}
else
{
frames = KStream.theEmptyStream;
}
break;
}
}
// Fallback: CallXOperator becomes the empty stream, any other symbol is returned unchanged, and
// any other expression raises OutOfTheLanguageException.
if ( frames == KStream.theEmptyStream )
{
if ( exp == ParserSymbols.CallXOperator )
{
result = KStream.theEmptyStream;
}
else
if ( exp is SymbolAtom )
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
/// The copy keeps closureid and takes the supplied environment; the null globals is never stored by
/// the constructor.
/// </summary>
public override ClosureAtom getcopy ( Environment env )
{
return new   ListRewriteClosure ( closureid, env, null );
}

/// <summary>
/// Applies NotArrow to a one-element list that holds the value of Parametro.
/// </summary>
public Flowable BuildHeadResult ( Environment env, Globals globals )
{
return env.lookupVariable(ParserSymbols.NotArrow).apply(env.lookupVariable(ParserSymbols.Parametro).crossCons(Compound.nil), null, globals);
}

/// <summary>
/// Applies ToStringArrow to Parametro, then passes Concat a list of NotOperator followed by that
/// result appended onto nil.
/// </summary>
public Flowable BuildTailResult ( Environment env, Globals globals )
{
return env.lookupVariable(ParserSymbols.Concat).apply(((Sexp)OperatorTokens.NotOperator).crossCons(env.lookupVariable(ParserSymbols.ToStringArrow).apply(env.lookupVariable(ParserSymbols.Parametro).crossCons(Compound.nil), null, globals).crossAppend(Compound.nil)), null, globals);
}

public Flowable BuildEmptyResult ( Environment env, Globals globals )
{
return env.lookupVariable(ParserSymbols.Boolean).apply(Compound.nil, null, globals);
}

public ListRewriteClosure ( int cid, Environment env, Globals globals ) : base ( env )
{
closureid = cid;
}

/// <summary>
/// Selects the builder in apply; set by the constructor and carried over by getcopy.
/// </summary>
public int closureid = 0;
}

}
