/*
 * Implements four interpreter closures, chosen by closureid. Each one checks a call's argument
 * list against a fixed shape, binds the parts in a new frame, and evaluates a body in the closure
 * environment extended by that frame. Ids 0 and 1 store a type under a key through PpinfoPutType.
 * Id 2 fetches the key from PpinfoTypesTable and evaluates what it finds. Id 3 evaluates its
 * single argument against the optimized environment. Id 1 also matches a pair of FunType forms,
 * carrying the partial frame from ResolveFunctorHead to the label-0 continuation in call through
 * flatmap.
 */
using System;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_qsf_qspdfttjoh_jogp_mtq
{
/// <summary>
/// A closure whose behaviour is fixed by closureid; getcopy rebinds it to another environment with
/// the same id.
/// </summary>
[System.Serializable()]
public class LetFormClosure : ClosureAtom
{
/// <summary>
/// Accepts exactly one argument, bound to TypeSlot; any other count, including none, yields the
/// empty stream.
/// </summary>
public Flowable ParseValueFrame(Compound exp, Environment env, Globals globals)
{
Frame c1 = PairFrame.nil;
if(exp != Compound.nil && exp.cdr == Compound.nil) {
c1 = c1.addBinding(new Binding(Symbols.TypeSlot, exp.car)); 
return c1; 
} else {
{
return KStream.theEmptyStream;
} }

}

public Flowable EvaluateValueBody(Environment env, Globals globals)
{
// Applies Eval to the two-element list (TypeSlot, optimized environment).
return env.lookupVariable(Symbols.Eval).apply(
    env.lookupVariable(Symbols.TypeSlot).crossCons(
        ((Sexp)env.optimize()).crossCons((Flowable)Compound.nil)),
    null, globals);
}

public Flowable ParseNameFrame(Compound exp, Environment env, Globals globals)
{
Frame c1 = PairFrame.nil;
// Same one-argument rule as ParseValueFrame, but binds Key.
if(exp != Compound.nil && exp.cdr == Compound.nil) {
c1 = c1.addBinding(new Binding(Symbols.Key, exp.car)); 
return c1; 
} else {
{
return KStream.theEmptyStream;
} }

}

public Flowable EvaluateNameBody(Environment env, Globals globals)
{
// Fetches the entry for Key from PpinfoTypesTable with Gethash, then passes that single value to
// EvalTypeInEnvironment.
return env.lookupVariable(Symbols.EvalTypeInEnvironment).apply(
    env.lookupVariable(Symbols.Gethash).apply(
        env.lookupVariable(Symbols.Key).crossCons(
            env.lookupVariable(Symbols.PpinfoTypesTable).crossCons((Flowable)Compound.nil)),
        null, globals).crossCons((Flowable)Compound.nil),
    null, globals);
}

public Flowable ParseFourBindings(Compound exp, Environment env, Globals globals)
{
Frame c1 = PairFrame.nil;
// Needs exactly four arguments, bound in order to Key, TypeSlot, OriginalType and IsPublic.
if(exp.Length() == 4) {
{
c1 = c1.addBinding(new Binding(Symbols.Key, exp.car)); 
exp = exp.cdr; 
c1 = c1.addBinding(new Binding(Symbols.TypeSlot, exp.car)); 
exp = exp.cdr; 
c1 = c1.addBinding(new Binding(Symbols.OriginalType, exp.car)); 
exp = exp.cdr; 
c1 = c1.addBinding(new Binding(Symbols.IsPublic, exp.car)); 
exp = exp.cdr; 
return c1; 
} } else {
{
return KStream.theEmptyStream;
} }

}

public Flowable EvaluateFourBindings(Environment env, Globals globals)
{
return EvaluateBindingsThenSolve(env, globals); 
}

public Flowable EvaluateBindingsThenSolve(Environment env, Globals globals)
{
// Applies Epair to the stored entry for Key and the new TypeSlot, and keeps only the first
// solution for matching.
Sexp genSymb05 = env.lookupVariable(Symbols.Epair).apply(
    env.lookupVariable(Symbols.Gethash).apply(
        env.lookupVariable(Symbols.Key).crossCons(
            env.lookupVariable(Symbols.PpinfoTypesTable).crossCons((Flowable)Compound.nil)),
        null, globals).crossCons(
            env.lookupVariable(Symbols.TypeSlot).crossCons((Flowable)Compound.nil)),
    null, globals).getHead();
Flowable genSymb08 = null;
Frame c1 = PairFrame.nil;
// The match succeeds only for the shape (Epair (FunType r a) (FunType nr na)); on success the
// first matching frame is adjoined.
if((genSymb08 = ResolveFunctorArguments(genSymb05, c1, env, globals)) != KStream.theEmptyStream) {
{
env = env.adjoin((Frame)genSymb08.getHead());
return DefineAndApplyResult(env, globals); 
} } else {
{
// With no match, an empty frame is adjoined and the new TypeSlot is stored unchanged.
genSymb08 = PairFrame.nil;
env = env.adjoin((Frame)genSymb08.getHead());
return env.lookupVariable(Symbols.PpinfoPutType).apply(
    env.lookupVariable(Symbols.Key).crossCons(
        env.lookupVariable(Symbols.TypeSlot).crossCons(
            env.lookupVariable(Symbols.OriginalType).crossCons(
                env.lookupVariable(Symbols.IsPublic).crossCons((Flowable)Compound.nil)))),
    null, globals);
} }

}

/// <summary>
/// ResultType takes NewRetType with whichever argument list is longer; a tie goes to NewArgsTypes.
/// With ArgsTypes of length 3 and NewArgsTypes of length 2, GreaterThan is not FALSE, so ArgsTypes
/// is used; with 2 and 2 it is FALSE, so NewArgsTypes is used. The define is forced so that
/// ResultType is bound before the lookup below.
/// </summary>
public Flowable DefineAndApplyResult(Environment env, Globals globals)
{
((Sexp)env.defineVariable(Symbols.ResultType, env.lookupVariable(Symbols.FunType).apply(
    env.lookupVariable(Symbols.NewRetType).crossCons(
        (env.lookupVariable(Symbols.GreaterThan).apply(
            env.lookupVariable(Symbols.SegmentLength).apply(
                env.lookupVariable(Symbols.ArgsTypes).crossCons((Flowable)Compound.nil),
                null, globals).crossCons(
                    env.lookupVariable(Symbols.SegmentLength).apply(
                        env.lookupVariable(Symbols.NewArgsTypes).crossCons((Flowable)Compound.nil),
                        null, globals).crossCons((Flowable)Compound.nil)),
            null, globals).getHead() == Globals.FALSE ? env.lookupVariable(Symbols.NewArgsTypes) : env.lookupVariable(Symbols.ArgsTypes)).crossCons((Flowable)Compound.nil)),
    null, globals))).forceAllSolutions();
return env.lookupVariable(Symbols.PpinfoPutType).apply(
    env.lookupVariable(Symbols.Key).crossCons(
        env.lookupVariable(Symbols.ResultType).crossCons(
            env.lookupVariable(Symbols.OriginalType).crossCons(
                env.lookupVariable(Symbols.IsPublic).crossCons((Flowable)Compound.nil)))),
    null, globals);
}

public Flowable ResolveFunctorArguments(Sexp exp, Frame cframe, Environment env, Globals globals)
{
// A null check result means exp is not headed by Epair.
Sexp genSymb01 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.Epair);
if(!(genSymb01 == null)) {
{
return EvaluateArgumentList(((Compound)genSymb01).cdr, cframe, env, globals); 
} } else {
{
return KStream.theEmptyStream;
} }

}

public Flowable EvaluateArgumentList(Compound exp, Frame cframe, Environment env, Globals globals)
{
// An empty argument list cannot match, so it yields the empty stream.
if(!(exp == Compound.nil)) {
{
Flowable genSymb30 = ResolveFunctorHead(exp.car, cframe, env, globals);
// Each frame produced for the first FunType is passed, with the remaining arguments, to call label
// 0, which matches the second FunType.
return genSymb30.flatmap(new GenericInternalFunction(this, 0, new object[] { exp.cdr, env, globals })); 
} } else {
{
return KStream.theEmptyStream;
} }

}

public Flowable EvaluateSingleArgument(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The remainder must hold exactly one element, the second FunType form.
if(exp != Compound.nil && exp.cdr == Compound.nil) {
{
return ResolveTailExpression(exp.car, cframe, env, globals); 
} } else {
{
return KStream.theEmptyStream;
} }

}

public Flowable ResolveTailExpression(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Sexp genSymb01 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunType);
if(!(genSymb01 == null)) {
{
return ParseTwoBindings(((Compound)genSymb01).cdr, cframe, env, globals); 
} } else {
{
return KStream.theEmptyStream;
} }

}

public Flowable ParseTwoBindings(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The second FunType must carry exactly two parts, bound to NewRetType and NewArgsTypes on top of
// the frame from the first form.
if(exp.Length() == 2) {
{
cframe = cframe.addBinding(new Binding(Symbols.NewRetType, exp.car)); 
exp = exp.cdr; 
cframe = cframe.addBinding(new Binding(Symbols.NewArgsTypes, exp.car)); 
exp = exp.cdr; 
return cframe; 
} } else {
{
return KStream.theEmptyStream;
} }

}

public Flowable ResolveFunctorHead(Sexp exp, Frame cframe, Environment env, Globals globals)
{
Sexp genSymb01 = WfeHelper.wfeFunctorCheckExpression(exp, Symbols.FunType);
if(!(genSymb01 == null)) {
{
return ParseTwoBindingsAlt(((Compound)genSymb01).cdr, cframe, env, globals); 
} } else {
{
return KStream.theEmptyStream;
} }

}

public Flowable ParseTwoBindingsAlt(Compound exp, Frame cframe, Environment env, Globals globals)
{
// The first FunType's two parts are bound to RetType and ArgsTypes.
if(exp.Length() == 2) {
{
cframe = cframe.addBinding(new Binding(Symbols.RetType, exp.car)); 
exp = exp.cdr; 
cframe = cframe.addBinding(new Binding(Symbols.ArgsTypes, exp.car)); 
exp = exp.cdr; 
return cframe; 
} } else {
{
return KStream.theEmptyStream;
} }

}

public Flowable ParseTwoFrameBinding(Compound exp, Environment env, Globals globals)
{
Frame c1 = PairFrame.nil;
// Needs exactly two arguments, bound to Key and TypeSlot.
if(exp.Length() == 2) {
{
c1 = c1.addBinding(new Binding(Symbols.Key, exp.car)); 
exp = exp.cdr; 
c1 = c1.addBinding(new Binding(Symbols.TypeSlot, exp.car)); 
exp = exp.cdr; 
return c1; 
} } else {
{
return KStream.theEmptyStream;
} }

}

public Flowable EvaluateEmptyBinding(Environment env, Globals globals)
{
// Stores Key and TypeSlot with the result of calling Variant with no arguments as the third value.
return env.lookupVariable(Symbols.PpinfoPutType).apply(
    env.lookupVariable(Symbols.Key).crossCons(
        env.lookupVariable(Symbols.TypeSlot).crossCons(
            env.lookupVariable(Symbols.Variant).apply(Compound.nil, null, globals).crossCons((Flowable)Compound.nil))),
    null, globals);
}

/// <summary>
/// Continuation used by flatmap in EvaluateArgumentList; state holds the remaining arguments,
/// environment and globals in that order, and arg is the frame built so far.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg)
{
Flowable genSymb29 = null;
switch(label){
case 0:
{
    genSymb29 = EvaluateSingleArgument((Compound)(state[0]), (Frame)(arg), (Environment)(state[1]), (Globals)(state[2]));
}
break;
}
return genSymb29;
}
public int closureid = 0;
public LetFormClosure(int cid, Environment env, Globals globals) : base(env)
{
this.closureid = cid;
}
/// <summary>
/// Each case binds head only through its parser; a successful parse evaluates the body in env
/// adjoined with the parsed frame.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
Flowable genSymb30 = null;
Flowable head = null;
switch(closureid){
case 3:
{
    head = ParseValueFrame(args, env, globals);
    if(head != KStream.theEmptyStream) {
	{
	genSymb30 = EvaluateValueBody(env.adjoin((Frame)(head.getHead())), globals);
	} }
}
break;
case 2:
{
    head = ParseNameFrame(args, env, globals);
    if(head != KStream.theEmptyStream) {
	{
	genSymb30 = EvaluateNameBody(env.adjoin((Frame)(head.getHead())), globals);
	} }
}
break;
case 1:
{
    head = ParseFourBindings(args, env, globals);
    if(head != KStream.theEmptyStream) {
	{
	genSymb30 = EvaluateFourBindings(env.adjoin((Frame)(head.getHead())), globals);
	} }
}
break;
case 0:
{
    head = ParseTwoFrameBinding(args, env, globals);
    if(head != KStream.theEmptyStream) {
	{
	genSymb30 = EvaluateEmptyBinding(env.adjoin((Frame)(head.getHead())), globals);
	} }
}
break;
default:
    break;
}
// When parsing fails, the outcome depends on exp: CallxOperator gives no solutions, any other
// symbol is returned as is, and anything else raises OutOfTheLanguageException.
if(head != KStream.theEmptyStream) {
	{
	}
} else if(exp == Symbols.CallxOperator) {
{
    genSymb30 = KStream.theEmptyStream;
} } else if(exp is SymbolAtom) {
{
    genSymb30 = exp;
} } else {
{
    throw new OutOfTheLanguageException(exp);
} }

return genSymb30;
}
public override ClosureAtom getcopy(Environment env)
{
// Globals is passed as null because the constructor does not use it.
return new LetFormClosure(closureid, env, null);
}
}
}
