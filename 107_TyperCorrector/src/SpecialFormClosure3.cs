/*
 * Implements four closure bodies chosen by closureid. Each body matches its argument list against
 * a fixed shape, binds the parts in a new frame, and evaluates in the closure environment extended
 * by that frame. Id 3 takes one argument and yields FALSE. Id 2 takes a list of types and wraps a
 * result derived from them through KeywordClass, or calls KeywordUnresolved. Id 0 returns its
 * single argument, and id 1 takes two or more names and chooses the next GetCommonAncestor1 call.
 * Conditions in id 1 are evaluated as streams and continued through call.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;

namespace TyperCorrector
{
	/// <summary>
	/// Each instance runs the one body its closureid selects; getcopy keeps that id but binds a new
	/// environment.
	/// </summary>
	[Serializable]
	public class SpecialFormClosure3 : ClosureAtom {	public Flowable BindFirstArgument(Compound exp, Environment env, Globals globals)
	{
		// Matches exactly one argument. Nil args, or a tail after the first element, give the
		// empty stream, which apply treats as no match; for (x) the frame binds S to x.
		Frame cframe = PairFrame.nil;
		if((exp==Compound.nil||(!(exp.cdr==Compound.nil))))
		{return KStream.theEmptyStream;
		}
		else
		{cframe=cframe.addBinding(new Binding(TyperCorrector.SymbolCatalog.S,(Flowable) exp.car));
		return cframe;
		}
	}
	/// <summary>
	/// Body of closure 3, which gives FALSE whatever S holds.
	/// </summary>
	public Flowable ReturnFalse(Environment env, Globals globals)
	{return Globals.FALSE;
	}
	/// <summary>
	/// Matches the same one-argument shape as BindFirstArgument but binds Types.
	/// </summary>
	public Flowable BindSecondArgument(Compound exp, Environment env, Globals globals)
	{Frame cframe = PairFrame.nil;
	if((exp==Compound.nil||(!(exp.cdr==Compound.nil))))
	{return KStream.theEmptyStream;
	}
	else
	{cframe=cframe.addBinding(new Binding(TyperCorrector.SymbolCatalog.Types,(Flowable) exp.car));
	return cframe;
	}
	}
	public Flowable Evaluate(Environment env, Globals globals)
	{return EvaluateCore(env,globals);
	}
	/// <summary>
	/// Passes the one-element list (Types) to TypesToNames, then appends that result to nil so its
	/// elements become GetCommonAncestor1's arguments, and keeps the head of what that call
	/// returns.
	/// </summary>
	public Flowable EvaluateCore(Environment env, Globals globals)
	{Sexp exps = env.lookupVariable(TyperCorrector.SymbolCatalog.GetCommonAncestor1).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.TypesToNames).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.Types).crossCons(Compound.nil),null,globals).crossAppend(Compound.nil),null,globals).getHead();
	Flowable result = null;
	Frame cframe = PairFrame.nil;
	// CheckAtEnd matches only nil, so a nil outcome leads to KeywordUnresolved called with no
	// arguments.
	if((result=CheckAtEnd(exps,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
	{env=env.adjoin((Frame)(object)result.getHead());
	return env.lookupVariable(TyperCorrector.SymbolCatalog.KeywordUnresolved).apply(Compound.nil,null,globals);
	}
	else
	{if((result=BindResult(exps,PairFrame.nil,env,globals))!=KStream.theEmptyStream)
	{env=env.adjoin((Frame)(object)result.getHead());
	return env.lookupVariable(TyperCorrector.SymbolCatalog.KeywordClass).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.Eval).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.AmpType).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.Result).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(TyperCorrector.SymbolCatalog.TyperEnv).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(TyperCorrector.SymbolCatalog.ArrowStar).apply(Compound.nil,null,globals).crossCons(Compound.nil)),null,globals);
	}
	else
	{throw new OutOfTheLanguageException(TyperCorrector.ComAtomTable.MatchCaseDirective);
	}
	}
	}
	/// <summary>
	/// Binds Result to expr without any test, so this match never gives the empty stream.
	/// </summary>
	public Flowable BindResult(Sexp expr, Frame cframe, Environment env, Globals globals)
	{cframe=cframe.addBinding(new Binding(TyperCorrector.SymbolCatalog.Result,(Flowable) expr));
	return cframe;
	}
	/// <summary>
	/// Succeeds with the given frame only when expr is nil.
	/// </summary>
	public Flowable CheckAtEnd(Sexp expr, Frame cframe, Environment env, Globals globals)
	{if(!(expr==Compound.nil))
	{return KStream.theEmptyStream;
	}
	return cframe;
	}
	/// <summary>
	/// Needs at least two arguments. For (A B C D) it binds Name1=A, Name2=B and RestNames to a
	/// segment over (C D); (A) or nil gives the empty stream.
	/// </summary>
	public Flowable BindTwoArguments(Compound exp, Environment env, Globals globals)
	{Frame cframe = PairFrame.nil;
	if(exp!=Compound.nil)
	{cframe=cframe.addBinding(new Binding(TyperCorrector.SymbolCatalog.Name1,(Flowable) exp.car));
	exp=exp.cdr;
	}
	else
	{return KStream.theEmptyStream;
	}
	if(exp!=Compound.nil)
	{cframe=cframe.addBinding(new Binding(TyperCorrector.SymbolCatalog.Name2,(Flowable) exp.car));
	exp=exp.cdr;
	}
	else
	{return KStream.theEmptyStream;
	}
	return BindSegment(exp,exp,cframe,env,globals);
	}
	/// <summary>
	/// The segment covers whatever follows Name2, which may be nil.
	/// </summary>
	public Flowable BindSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
	{return cframe=cframe.addBinding(new Binding(TyperCorrector.SymbolCatalog.RestNames,(Flowable) new SegmentAtom(exp,Compound.nil)));
	}
	/// <summary>
	/// If null? of Name1, or failing that of Name2, is not FALSE, the result is nil. Otherwise
	/// TyperClassExtends of Name2 and Name1 is evaluated in ExternalParentEnv. A non-FALSE result
	/// calls GetCommonAncestor1 on Name1 plus RestNames, dropping Name2. A FALSE result calls it on
	/// the evaluated GetAncestor of Name1, then Name2 and RestNames. For names A B C this gives (A
	/// C) or (ancestor-of-A B C).
	/// </summary>
	public Flowable ReduceIf(Environment env, Globals globals)
	{return env.lookupVariable(TyperCorrector.SymbolCatalog.IsNull).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.Name1).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this,1,new object[]{env,globals})).getHead()!=Globals.FALSE?Compound.nil:env.lookupVariable(TyperCorrector.SymbolCatalog.Eval).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.TyperClassExtends).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.Name2).crossCons(env.lookupVariable(TyperCorrector.SymbolCatalog.Name1).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(TyperCorrector.SymbolCatalog.ExternalParentEnv).crossCons(Compound.nil)),null,globals).getHead()==Globals.FALSE?Globals.TRUE.getHead()==Globals.FALSE?Globals.FALSE:env.lookupVariable(TyperCorrector.SymbolCatalog.GetCommonAncestor1).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.Eval).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.GetAncestor).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.Name1).crossCons(Compound.nil),null,globals).crossCons(env.lookupVariable(TyperCorrector.SymbolCatalog.ExternalParentEnv).crossCons(Compound.nil)),null,globals).crossCons(env.lookupVariable(TyperCorrector.SymbolCatalog.Name2).crossCons(env.lookupVariable(TyperCorrector.SymbolCatalog.RestNames).crossAppend(Compound.nil))),null,globals):env.lookupVariable(TyperCorrector.SymbolCatalog.GetCommonAncestor1).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.Name1).crossCons(env.lookupVariable(TyperCorrector.SymbolCatalog.RestNames).crossAppend(Compound.nil)),null,globals);
	}
	/// <summary>
	/// Continuation of the Name1 null test (label 1). FALSE goes on to test Name2 and any other
	/// constant is returned unchanged, so together they form an or; a symbolic value cannot be
	/// decided and throws.
	/// </summary>
	public Flowable ReduceDisjunct(Sexp arg, Environment env, Globals globals)
	{if(arg.symbolicP())
	{throw new UnknownErrorException("Condition not reducible to constant");
	}
	if(arg==Globals.FALSE)
	{return env.lookupVariable(TyperCorrector.SymbolCatalog.IsNull).apply(env.lookupVariable(TyperCorrector.SymbolCatalog.Name2).crossCons(Compound.nil),null,globals).flatmap(new GenericInternalFunction(this,0,new object[]{env,globals}));
	}
	else
	{return arg;
	}
	}
	/// <summary>
	/// Continuation of the Name2 null test (label 0), passing the constant through and throwing on
	/// symbolic values.
	/// </summary>
	public Flowable ReduceConstant(Sexp arg, Environment env, Globals globals)
	{if(arg.symbolicP())
	{throw new UnknownErrorException("Condition not reducible to constant");
	}
	if(arg==Globals.FALSE)
	{return Globals.FALSE;
	}
	else
	{return arg;
	}
	}
	/// <summary>
	/// Matches exactly one argument and binds it to Name1; closure 0 returns that value.
	/// </summary>
	public Flowable BindFirstOperand(Compound exp, Environment env, Globals globals)
	{Frame cframe = PairFrame.nil;
	if(!(exp==Compound.nil||(!(exp.cdr==Compound.nil))))
	{cframe=cframe.addBinding(new Binding(TyperCorrector.SymbolCatalog.Name1,(Flowable) exp.car));
	return cframe;
	}
	else
	{return KStream.theEmptyStream;
	}
	}
	public Flowable LookupFirstOperand(Environment env, Globals globals)
	{return env.lookupVariable(TyperCorrector.SymbolCatalog.Name1);
	}
	/// <summary>
	/// Ids 0 to 3 are handled; any other id leaves exps and result null, so apply returns null.
	/// </summary>
	public int closureid=0;
	/// <summary>
	/// Only env reaches the base and globals is not stored, so apply and call receive it on each
	/// invocation.
	/// </summary>
	public SpecialFormClosure3(int cid, Environment env, Globals globals):base(env){	this.closureid=cid;
	}
	/// <summary>
	/// exp is the calling expression. It decides whether closure 1 defers through a stream and what
	/// a failed match returns.
	/// </summary>
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{Flowable result = null;
	Flowable exps = null;
	switch(closureid)
	{case 3:	exps=BindFirstArgument(args,env,globals);
	if(exps!=KStream.theEmptyStream)
	{	result=ReturnFalse(env.adjoin((Frame)(object)exps.getHead()),globals);
	}
	break;
	case 2:	exps=BindSecondArgument(args,env,globals);
	if(exps!=KStream.theEmptyStream)
	{	result=Evaluate(env.adjoin((Frame)(object)exps.getHead()),globals);
	}
	break;
	case 1:	exps=BindTwoArguments(args,env,globals);
	// Under CallXOperator the frame stream is flatmapped through call label 2, not reduced at
	// once, so the caller gets a stream back.
	if(exps!=KStream.theEmptyStream)
	{if(exp!=TyperCorrector.SymbolCatalog.CallXOperator)
	{	result=ReduceIf(env.adjoin((Frame)(object)exps.getHead()),globals);
	}
	else
	{	result=exps.flatmap(new GenericInternalFunction(this,2,new object[]{globals}));
	}
	}
	break;
	case 0:	exps=BindFirstOperand(args,env,globals);
	if(exps!=KStream.theEmptyStream)
	{	result=LookupFirstOperand(env.adjoin((Frame)(object)exps.getHead()),globals);
	}
	break;
	}
	// A failed match gives the empty stream under CallXOperator, the expression itself when it is
	// a symbol, and an OutOfTheLanguageException otherwise.
	if(exps==KStream.theEmptyStream)
	{if(exp==TyperCorrector.SymbolCatalog.CallXOperator)
	{	result=KStream.theEmptyStream;
	}
	else if(exp is SymbolAtom)
	{	result=exp;
	}
	else
	{throw new OutOfTheLanguageException(exp);
	}
	}
	return result;
	}
	public override ClosureAtom getcopy(Environment env)
	{return new SpecialFormClosure3(closureid,env,null);
	}
	
	/// <summary>
	/// Runs continuations built with GenericInternalFunction. Label 2 carries {globals}, and labels
	/// 1 and 0 carry {env, globals}.
	/// </summary>
	public override Flowable call(int label, object[] state, Sexp arg)
	{	Flowable result = null;
	switch(label)
	{
	// Adjoins the matched frame to this closure's env and stores it in the shared static
	// addjoinresult before reducing.
	case 2:Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult=env.adjoin((Frame)(object)arg.getHead());
	result=ReduceIf(Zenletia.Kablok.Runtime.evaluator.streams.InternalFunction.addjoinresult,(Globals)state[0]);
	break;
	case 1:result=ReduceDisjunct(arg,(Environment)state[0],(Globals)state[1]);
	break;
	case 0:result=ReduceConstant(arg,(Environment)state[0],(Globals)state[1]);
	break;
	}
	return result;
	}
	}
}
