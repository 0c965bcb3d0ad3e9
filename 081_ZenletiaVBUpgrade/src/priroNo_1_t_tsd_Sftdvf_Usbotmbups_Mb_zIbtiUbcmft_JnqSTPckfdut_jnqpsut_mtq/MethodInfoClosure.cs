/*
 * Wraps one of four lookups as a closure the Kablok evaluator can apply, with the integer id given
 * at construction choosing the lookup. Each lookup is a Match step that checks the argument list
 * and binds its single element in a new frame, then an Eval step that runs with that frame
 * adjoined to the closure's environment. The instance-based Eval steps call the environment's Null
 * procedure on the bound value first and call the Vbsld converter only when the answer is FALSE.
 * If Match rejects the arguments, apply decides from the shape of the calling expression.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.kni;

namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_Mb_zIbtiUbcmft_JnqSTPckfdut_jnqpsut_mtq
{

using VBUpgrade;


[Serializable()]
public class MethodInfoClosure : ClosureAtom
{
	
	/// <summary>
	/// Chooses the branch in apply: 3 is interface info, 2 is method info from an instance, 1 is
	/// method info from a proxy and 0 is an element description. Any other value leaves nExp null,
	/// so the fallback below is skipped and apply returns null.
	/// </summary>
	public int closureid = 0;
	
	/// <summary>
	/// Globals is not stored; only the id and the environment given to the base class are kept.
	/// </summary>
	public MethodInfoClosure(int cid, Environment env, Globals globals) : base(env)
	{
		closureid = cid;
	}
	
	public override Flowable apply(Compound args, Flowable exp, Globals globals)
	{
		Flowable retStream = null;
		Flowable nExp = null;
		switch (closureid)
		{
			
			case 3: 
				nExp = MatchInterfaceInfoFromInstance(args, env, globals); 
				if (nExp != KStream.theEmptyStream)
				{
					// The head of the match result is cast to Frame and adjoined to the closure
					// environment, so TheInstance can be looked up inside Eval.
					retStream = EvalInterfaceInfoFromInstance(env.adjoin((Frame) nExp.getHead()), globals);
				}
				break;
			
			case 2: 
				nExp = MatchMethodInfoFromInstance(args, env, globals); 
				if (nExp != KStream.theEmptyStream)
				{
					retStream = EvalMethodInfoFromInstance(env.adjoin((Frame) nExp.getHead()), globals);
				}
				break;
			
			case 1: 
				nExp = MatchMethodInfoFromProxy(args, env, globals); 
				if (nExp != KStream.theEmptyStream)
				{
					retStream = EvalMethodInfoFromProxy(env.adjoin((Frame) nExp.getHead()), globals);
				}
				break;
			
			case 0: 
				nExp = MatchElemDescFromInstance(args, env, globals); 
				if (nExp != KStream.theEmptyStream)
				{
					retStream = EvalElemDescFromInstance(env.adjoin((Frame) nExp.getHead()), globals);
				}
				break;
			
		}
		// Reached when the arguments did not match: a call through Callxoperator yields the empty
		// stream, a bare symbol evaluates to itself, and anything else is rejected as outside the
		// language.
		if (nExp == KStream.theEmptyStream)
		{
			if (exp == SymbolNames.Callxoperator)
				retStream = KStream.theEmptyStream;
			else if (exp is SymbolAtom)
				retStream = exp;
			else
				throw new OutOfTheLanguageException(exp);
		}
		return retStream;
	} // apply( args, exp)

	public override ClosureAtom getcopy(Environment env)
	{
		// A copy keeps the same branch but closes over the given environment; passing null for
		// globals has no effect because the constructor ignores it.
		return new MethodInfoClosure(closureid, env, null);
	}

	public Flowable MatchInterfaceInfoFromInstance(Compound exp, Environment env, Globals globals)
	{
		Frame bindings = PairFrame.nil;
		// Accepts only a one-element list: (x) binds TheInstance to x and returns the frame, while
		// () or (x y) give the empty stream.
		if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			bindings = bindings.addBinding(new Binding(SymbolNames.TheInstance, (Flowable) exp.car));
			return bindings;
		}
		return KStream.theEmptyStream;
	} // MatchInterfaceInfoFromInstance( exp, env, globals)
	
	public Flowable EvalInterfaceInfoFromInstance(Environment env, Globals globals)
	{
		// For a bound x this applies Null to (x); if the head of that result is anything but
		// Globals.FALSE, the empty list is returned and VbsldCinterfaceinfo is never called.
		return env.lookupVariable(SymbolNames.Null).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolNames.VbsldCinterfaceinfo).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil), null, globals):Compound.nil;
	} // EvalInterfaceInfoFromInstance( env, globals)
	
	public Flowable MatchMethodInfoFromInstance(Compound exp, Environment env, Globals globals)
	{
		Frame bindings = PairFrame.nil;
		if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			bindings = bindings.addBinding(new Binding(SymbolNames.TheInstance, (Flowable) exp.car));
			return bindings;
		}
		return KStream.theEmptyStream;
	} // MatchMethodInfoFromInstance( exp, env, globals)
	
	public Flowable EvalMethodInfoFromInstance(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolNames.Null).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolNames.VbsldCmethodinfo).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil), null, globals):Compound.nil;
	} // EvalMethodInfoFromInstance( env, globals)
	
	public Flowable MatchMethodInfoFromProxy(Compound exp, Environment env, Globals globals)
	{
		Frame bindings = PairFrame.nil;
		if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			bindings = bindings.addBinding(new Binding(SymbolNames.TheProxy, (Flowable) exp.car));
			return bindings;
		}
		return KStream.theEmptyStream;
	} // MatchMethodInfoFromProxy( exp, env, globals)
	
	public Flowable EvalMethodInfoFromProxy(Environment env, Globals globals)
	{
		// Null is not consulted here: the proxy value is unwrapped as an int, used to build a
		// VBSLD.CMethodInfo, wrapped again as a .NET object and passed alone to VbsldCmethodinfo.
		return env.lookupVariable(SymbolNames.VbsldCmethodinfo).apply(ImportUtils.wrapNetObject(new VBSLD.CMethodInfo(ImportUtils.unWrapAsInt(env.lookupVariable(SymbolNames.TheProxy)))).crossCons(Compound.nil), null, globals);
	} // EvalMethodInfoFromProxy( env, globals)
	
	public Flowable MatchElemDescFromInstance(Compound exp, Environment env, Globals globals)
	{
		Frame bindings = PairFrame.nil;
		if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			bindings = bindings.addBinding(new Binding(SymbolNames.TheInstance, (Flowable) exp.car));
			return bindings;
		}
		return KStream.theEmptyStream;
	} // MatchElemDescFromInstance( exp, env, globals)
	
	public Flowable EvalElemDescFromInstance(Environment env, Globals globals)
	{
		return env.lookupVariable(SymbolNames.Null).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolNames.VbsldCelemdesc).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil), null, globals):Compound.nil;
	} // EvalElemDescFromInstance( env, globals)

}

} // namespace
