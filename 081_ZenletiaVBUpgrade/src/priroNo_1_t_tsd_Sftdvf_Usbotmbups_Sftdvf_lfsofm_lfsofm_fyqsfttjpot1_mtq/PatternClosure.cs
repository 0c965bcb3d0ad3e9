/*
 * Uses the same closureid dispatch and argument fallback as ListRewriteClosure, but its builders
 * read Parametros, the segment that ListPatternType's match binds. Id 0 applies Boolean to no
 * arguments. Id 1 uses Concat to wrap a separated rendering of the segment in OpenParen and
 * CloseParen. Id 2 hands the segment to AndAlsoArrow. ListPatternType.execbody registers all three
 * ids.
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
public class   PatternClosure : ClosureAtom
{
public override Flowable apply ( Compound args, Flowable exp, Globals globals )
{
Flowable result = null;
Flowable frames = null;
switch ( closureid )
{
case 2 :
{
// A builder runs only for an empty argument list, and env.adjoin is given PairFrame.nil, the empty
// frame.
if ( args == Compound.nil )
{
frames = PairFrame.nil;
result = BuildAppendResult(env.adjoin((Frame)frames.getHead()), globals);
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
result = BuildConsResult(env.adjoin((Frame)frames.getHead()), globals);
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
// With arguments present, the result is the empty stream for CallXOperator, the symbol itself for
// any other symbol, and OutOfTheLanguageException for anything else.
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
/// Copies keep closureid and use the new environment.
/// </summary>
public override ClosureAtom getcopy ( Environment env )
{
return new   PatternClosure ( closureid, env, null );
}

/// <summary>
/// Parametros appended onto nil becomes the argument list for AndAlsoArrow.
/// </summary>
public Flowable BuildAppendResult ( Environment env, Globals globals )
{
return env.lookupVariable(ParserSymbols.AndAlsoArrow).apply(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil), null, globals);
}

/// <summary>
/// Concat receives three items: OpenParen, then UseSeparator applied to AndAlsoOperator followed by
/// Parametros appended onto nil, then CloseParen.
/// </summary>
public Flowable BuildConsResult ( Environment env, Globals globals )
{
return env.lookupVariable(ParserSymbols.Concat).apply(((Sexp)OperatorTokens.OpenParen).crossCons(env.lookupVariable(ParserSymbols.UseSeparator).apply(((Sexp)OperatorTokens.AndAlsoOperator).crossCons(env.lookupVariable(ParserSymbols.Parametros).crossAppend(Compound.nil)), null, globals).crossCons(((Sexp)OperatorTokens.CloseParen).crossCons(Compound.nil))), null, globals);
}

public Flowable BuildEmptyResult ( Environment env, Globals globals )
{
return env.lookupVariable(ParserSymbols.Boolean).apply(Compound.nil, null, globals);
}

public PatternClosure ( int cid, Environment env, Globals globals ) : base ( env )
{
closureid = cid;
}

/// <summary>
/// Chooses the builder in apply; getcopy passes it on.
/// </summary>
public int closureid = 0;
}

}
