/*
 * Three closure atoms each handle four closure ids, and every id behaves the same way except for
 * the integer atom it passes on. When apply gets an empty argument list, it adjoins the head of
 * the empty pair frame to the captured environment. It then looks up the procedure variable there
 * and calls that procedure with a two-element list of the empty-string atom and an integer atom.
 * Each list is built on first use and kept in a static slot on AtomConstants, so later calls for
 * that id reuse one Compound. With non-empty arguments, apply instead returns the empty stream,
 * returns the given symbol, or throws.
 */
namespace Zenletia.VBUpgrade {
	using Kablok.Runtime;
	using Kablok.Runtime.evaluator;
	using Kablok.Runtime.evaluator.streams;
	using Kablok.Runtime.parser.sexpressions;
	using Kablok.Runtime.parser.sexpressions.atoms;
	using Kablok.Runtime.parser.sexpressions.compounds;
	using Kablok.Runtime.evaluator.environments;
	using System;
	using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
	using Zenletia.VBUpgrade;
	using Zenletia.Kablok.Runtime.evaluator;
	using Zenletia.Kablok.Runtime.evaluator.streams;
	using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
	using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
	using Object = System.Object;
	

namespace Closures5 {

/// <summary>
/// Closure whose behaviour is chosen by closureid, 0 through 3; each id is routed to exactly one of
/// the four cached helpers below.
/// </summary>
[Serializable()]
public class PairSelectorAtom : ClosureAtom
{
/// <summary>
/// The procedure is found through env, so the caller must pass an environment where the procedure
/// variable is bound; whatever that procedure's apply returns is handed back unchanged.
/// </summary>
public Flowable ApplyPairThreeCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
// Lazy cache: the first call builds the list (empty-string atom, integer atom) and stores it in
// the slot, and every later call from any instance reuses the same Compound, so mutating that
// argument list would change what all later calls pass.
if(((AtomConstants.CompoundSlot14723 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer99Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot14723 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot14723);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

/// <summary>
/// Same steps as ApplyPairThreeCached with its own slot and integer atom; each helper needs a
/// distinct slot, or two ids would share one argument list.
/// </summary>
public Flowable ApplyPairTwoCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot4716 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer98Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot4716 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot4716);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

/// <summary>
/// Same steps as the helpers above; only the cache slot and the integer atom in the second position
/// differ.
/// </summary>
public Flowable ApplyPairOneCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot14711 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer97Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot14711 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot14711);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

/// <summary>
/// Handles id 0; it has its own slot and integer atom and is otherwise identical to the other
/// helpers.
/// </summary>
public Flowable ApplyPairZeroCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot4706 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer96Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot4706 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot4706);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

/// <summary>
/// Picks the switch branch in apply. Ids outside 0 to 3 match no case, so value stays null, the
/// fallback is skipped and apply returns null.
/// </summary>
public int closureid = 0;
/// <summary>
/// Only the id and the environment, which is handed to ClosureAtom, are kept by this constructor.
/// </summary>
public PairSelectorAtom(int cid, Environment env, Globals globals):
	base(env)
{
closureid = cid;
}

/// <summary>
/// Empty args (Compound.nil) run the procedure call for this id, and non-empty args fall through to
/// the checks after the switch. Example: with closureid 2 and args equal to nil, the result is
/// whatever ApplyPairTwoCached returns; with closureid 2, non-empty args and exp equal to
/// NilSymbol, the result is the empty stream.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
bool test_0;
		Flowable s = null;
Flowable value = null;
// value records which path ran: PairFrame.nil after the procedure call, or the empty stream as a
// marker that args were non-empty.
switch (closureid) {
case 3:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
// PairFrame.nil is cast back to PairFrame to reach getHead, and that frame is adjoined to the
// captured env before the helper looks up the procedure in the result.
s = ApplyPairThreeCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
// The empty stream here is only a marker tested after the switch, not yet the result.
value = ((Flowable ) KStream.theEmptyStream);
}
break;
case 2:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyPairTwoCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
case 1:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyPairOneCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
case 0:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyPairZeroCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
}
// Only the non-empty-args path reaches these checks, because value is PairFrame.nil after a
// procedure call and s then keeps the helper's result.
test_0 = ((value != KStream.theEmptyStream));
if (!(test_0)) {
// When exp is NilSymbol, the result is the empty stream.
test_0 = ((exp != SymbolTable4.NilSymbol));
if (!(test_0)) {
s = ((Flowable) KStream.theEmptyStream);
} else {
// Any other symbol is returned as it is, and an exp that is not a SymbolAtom raises
// OutOfTheLanguageException.
test_0 = ((exp is SymbolAtom));
if (!(test_0)) {
throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
} else {
s = exp;
}
}
}
return s;
}

/// <summary>
/// Builds a new closure with the same id bound to the given environment and leaves this instance
/// and its environment as they were.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new PairSelectorAtom(closureid, env, null);
}
}// class PairSelectorAtom

/// <summary>
/// Same dispatch, marker and fallback logic as PairSelectorAtom, but with its own four cache slots
/// and integer atoms, so the two classes never share an argument list.
/// </summary>
[Serializable()]
public class PairDispatchAtom : ClosureAtom
{
/// <summary>
/// Looks up the procedure in env and applies it to the cached list for id 3, creating and storing
/// that list only when its slot is still null.
/// </summary>
public Flowable ApplyDispatchThreeCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot14701 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer95Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot14701 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot14701);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

/// <summary>
/// Same caching pattern for id 2, using a slot and an integer atom of its own.
/// </summary>
public Flowable ApplyDispatchTwoCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot4694 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer94Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot4694 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot4694);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

public Flowable ApplyDispatchOneCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot14689 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer93Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot14689 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot14689);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

public Flowable ApplyDispatchZeroCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot4684 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer92Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot4684 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot4684);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

/// <summary>
/// Selects the helper in apply; an id outside 0 to 3 makes apply return null.
/// </summary>
public int closureid = 0;
public PairDispatchAtom(int cid, Environment env, Globals globals):
	base(env)
{
closureid = cid;
}

/// <summary>
/// An empty argument list triggers the procedure call for the current id; any other argument list
/// goes to the exp checks at the end.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
bool test_0;
		Flowable s = null;
Flowable value = null;
switch (closureid) {
case 3:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyDispatchThreeCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
case 2:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyDispatchTwoCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
case 1:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyDispatchOneCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
case 0:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyDispatchZeroCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
}
// Reached for non-empty args only. exp equal to NilSymbol yields the empty stream, a symbol is
// returned unchanged, and anything else throws.
test_0 = ((value != KStream.theEmptyStream));
if (!(test_0)) {
test_0 = ((exp != SymbolTable4.NilSymbol));
if (!(test_0)) {
s = ((Flowable) KStream.theEmptyStream);
} else {
test_0 = ((exp is SymbolAtom));
if (!(test_0)) {
throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
} else {
s = exp;
}
}
}
return s;
}

/// <summary>
/// The copy keeps closureid, so it dispatches to the same helper while looking the procedure up in
/// the new environment.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new PairDispatchAtom(closureid, env, null);
}
}// class PairDispatchAtom

/// <summary>
/// Third variant with the same structure, again with separate cache slots and integer atoms for ids
/// 0 to 3.
/// </summary>
[Serializable()]
public class PairFilterAtom : ClosureAtom
{
/// <summary>
/// The procedure must be bound in env. The list for id 3 is built once, stored in its slot and
/// reused on every later call.
/// </summary>
public Flowable ApplyFilterThreeCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot14679 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer91Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot14679 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot14679);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

public Flowable ApplyFilterTwoCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot4672 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer90Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot4672 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot4672);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

public Flowable ApplyFilterOneCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot14667 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer89Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot14667 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot14667);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

public Flowable ApplyFilterZeroCached(Environment env, Globals globals)
{
Flowable procedure = env.lookupVariable(((SymbolAtom) SymbolTable4.ProcedureVariable));
Compound cachedArgs = ((Compound) null);
if(((AtomConstants.CompoundSlot4662 == null))) {
cachedArgs = ((new Compound(((Sexp) AtomConstants.EmptyStringAtom), ((new Compound(((Sexp) AtomConstants.Integer88Atom), ((Compound) Compound.nil)))))));
AtomConstants.CompoundSlot4662 = ((Compound) cachedArgs);
}
else {
cachedArgs = ((Compound) AtomConstants.CompoundSlot4662);
}
return procedure.apply(cachedArgs, ((Flowable) null), globals);
}

/// <summary>
/// Drives the switch in apply; unmatched ids give a null result.
/// </summary>
public int closureid = 0;
public PairFilterAtom(int cid, Environment env, Globals globals):
	base(env)
{
closureid = cid;
}

/// <summary>
/// Runs the procedure only when args is Compound.nil and otherwise resolves the result from exp.
/// Example: closureid 0 with an empty args calls ApplyFilterZeroCached, whose cached list is
/// created on that first call if its slot is null.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals)
{
bool test_0;
		Flowable s = null;
Flowable value = null;
switch (closureid) {
case 3:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyFilterThreeCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
case 2:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyFilterTwoCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
case 1:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyFilterOneCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
case 0:
test_0 = ((args != Compound.nil));
if (!(test_0)) {
value = ((Flowable ) PairFrame.nil);
s = ApplyFilterZeroCached(((Environment) env.adjoin(((Frame) ((PairFrame) value).getHead()))), globals);
} else {
value = ((Flowable ) KStream.theEmptyStream);
}
break;
}
// After a procedure call value is PairFrame.nil, so this branch is skipped and the helper's result
// is returned.
test_0 = ((value != KStream.theEmptyStream));
if (!(test_0)) {
test_0 = ((exp != SymbolTable4.NilSymbol));
if (!(test_0)) {
s = ((Flowable) KStream.theEmptyStream);
} else {
test_0 = ((exp is SymbolAtom));
if (!(test_0)) {
throw new Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
} else {
s = exp;
}
}
}
return s;
}

/// <summary>
/// Returns a fresh PairFilterAtom with the same id over env; later calls share the cached argument
/// lists because the slots are static.
/// </summary>
public override ClosureAtom getcopy(Environment env)
{
return new PairFilterAtom(closureid, env, null);
}
}// class PairFilterAtom
}
}
