/*
 * Runs one of four one-argument rules, chosen by closureid. apply hands the argument list to the
 * matching BindHead, which either binds XSymbol to the single argument in a new frame or signals
 * no match with the shared empty stream. On a match, the frame is adjoined to the captured
 * environment and the matching RunTail logs through EwiLog, then returns what IdKeyword yields. On
 * no match, the result depends on what exp is.
 */
using System;

using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.evaluator;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_btq_usbotgpsnbujpo_svmft_mtq{
[Serializable] public class RuleClosureA : ClosureAtom{
/// <summary>
/// Only 0 to 3 have a case; any other value matches none, leaves both locals in apply null, and
/// apply returns null.
/// </summary>
public int closureid = 0;
/// <summary>
/// globals is not stored, so getcopy can pass null for it.
/// </summary>
public RuleClosureA(int cid, Environment env, Globals globals) : base(env){
closureid = cid;
}

public override Flowable apply(Compound args, Flowable exp,Globals globals){
Flowable result = null; 
Flowable temp_result = null; 
switch(closureid){
case 3: 
			
		temp_result = BindHead3((Compound)args, env, globals);
		
		// No match is signalled by the single KStream.theEmptyStream object, so this compares
		// references.
		if(temp_result != KStream.theEmptyStream){
			// Adjoining the bound frame lets the tail see XSymbol in the environment it looks
			// EwiLog and IdKeyword up in.
			result = RunTail3((env.adjoin(((Frame)temp_result.getHead())) ), globals);;
		}
		
		
break;
case 2: 
			
		temp_result = BindHead2((Compound)args, env, globals);
		
		if(temp_result != KStream.theEmptyStream){
			result = RunTail2((env.adjoin(((Frame)temp_result.getHead())) ), globals);;
		}
		
		
break;
case 1: 
			
		temp_result = BindHead1((Compound)args, env, globals);
		
		if(temp_result != KStream.theEmptyStream){
			result = RunTail1((env.adjoin(((Frame)temp_result.getHead())) ), globals);;
		}
		
		
break;
case 0: 
			
		temp_result = BindHead0((Compound)args, env, globals);
		
		if(temp_result != KStream.theEmptyStream){
			result = RunTail0((env.adjoin(((Frame)temp_result.getHead())) ), globals);;
		}
		
		
break;
};

// Only a failed head match gets here. For example, args (a b) fails because its cdr is not nil.
if(temp_result == KStream.theEmptyStream){
// A CallXOperatorSymbol exp yields the empty stream (no solution), any other symbol is returned as
// is, and anything else throws.
if(exp == SymbolCatalog.CallXOperatorSymbol){
						result = KStream.theEmptyStream;
					}else{
					if(exp is SymbolAtom){
						result = exp;
						
					}else{					
						throw new OutOfTheLanguageException(exp);
					}
				}
			
};
return result;
}






/// <summary>
/// Accepts exactly one argument: (a) gives a frame binding XSymbol to a, while nil or (a b) gives
/// the empty stream. All four BindHead methods here share this body.
/// </summary>
public Flowable BindHead3(Compound exp, Environment env, Globals globals){
Frame result = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
	{
		result = result.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
		return result;
}
else{
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};
}

public Flowable RunTail3(Environment env, Globals globals){
// Builds the three-element list (UndeclaredConstantLog value, marker, marker) and applies EwiLog
// to it. forceAllSolutions drives the call, and its result is dropped.
env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)SerializableMarker.m243998).crossCons(((Sexp)SerializableMarker.m243984).crossCons((Flowable)Compound.nil)))), null,globals).forceAllSolutions();
			// The one-element argument is built on first use and cached in a static
			// SerializableMarker field, so later calls from any instance pass the same Compound.
			return (((Flowable)env.lookupVariable(SymbolCatalog.IdKeyword).apply(SerializableMarker.z1243999!=null? SerializableMarker.z1243999: SerializableMarker.z1243999=new Compound(SerializableMarker.m243998,Compound.nil), null,(Globals)globals)));
} 



public Flowable BindHead2(Compound exp, Environment env, Globals globals){
Frame result = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
	{
		result = result.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
		return result;
}
else{
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};
}

public Flowable RunTail2(Environment env, Globals globals){
// Same steps as RunTail3 with other markers.
env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)SerializableMarker.m243990).crossCons(((Sexp)SerializableMarker.m243984).crossCons((Flowable)Compound.nil)))), null,globals).forceAllSolutions();
			return (((Flowable)env.lookupVariable(SymbolCatalog.IdKeyword).apply(SerializableMarker.z1243991!=null? SerializableMarker.z1243991: SerializableMarker.z1243991=new Compound(SerializableMarker.m243990,Compound.nil), null,(Globals)globals)));
} 



public Flowable BindHead1(Compound exp, Environment env, Globals globals){
Frame result = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
	{
		result = result.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
		return result;
}
else{
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};
}

public Flowable RunTail1(Environment env, Globals globals){
env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)SerializableMarker.z1243983).crossCons(((Sexp)SerializableMarker.m243984).crossCons((Flowable)Compound.nil)))), null,globals).forceAllSolutions();
			return (((Flowable)env.lookupVariable(SymbolCatalog.IdKeyword).apply(SerializableMarker.z1243985!=null? SerializableMarker.z1243985: SerializableMarker.z1243985=new Compound(SerializableMarker.z1243983,Compound.nil), null,(Globals)globals)));
} 



public Flowable BindHead0(Compound exp, Environment env, Globals globals){
Frame result = PairFrame.nil;
if(!(exp == Compound.nil || exp.cdr != Compound.nil))
	{
		result = result.addBinding(new Binding(SymbolCatalog.XSymbol, (Flowable)exp.car));
		return result;
}
else{
	return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
};
}

public Flowable RunTail0(Environment env, Globals globals){
env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)SerializableMarker.z1243977).crossCons(((Sexp)SerializableMarker.z1243971).crossCons((Flowable)Compound.nil)))), null,globals).forceAllSolutions();
			return (((Flowable)env.lookupVariable(SymbolCatalog.IdKeyword).apply(SerializableMarker.m243978!=null? SerializableMarker.m243978: SerializableMarker.m243978=new Compound(SerializableMarker.z1243977,Compound.nil), null,(Globals)globals)));
} 



/// <summary>
/// Keeps closureid but captures the given environment.
/// </summary>
public override ClosureAtom getcopy(Environment env){ 
    return new RuleClosureA(this.closureid, env, null); 
}
};}
