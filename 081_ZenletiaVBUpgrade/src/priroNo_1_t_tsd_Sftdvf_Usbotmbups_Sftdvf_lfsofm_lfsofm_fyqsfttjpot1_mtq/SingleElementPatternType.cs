/*
 * Defines a pattern type, built on Not, that matches a list of exactly one RExpression and binds
 * Parametro to that element. Its ListRewriteClosure methods are attached by execbody.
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
public class   SingleElementPatternType : TypeConstructor
{
/// <summary>
/// The instance binds itself under RLogicExpression in e, and Create then binds it under its
/// functor.
/// </summary>
public SingleElementPatternType ( Environment e, Globals g ) : base ( ParserSymbols.Not )
{
env = e;
globals = g;
type = ParserSymbols.RLogicExpression;
e.defineVariable(ParserSymbols.RLogicExpression, this);
}

public static Flowable Create ( SymbolAtom functor, Environment env, Globals globals )
{
return env.defineVariable(functor, new   SingleElementPatternType ( env, globals ));
}

public override void execbody ( Environment env, Globals globals )
{
if ( ! env.IsInitialized() )
{
// Id 0 goes with ExpressionType, 1 with SqlPrintl and 2 with ResTo; the methods are defined only
// before initialization.
env.defineMethod(ParserSymbols.ExpressionType, new   ListRewriteClosure ( 0, env, globals ));
env.defineMethod(ParserSymbols.SqlPrintl, new   ListRewriteClosure ( 1, env, globals ));
env.defineMethod(ParserSymbols.ResTo, new   ListRewriteClosure ( 2, env, globals ));
}
}

public override Flowable match ( Compound exp, Environment env, Globals globals )
{
Frame vframe = PairFrame.nil;
// Length check: (a) passes, while both the empty list and (a b) fail.
if ( exp == Compound.nil || exp.cdr != Compound.nil )
{
return KStream.theEmptyStream;
}
else
if ( ! AMHelper.isType(ParserSymbols.RExpression, exp.car, env, globals) )
{
return KStream.theEmptyStream;
}
else
{
// The single element is bound into a fresh frame, which is the only frame returned.
vframe = vframe.addBinding(new Binding(ParserSymbols.Parametro, exp.car));
}
return vframe;
}

}

}
