/*
 * Holds four zero-argument closures that share one class and are told apart by closureid. On a
 * call with the empty argument list, apply extends the captured environment and calls a helper.
 * The helper applies the procedure variable to a list of the EmptyStringAtom constant and one
 * integer atom between 452 and 455. On any other argument list, apply falls back on exp to decide
 * the result.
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
public class RuleStream114:ClosureAtom {
/// <summary>
/// Each helper resolves the procedure variable in env on every call and passes null as the
/// procedure's own exp argument.
/// </summary>
public Flowable ApplyInteger455(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot16681;
// The list is built lazily: a null slot means first use, and after that the stored Compound is
// returned each time.
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer455Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot16681 = call; };
return procedure.apply(call,null,globals);
}
public Flowable ApplyInteger454(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot6674;
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer454Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot6674 = call; };
return procedure.apply(call,null,globals);
}
public Flowable ApplyInteger453(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot16669;
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer453Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot16669 = call; };
return procedure.apply(call,null,globals);
}
public Flowable ApplyInteger452(Environment env, Globals globals ) {
Flowable procedure = env.lookupVariable(SymbolTable4.ProcedureVariable);
Compound call = AtomConstants.CompoundSlot6664;
if (call == null) { call = new Compound((Sexp)AtomConstants.EmptyStringAtom,new Compound((Sexp)AtomConstants.Integer452Atom,(Compound)Compound.nil)); AtomConstants.CompoundSlot6664 = call; };
return procedure.apply(call,null,globals);
}

/// <summary>
/// Mapping in apply: 3 to 455, 2 to 454, 1 to 453, 0 to 452. An id outside 0 to 3 matches no case
/// and apply returns null.
/// </summary>
public int closureid=0;
public RuleStream114( int cid, Environment env, Globals globals ) : base(env) {
closureid = cid;
}
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable result = null;
Flowable status=null;
switch(closureid) {
// Arguments count as absent only when args is the very Compound.nil instance. The environment
// gains the frame that PairFrame.nil.getHead yields before the lookup.
case 3 : if((args == Compound.nil)==true){
result = ApplyInteger455( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
case 2 : if((args == Compound.nil)==true){
result = ApplyInteger454( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
case 1 : if((args == Compound.nil)==true){
result = ApplyInteger453( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
case 0 : if((args == Compound.nil)==true){
result = ApplyInteger452( env.adjoin((Frame)(object)PairFrame.nil.getHead()), globals );
}else{
status = KStream.theEmptyStream;
} break;
}
// status is only ever set to the empty stream, by a rejected argument list. Then a NilSymbol exp
// gives the empty stream, another SymbolAtom is passed through, and any other value throws.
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
/// Rebinds the same closure id to another environment. The constructor never stores globals, so
/// null is harmless here.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return new RuleStream114 (this.closureid,env,null);
}
}
}
