/*
 * Dispatches by closureid to one of four helpers, each applying the environment's procedure
 * variable to a cached pair list of the EmptyStringAtom constant and an integer atom from 456 to
 * 459. A helper runs only when apply receives exactly Compound.nil as its arguments. Otherwise the
 * result comes from exp: the empty stream for the nil symbol, exp itself for other symbols, or an
 * OutOfTheLanguageException.
 */
using System;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.evaluator.streams;

namespace Zenletia.VBUpgrade.Closures5 {
[Serializable]
public class RuleStream115:ClosureAtom {
/// <summary>
/// The procedure is not captured. It is looked up in the environment that apply has just extended,
/// so an inner binding would take precedence.
/// </summary>
public Flowable ApplyInteger459(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot16703;
// On first call the list is built and saved in its AtomConstants slot. Each later call finds the
// slot set and skips construction.
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer459Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot16703 = call; };
return procedure.apply(call,null,globals);
}
public Flowable ApplyInteger458(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot6696;
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer458Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot6696 = call; };
return procedure.apply(call,null,globals);
}
public Flowable ApplyInteger457(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot16691;
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer457Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot16691 = call; };
return procedure.apply(call,null,globals);
}
public Flowable ApplyInteger456(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot6686;
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer456Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot6686 = call; };
return procedure.apply(call,null,globals);
}

/// <summary>
/// Ids 3, 2, 1 and 0 select the 459, 458, 457 and 456 helpers. No default case exists, so other ids
/// return null.
/// </summary>
public int closureid=0;
public RuleStream115( int cid, Environment env, Globals globals ) : base(env) {
closureid = cid;
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null;
Flowable status=null;
switch(closureid) {
// Every case makes the same check and differs only in its helper. A non-nil args sets status
// instead of calling.
case 3 : if((args == Compound.nil)==true){
result = ApplyInteger459( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
case 2 : if((args == Compound.nil)==true){
result = ApplyInteger458( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
case 1 : if((args == Compound.nil)==true){
result = ApplyInteger457( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
case 0 : if((args == Compound.nil)==true){
result = ApplyInteger456( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
}
// Only a rejected argument list reaches this fallback. For example, a symbol exp other than
// NilSymbol is returned as the result, while a non-symbol exp throws.
if (status == KStream.theEmptyStream) {
if(exp == SymbolTable4.NilSymbol) {
result = KStream.theEmptyStream;
} else if(exp is SymbolAtom) {
result = exp;
} else {
throw new OutOfTheLanguageException(exp);
}
}
return result;
}
/// <summary>
/// Produces the same closure over a new environment; globals goes in as null and the constructor
/// does not keep it.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new RuleStream115 (this.closureid,env,null);
}
}
}
