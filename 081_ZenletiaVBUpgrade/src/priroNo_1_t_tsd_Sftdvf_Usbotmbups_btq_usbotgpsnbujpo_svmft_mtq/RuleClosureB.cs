/*
 * Holds a second group of four one-argument rules with the same dispatch as RuleClosureA. Only the
 * SerializableMarker values used in each tail differ. Each rule matches a list of exactly one
 * element, binds it to XSymbol, and reports through the EwiLog procedure. It then answers with the
 * IdKeyword procedure applied to a cached one-element list.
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
[Serializable] public class RuleClosureB : ClosureAtom{
/// <summary>
/// Selects the rule. Values outside 0 to 3 fall through the switch, and apply then returns null
/// without running the fallback.
/// </summary>
public int closureid = 0;
public RuleClosureB(int cid, Environment env, Globals globals) : base(env){
closureid = cid;
}

/// <summary>
/// exp is consulted only when the head fails to match; on a match the tail's result is returned
/// regardless of exp.
/// </summary>
public override Flowable apply(Compound args, Flowable exp,Globals globals){
Flowable result = null; 
Flowable temp_result = null; 
switch(closureid){
case 3: 
			
		temp_result = BindHead3((Compound)args, env, globals);
		
		// Reference test against the empty-stream sentinel that every BindHead returns on failure.
		if(temp_result != KStream.theEmptyStream){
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

// temp_result is null for an unknown closureid, so this fallback is skipped in that case too.
if(temp_result == KStream.theEmptyStream){
if(exp == SymbolCatalog.CallXOperatorSymbol){
						result = KStream.theEmptyStream;
					}else{
					if(exp is SymbolAtom){
						result = exp;
						
					}else{					
						// Reached for a failed match when exp is neither CallXOperatorSymbol nor a
						// SymbolAtom, such as a compound expression.
						throw new OutOfTheLanguageException(exp);
					}
				}
			
};
return result;
}






/// <summary>
/// The test rejects both an empty list and one with a non-nil cdr. Only (x) passes, and the frame
/// then holds the single binding XSymbol = x.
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
// The EwiLog call is forced to completion before IdKeyword runs, so its logging effects come
// first. The stream it returns is not used.
env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)SerializableMarker.m243970).crossCons(((Sexp)SerializableMarker.z1243971).crossCons((Flowable)Compound.nil)))), null,globals).forceAllSolutions();
			// The null check builds the list once, then stores it in the shared static field for
			// reuse by later calls.
			return (((Flowable)env.lookupVariable(SymbolCatalog.IdKeyword).apply(SerializableMarker.m243972!=null? SerializableMarker.m243972: SerializableMarker.m243972=new Compound(SerializableMarker.m243970,Compound.nil), null,(Globals)globals)));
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
// RunTail2, RunTail1 and RunTail0 all put m243950 second in the log list.
env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)SerializableMarker.m243962).crossCons(((Sexp)SerializableMarker.m243950).crossCons((Flowable)Compound.nil)))), null,globals).forceAllSolutions();
			return (((Flowable)env.lookupVariable(SymbolCatalog.IdKeyword).apply(SerializableMarker.z1243963!=null? SerializableMarker.z1243963: SerializableMarker.z1243963=new Compound(SerializableMarker.m243962,Compound.nil), null,(Globals)globals)));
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
env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)SerializableMarker.m243956).crossCons(((Sexp)SerializableMarker.m243950).crossCons((Flowable)Compound.nil)))), null,globals).forceAllSolutions();
			return (((Flowable)env.lookupVariable(SymbolCatalog.IdKeyword).apply(SerializableMarker.z1243957!=null? SerializableMarker.z1243957: SerializableMarker.z1243957=new Compound(SerializableMarker.m243956,Compound.nil), null,(Globals)globals)));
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
env.lookupVariable(SymbolCatalog.EwiLog).apply((env.lookupVariable(SymbolCatalog.UndeclaredConstantLog).crossCons(((Sexp)SerializableMarker.z1243949).crossCons(((Sexp)SerializableMarker.m243950).crossCons((Flowable)Compound.nil)))), null,globals).forceAllSolutions();
			return (((Flowable)env.lookupVariable(SymbolCatalog.IdKeyword).apply(SerializableMarker.z1243951!=null? SerializableMarker.z1243951: SerializableMarker.z1243951=new Compound(SerializableMarker.z1243949,Compound.nil), null,(Globals)globals)));
} 



/// <summary>
/// The copy shares no state with this instance besides the closureid value.
/// </summary>
public override ClosureAtom getcopy(Environment env){ 
    return new RuleClosureB(this.closureid, env, null); 
}
};}
