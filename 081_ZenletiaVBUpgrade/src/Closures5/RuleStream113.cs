/*
 * Runs one of four fixed procedure calls, chosen by closureid, but only when it is called with no
 * arguments. Each ApplyInteger helper looks up the procedure variable in an extended environment.
 * It applies that procedure to a cached two-element list: the EmptyStringAtom constant followed by
 * one integer atom. A non-empty argument list marks the call as failed, and the fallback at the
 * end of apply then returns exp or rejects it.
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
public class RuleStream113:ClosureAtom {
/// <summary>
/// The four helpers differ only in their integer atom and cache slot. The procedure is looked up at
/// call time, so whatever env binds then is what gets applied.
/// </summary>
public Flowable ApplyInteger451(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot16659;
// The list is built on first use and kept in its AtomConstants slot, so later calls reuse the same
// Compound.
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer451Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot16659 = call; };
return procedure.apply(call,null,globals);
}
public Flowable ApplyInteger450(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot6652;
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer450Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot6652 = call; };
return procedure.apply(call,null,globals);
}
public Flowable ApplyInteger449(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot16647;
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer449Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot16647 = call; };
return procedure.apply(call,null,globals);
}
public Flowable ApplyInteger448(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot6642;
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer448Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot6642 = call; };
return procedure.apply(call,null,globals);
}

/// <summary>
/// Chooses the branch in apply: 3 runs 451, 2 runs 450, 1 runs 449 and 0 runs 448. Any other value
/// leaves both result and status null, so apply returns null.
/// </summary>
public int closureid=0;
public RuleStream113( int cid, Environment env, Globals globals ) : base(env) {
closureid = cid;
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null;
Flowable status=null;
switch(closureid) {
// This is a reference comparison with Compound.nil, so only the empty list runs the call. The new
// frame comes from PairFrame.nil.
case 3 : if((args == Compound.nil)==true){
result = ApplyInteger451( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
case 2 : if((args == Compound.nil)==true){
result = ApplyInteger450( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
case 1 : if((args == Compound.nil)==true){
result = ApplyInteger449( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
case 0 : if((args == Compound.nil)==true){
result = ApplyInteger448( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
}
// Only a rejected argument list sets status. A NilSymbol exp yields the empty stream, any other
// symbol is returned unchanged, and anything else throws OutOfTheLanguageException.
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
/// The copy keeps closureid and binds the given environment. Passing null globals is harmless
/// because the constructor ignores that parameter.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new RuleStream113 (this.closureid,env,null);
}
}
}
