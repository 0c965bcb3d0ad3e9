/*
 * Exposes four object and variable-info lookups as one closure type, with the id given at
 * construction selecting the lookup that apply runs. Each lookup first matches a one-argument list
 * into a fresh frame binding TheInstance or TheProxy, then evaluates with that frame adjoined to
 * the closure's environment. Instance branches guard the Vbsld converter with a call to Null,
 * while proxy branches build a VBSLD object from the proxy's int value. A failed match falls back
 * on the calling expression.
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
public class VarInfoClosure : ClosureAtom
{
	
	/// <summary>
	/// Chooses the branch: 3 is an object from an instance, 2 is an object from a proxy, 1 is var
	/// info from an instance and 0 is var info from a proxy. A value outside 0–3 makes apply return
	/// null.
	/// </summary>
	public int closureid = 0;
	
	public VarInfoClosure(int cid, Environment env, Globals globals) : base(env)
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
				nExp = MatchObjectFromInstance(args, env, globals); 
				if (nExp != KStream.theEmptyStream)
				{
					retStream = EvalObjectFromInstance(env.adjoin((Frame) nExp.getHead()), globals);
				}
				break;
			
			case 2: 
				nExp = MatchObjectFromProxy(args, env, globals); 
				if (nExp != KStream.theEmptyStream)
				{
					retStream = EvalObjectFromProxy(env.adjoin((Frame) nExp.getHead()), globals);
				}
				break;
			
			case 1: 
				nExp = MatchVarInfoFromInstance(args, env, globals); 
				if (nExp != KStream.theEmptyStream)
				{
					retStream = EvalVarInfoFromInstance(env.adjoin((Frame) nExp.getHead()), globals);
				}
				break;
			
			case 0: 
				nExp = MatchVarInfoFromProxy(args, env, globals); 
				if (nExp != KStream.theEmptyStream)
				{
					retStream = EvalVarInfoFromProxy(env.adjoin((Frame) nExp.getHead()), globals);
				}
				break;
			
		}
		// A mismatch returns the empty stream for a Callxoperator call or the symbol itself for
		// any other symbol, and throws OutOfTheLanguageException for anything else.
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
		// The copy keeps closureid but binds to the new environment; globals is dropped because
		// the constructor does not use it.
		return new VarInfoClosure(closureid, env, null);
	}
	
	public Flowable MatchObjectFromInstance(Compound exp, Environment env, Globals globals)
	{
		Frame bindings = PairFrame.nil;
		// The list must hold exactly one element: () fails at the nil test and (a b) fails because
		// its cdr is not nil.
		if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			bindings = bindings.addBinding(new Binding(SymbolNames.TheInstance, (Flowable) exp.car));
			return bindings;
		}
		return KStream.theEmptyStream;
	} // MatchObjectFromInstance( exp, env, globals)
	
	public Flowable EvalObjectFromInstance(Environment env, Globals globals)
	{
		// For instance x, (Null x) is evaluated first; only a FALSE head lets VbsldCobject be
		// applied to (x), otherwise the empty list comes back.
		return env.lookupVariable(SymbolNames.Null).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolNames.VbsldCobject).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil), null, globals):Compound.nil;
	} // EvalObjectFromInstance( env, globals)
	
	public Flowable MatchObjectFromProxy(Compound exp, Environment env, Globals globals)
	{
		Frame bindings = PairFrame.nil;
		if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			bindings = bindings.addBinding(new Binding(SymbolNames.TheProxy, (Flowable) exp.car));
			return bindings;
		}
		return KStream.theEmptyStream;
	} // MatchObjectFromProxy( exp, env, globals)
	
	public Flowable EvalObjectFromProxy(Environment env, Globals globals)
	{
		// Converts the proxy to an int, wraps a new VBSLD.CObject built from it and applies
		// VbsldCobject to that one-element list, with no Null check.
		return env.lookupVariable(SymbolNames.VbsldCobject).apply(ImportUtils.wrapNetObject(new VBSLD.CObject(ImportUtils.unWrapAsInt(env.lookupVariable(SymbolNames.TheProxy)))).crossCons(Compound.nil), null, globals);
	} // EvalObjectFromProxy( env, globals)
	
	public Flowable MatchVarInfoFromInstance(Compound exp, Environment env, Globals globals)
	{
		Frame bindings = PairFrame.nil;
		if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			bindings = bindings.addBinding(new Binding(SymbolNames.TheInstance, (Flowable) exp.car));
			return bindings;
		}
		return KStream.theEmptyStream;
	} // MatchVarInfoFromInstance( exp, env, globals)
	
	public Flowable EvalVarInfoFromInstance(Environment env, Globals globals)
	{
		// Follows the same guard as the object branch, except that it calls VbsldCvarinfo when
		// Null answers FALSE.
		return env.lookupVariable(SymbolNames.Null).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil), null, globals).getHead() == Globals.FALSE?env.lookupVariable(SymbolNames.VbsldCvarinfo).apply(env.lookupVariable(SymbolNames.TheInstance).crossCons(Compound.nil), null, globals):Compound.nil;
	} // EvalVarInfoFromInstance( env, globals)
	
	public Flowable MatchVarInfoFromProxy(Compound exp, Environment env, Globals globals)
	{
		Frame bindings = PairFrame.nil;
		if (!(exp == Compound.nil || exp.cdr != Compound.nil))
		{
			bindings = bindings.addBinding(new Binding(SymbolNames.TheProxy, (Flowable) exp.car));
			return bindings;
		}
		return KStream.theEmptyStream;
	} // MatchVarInfoFromProxy( exp, env, globals)
	
	public Flowable EvalVarInfoFromProxy(Environment env, Globals globals)
	{
		// Builds a VBSLD.CVarInfo from the proxy's int value and passes the wrapped object to
		// VbsldCvarinfo.
		return env.lookupVariable(SymbolNames.VbsldCvarinfo).apply(ImportUtils.wrapNetObject(new VBSLD.CVarInfo(ImportUtils.unWrapAsInt(env.lookupVariable(SymbolNames.TheProxy)))).crossCons(Compound.nil), null, globals);
	} // EvalVarInfoFromProxy( env, globals)
	
}

} // namespace
