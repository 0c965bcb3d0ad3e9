/*
 * Implements a closure whose apply, for id 0, binds a two-element argument list to VarName and
 * UseBrackets in a new frame. It then evaluates that frame to either the VarName value or that
 * value wrapped in brackets. Any other argument count ends in an empty stream, a symbol or an
 * exception.
 */
using System;
using System.Linq.Expressions;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
namespace Zenletia.VBUpgrade.AmbEvaluation
{
	[Serializable()]
	public class ConditionClosure:ClosureAtom
	{
		/// <summary>
		/// The first element is bound to VarName and the second to UseBrackets. Any length other
		/// than 2 returns the empty stream, which apply treats as a failed binding.
		/// </summary>
		public Flowable BindArguments(Compound exp, Environment env, Globals globals)
		{
Frame frame = PairFrame.nil;
if (exp.Length() == 2)
{
frame = frame.addBinding(new Binding(UpgradeSymbols.VarName, exp.car));
exp = exp.cdr;
frame = frame.addBinding(new Binding(UpgradeSymbols.UseBrackets, exp.car));
exp = exp.cdr;
return frame;
}
return KStream.theEmptyStream;
}

public Flowable EvaluateBranch(Environment env, Globals globals)
{
Flowable notCSharp;
if (env.lookupVariable(UpgradeSymbols.GenerateCSharp).getHead() != Globals.FALSE)
{
notCSharp = Globals.FALSE;
}
else
{
notCSharp = Globals.TRUE;
}
// Brackets are added only when GenerateCSharp is FALSE and UseBrackets is not FALSE. For example,
// GenerateCSharp FALSE with UseBrackets TRUE string-appends OpenBracket, the VarName value and
// CloseBracket.
Flowable bracketed = notCSharp.getHead() == Globals.FALSE ? Globals.FALSE : env.lookupVariable(UpgradeSymbols.UseBrackets);
if (bracketed.getHead() == Globals.FALSE)
{
return env.lookupVariable(UpgradeSymbols.VarName);
}
;
return env.lookupVariable(UpgradeSymbols.StringAppend).apply(KnownSymbols.OpenBracket.crossCons(env.lookupVariable(UpgradeSymbols.VarName).crossCons(KnownSymbols.CloseBracket.crossCons(Compound.nil))), null, globals);
}

		public int closureid = 0;
public ConditionClosure(int cid, Environment env, Globals globals):base(env)
{
this.closureid = cid;
}
		
		public override Flowable apply(Compound args, Flowable exp, Globals globals)
		{
Flowable result = null;
Flowable bindings = null;
switch (closureid)
{
case 0:
bindings = BindArguments(args, env, globals);
if (bindings != KStream.theEmptyStream)
{
// The head of the bound frame is cast back to Frame and adjoined to the closure's own environment.
return EvaluateBranch(env.adjoin((Frame)(object)bindings.getHead()), globals);
}
;
break;
}
;
// For any id other than 0, bindings stays null, so this block is skipped and null is returned.
// After a failed binding, CallXOperator yields the empty stream, other symbols come back
// unchanged, and anything else throws.
if (bindings == KStream.theEmptyStream)
{
if (exp == UpgradeSymbols.CallXOperator)
{
return KStream.theEmptyStream;
}
if (exp is SymbolAtom)
{
return exp;
}
else
{
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
;
}
return result;
}

public override ClosureAtom getcopy(Environment env)
{
// Keeps the id and rebinds to the given environment; globals is null because the constructor
// ignores it.
return new ConditionClosure(this.closureid, env, null);
}
	}
}
