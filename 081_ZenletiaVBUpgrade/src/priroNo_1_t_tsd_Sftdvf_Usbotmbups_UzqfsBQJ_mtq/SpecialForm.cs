/*
 * Implements five small closures as one ClosureAtom subclass, with closureid choosing which one
 * apply runs. For each call, apply first checks the argument count through a Bind method that
 * builds a frame of parameters. It then runs the matching body in the closure's environment
 * adjoined with that frame. Closure 0 stores a flag that closure 1 reads to pick the table it
 * looks a key up in. Closure 2 searches a table segment by creating closure 3 over its own
 * environment, so closure 3 reads and updates the same K and Res. A call whose arguments don't fit
 * returns the empty stream or the expression itself, or throws.
 */
using System;
namespace Zenletia.VBUpgrade.priroNo_1_t_tsd_Sftdvf_Usbotmbups_UzqfsBQJ_mtq
{
[System.Serializable]
public class SpecialForm : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
BindArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Bindings go into a fresh empty frame rather than into env, so apply can adjoin the frame onto
// the closure's environment afterwards.
Zenletia.Kablok.Runtime.evaluator.environments.Frame nenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// True only for exactly one argument: (a) binds X to a, while () fails the first test and (a b)
// has a non-nil cdr, so both return the empty stream, which apply treats as a mismatch.
if( !(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{
	nenv = nenv.addBinding
		(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolX,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return nenv;
    }
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
ReadArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Closure 4's body returns whatever its single argument was, so the closure acts as identity.
return (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.SymbolX);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
BindPair(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame nenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Closure 2 takes exactly two arguments: (k seg) yields a frame binding K to k and TableSeg to
// seg, and any other length returns the empty stream.
if( exp.Length()==2 )
{
	nenv = nenv.addBinding
		(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolK,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    // Step to the second argument before binding TableSeg.
    exp = exp.cdr;
	nenv = nenv.addBinding
		(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.TableSeg,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    exp = exp.cdr;
    return nenv;
    }
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
/// <summary>
/// Closure 2's body starts Res at nil and forces each call to completion for its effect on Res.
/// Closure 3 is built over this same env so that its ApplyStep reads and sets the Res and K this
/// call sees.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
RunLoop(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)env.defineVariable(SymbolCatalog.Res,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)).forceAllSolutions();


// Holds the negation of IsNull(TableSeg): FALSE when the segment is null, TRUE otherwise. When it
// is FALSE, the ternary below yields TRUE without calling IterSegment, so a null segment leaves
// Res at nil.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultFunc4;
// Any head other than Globals.FALSE counts as true, so any non-FALSE answer from IsNull is treated
// as null.
if((object)env.lookupVariable(SymbolCatalog.IsNull).apply(
	env.lookupVariable(SymbolCatalog.TableSeg).crossCons
	(
	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	
		,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
    		globals).getHead()!=(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE) { Zenletia.Kablok.Runtime.evaluator.streams.Flowable tempVarresultFunc4 = Zenletia.Kablok.Runtime.evaluator.Globals.FALSE;resultFunc4 = tempVarresultFunc4;} else resultFunc4 = Zenletia.Kablok.Runtime.evaluator.Globals.TRUE;
((object)resultFunc4.getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE?Zenletia.Kablok.Runtime.evaluator.Globals.TRUE:
(env.lookupVariable(SymbolCatalog.IterSegment).apply(
	(	new SpecialForm(3,env,globals)
	).crossCons
	(
	env.lookupVariable(SymbolCatalog.TableSeg).crossCons
	(
	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	
		,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
    		globals)))
	.forceAllSolutions();


    // Read back after the forced IterSegment call: nil if no step changed it, otherwise the last
    // value closure 3 stored.
    return env.lookupVariable(SymbolCatalog.Res);
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
BindOperand(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Closure 3 binds its single argument to T; K and Res come from the environment of the closure 2
// call that created it.
Zenletia.Kablok.Runtime.evaluator.environments.Frame nenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if( !(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{
	nenv = nenv.addBinding
		(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolT,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return nenv;
    }
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
ApplyStep(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Closure 3's body returns nil and leaves Res alone once IsNull calls Res non-null; while Res is
// still null it sets Res to GetHash(K, T). Example: if GetHash gives a null result for t1 and h
// for t2, calls with t1, t2 and t3 leave Res at h, so the first non-null hit is kept.
return (((object)env.lookupVariable(SymbolCatalog.IsNull).apply(
	env.lookupVariable(SymbolCatalog.Res).crossCons
	(
	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)
	
		,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
    		globals).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? (Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil:
	env.setVariable(SymbolCatalog.Res,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)env.lookupVariable(SymbolCatalog.GetHash).apply(
	env.lookupVariable(SymbolCatalog.SymbolK).crossCons
	(
	env.lookupVariable(SymbolCatalog.SymbolT).crossCons
	(
	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	
		,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
    		globals))));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
BindTarget(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame nenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Closure 1 takes the key K as its single argument.
if( !(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{
	nenv = nenv.addBinding
		(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolK,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return nenv;
    }
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
SelectBranch(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Closure 1's body looks K up with GetFromHashtableSeg in Source when IsLookingForPrimitiveSymb is
// FALSE, and in Primitives for any other value. Its result therefore depends on what closure 0
// last stored in that flag.
return (((object)env.lookupVariable(SymbolCatalog.IsLookingForPrimitiveSymb).getHead()==(object)Zenletia.Kablok.Runtime.evaluator.Globals.FALSE? env.lookupVariable(SymbolCatalog.GetFromHashtableSeg).apply(
	env.lookupVariable(SymbolCatalog.SymbolK).crossCons
	(
	env.lookupVariable(SymbolCatalog.SymbolSource).crossCons
	(
	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	
		,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
    		globals):
	env.lookupVariable(SymbolCatalog.GetFromHashtableSeg).apply(
	env.lookupVariable(SymbolCatalog.SymbolK).crossCons
	(
	env.lookupVariable(SymbolCatalog.SymbolPrimitives).crossCons
	(
	(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil))
	
		,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)null,
    		globals)));
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
BindTest(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,
 Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame nenv = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Closure 0 binds its single argument to V.
if( !(((object)exp == (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || ((object)exp.cdr != (object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil)) )
{
	nenv = nenv.addBinding
		(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(SymbolCatalog.SymbolV,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
    return nenv;
    }
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable
StoreTest(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,
 Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// Closure 0's body stores V as IsLookingForPrimitiveSymb, the flag SelectBranch tests, and returns
// what setVariable returns.
return env.setVariable(SymbolCatalog.IsLookingForPrimitiveSymb,env.lookupVariable(SymbolCatalog.SymbolV));
}

/// <summary>
/// Selects the closure that apply runs, matching the case labels 0 to 4 in its switch.
/// </summary>
public int closureid = 0;
/// <summary>
/// The globals argument is not stored; only the id and the captured environment are kept.
/// </summary>
public SpecialForm (int cid, Zenletia.Kablok.Runtime.evaluator.environments.Environment env, Zenletia.Kablok.Runtime.evaluator.Globals globals) : base (env)
{
closureid = cid;
}

public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args, Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp, Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable resultado = null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable constraintResult = null;

// Each case pairs a Bind method with its body, and the body runs in env adjoined with the frame
// taken from the head of the bind result. An id with no case leaves both locals null, so the
// fallback below is skipped and null is returned.
switch(closureid) {
case 3:
 constraintResult = BindOperand(args,env,globals);
 if(constraintResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	resultado = ApplyStep(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)constraintResult.getHead()),globals);
}
 break;
case 4:
 constraintResult = BindArgument(args,env,globals);
 if(constraintResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	resultado = ReadArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)constraintResult.getHead()),globals);
}
 break;
case 2:
 constraintResult = BindPair(args,env,globals);
 if(constraintResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	resultado = RunLoop(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)constraintResult.getHead()),globals);
}
 break;
case 1:
 constraintResult = BindTarget(args,env,globals);
 if(constraintResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	resultado = SelectBranch(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)constraintResult.getHead()),globals);
}
 break;
case 0:
 constraintResult = BindTest(args,env,globals);
 if(constraintResult != Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
	resultado = StoreTest(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)constraintResult.getHead()),globals);
}
 break;
}

// Reached on an argument mismatch. An exp equal to CallXOperator gives the empty stream, any other
// SymbolAtom is returned unchanged, and anything else raises OutOfTheLanguageException.
if(constraintResult == Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream) {
if(exp == SymbolCatalog.CallXOperator){
 resultado = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
 } else if(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom)
 {
 resultado = exp;
 } else throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
    return resultado;
}

public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
// A copy keeps the same closureid but captures the given environment; passing null for globals has
// no effect because the constructor does not store it.
return new SpecialForm(closureid,env,null);
}
}
}
