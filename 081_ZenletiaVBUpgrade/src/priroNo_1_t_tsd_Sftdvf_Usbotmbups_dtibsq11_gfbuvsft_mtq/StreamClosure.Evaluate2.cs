/*
 * Rewrites the statement bound to Stat into a sequence of S1, NewDeclaration, S2, a transformed
 * statement, and S3, choosing the transformation by pattern match. A (try (seq ...) ...) statement
 * is matched by MatchTry and its helpers, which build frames binding Code, InternalBody and Rest.
 * Otherwise, a Sch pattern matched with a StatementMatcher triggers a replace form, and any other
 * statement is placed unchanged. A matcher signals failure with KStream.theEmptyStream, and the
 * first frame of a successful match is adjoined to the environment before the template values are
 * looked up.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_dtibsq11_gfbuvsft_mtq 
{
public partial class StreamClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
#region internal
public Flowable Evaluate2(Environment env,Globals globals)
{
// Only the head of Stat's value is matched, but the whole Stat value is what gets spliced into the
// output.
var expression = env.lookupVariable(ParserSymbols.Stat).getHead();
Flowable matches=null;
Frame frame = PairFrame.nil;
// The try shape is tested first, so a statement fitting both patterns takes the try rewrite.
if((matches = MatchTry(expression, frame, env, globals)) != KStream.theEmptyStream)
{
// Only the first frame is used, so any later alternative matches are ignored.
env = env.adjoin((Frame)matches.getHead());
// The result is DiscardVariables applied to a one-element list holding a seq call. Its arguments
// are S1, NewDeclaration and S2 spliced in with crossAppend, then one DiscardTry call on
// (NewVarName Stat) inserted with crossCons, then S3 spliced.
return env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply((env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewDeclaration).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.DiscardTry).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(Compound.nil)))))), null, globals).crossCons(Compound.nil), (Flowable)null, globals);

}else if((matches = (new MatchSchArgs()).apply(new SchMatcherFuncList(new StatementMatcher(env), null), expression, frame, env, globals).flatmap(new SchMatcherInternalFunction(ParserSymbols.Sch, new SchMatcherFuncList(new StatementMatcher(env), null), expression, env))) != KStream.theEmptyStream)
{
env = env.adjoin((Frame)matches.getHead());
// Same layout, but the inserted element is a Replace call with three arguments: an equals of
// id(NewVarName) and Expr4, an equals of id(_) and Expr4, and Stat. The id argument list holding
// UnderscoreSeparator is built on first use and cached in UsingsCompoundSlot3.
return env.lookupVariable(ParserSymbols.DiscardVariables).apply(env.lookupVariable(ParserSymbols.SeqKeyword).apply((env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewDeclaration).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.Replace).apply(env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply(env.lookupVariable(ParserSymbols.NewVarName).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr4).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.EqualsKeyword).apply(env.lookupVariable(ParserSymbols.IdKeyword).apply((UsingDefaultsTable.UsingsCompoundSlot3==null?UsingDefaultsTable.UsingsCompoundSlot3=new Compound(UsingDefaultsTable.UnderscoreSeparator, Compound.nil):UsingDefaultsTable.UsingsCompoundSlot3), null, globals).crossCons(env.lookupVariable(ParserSymbols.Expr4).crossCons(Compound.nil)), null, globals).crossCons(env.lookupVariable(ParserSymbols.Stat).crossCons(Compound.nil))), null, globals).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(Compound.nil)))))), null, globals).crossCons(Compound.nil), (Flowable)null, globals);

}else{

matches = PairFrame.nil;
env = env.adjoin((Frame)matches.getHead());
// The fallback keeps Stat as it is and returns the seq form without the DiscardVariables wrapper.
return env.lookupVariable(ParserSymbols.SeqKeyword).apply(env.lookupVariable(ParserSymbols.S1).crossAppend(env.lookupVariable(ParserSymbols.NewDeclaration).crossAppend(env.lookupVariable(ParserSymbols.S2).crossAppend(env.lookupVariable(ParserSymbols.Stat).crossCons(env.lookupVariable(ParserSymbols.S3).crossAppend(Compound.nil))))), null, globals);

}}




/// <summary>
/// Succeeds only when exp has TryKeyword as its functor; its argument list goes to
/// MatchTryArguments.
/// </summary>
public Flowable MatchTry(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.TryKeyword)) != null)
{
return MatchTryArguments(((Compound)(exp)).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}

/// <summary>
/// For (try (seq a b) c), the body (seq a b) is matched first. Each resulting frame then goes to a
/// GenericInternalFunction with selector 1, along with the remaining list (c), env and globals. A
/// try with no arguments fails.
/// </summary>
public Flowable MatchTryArguments(Compound exp,Frame cframe,Environment env,Globals globals)
{
if(exp != Compound.nil)
{
return MatchTryBody(exp.car, cframe, env, globals).flatmap(new GenericInternalFunction(this, 1, new object[]{exp.cdr, env, globals}));
}
else
{
return KStream.theEmptyStream;
}
}

/// <summary>
/// Binds Rest to the whole of exp as one segment, so an empty list still yields a frame.
/// </summary>
public Flowable BindRest(Compound exp,Frame cframe,Environment env,Globals globals)
{
return BindRestSegment(exp, exp, cframe, env, globals);
}

public Flowable BindRestSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
return cframe = cframe.addBinding(new Binding(ParserSymbols.Rest,new SegmentAtom( exp, Compound.nil)));
}

/// <summary>
/// The body must first match as a seq. Each resulting frame then reaches the selector-0
/// continuation together with the original body expression.
/// </summary>
public Flowable MatchTryBody(Sexp exp,Frame cframe,Environment env,Globals globals)
{
Flowable seqMatches=null;
seqMatches = MatchSeq(exp, cframe, env, globals);
return seqMatches.flatmap(new GenericInternalFunction(this, 0, new object[]{exp, env, globals}));
}

/// <summary>
/// Stores the whole body expression under InternalBody, cast to Flowable.
/// </summary>
public Flowable BindInternalBody(Sexp exp,Frame cframe,Environment env,Globals globals)
{
cframe = cframe.addBinding(new Binding(ParserSymbols.InternalBody, (Flowable)exp));
return cframe;
}

/// <summary>
/// For (seq a b), Code is bound to the segment (a b); any other functor gives the empty stream.
/// </summary>
public Flowable MatchSeq(Sexp exp,Frame cframe,Environment env,Globals globals)
{
if((exp = WfeHelper.wfeFunctorCheckExpression(exp, ParserSymbols.SeqKeyword)) != null)
{
return BindCode(((Compound)(exp)).cdr, cframe, env, globals);
}
else
{
return KStream.theEmptyStream;
}
}

public Flowable BindCode(Compound exp,Frame cframe,Environment env,Globals globals)
{
return BindCodeSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// The Frame returned by addBinding is itself the Flowable result of the match.
/// </summary>
public Flowable BindCodeSegment(Compound exp,Compound iseg,Frame cframe,Environment env,Globals globals)
{
return cframe = cframe.addBinding(new Binding(ParserSymbols.Code,new SegmentAtom( exp, Compound.nil)));
}
#endregion
}
}
