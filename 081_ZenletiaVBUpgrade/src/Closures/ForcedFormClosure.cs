/*
 * Binds symbols from VbSymbolRegistry into a Kablok environment through five pairs of classes,
 * each a type constructor and a closure class. A static DefineXForm call builds the constructor,
 * whose own constructor binds its type symbol (RescueVbFileAccess or RescueVbFileMode) to itself;
 * DefineXForm then binds the given functor to the same instance. When execbody runs on an
 * environment that is not yet initialized, the constructor registers two closures there: id 0
 * under LPrint and id 1 under ResTo. A closure's apply handles only an empty argument list: id 0
 * returns a fixed BasicKeywords constant, and id 1 calls whatever the environment binds to the
 * pair's arrow symbol. Any other arguments fall through to a check on exp that returns the empty
 * stream, returns exp itself, or throws. The pairs differ only in those symbols and constants.
 */
using System;
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
namespace Zenletia.VBUpgrade.Closures
{
/// <summary>
/// Closure registered by ForcedFormConstructor.execbody. Its closureid selects the branch of apply:
/// 0 returns ForcedConstant and 1 delegates to the procedure bound to VbAccessWriteArrow.
/// </summary>
[System.Serializable]
public class  ForcedFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Looks VbAccessWriteArrow up in the environment it receives, which apply builds by adjoining a
/// frame to the closure's own environment. It applies the value found to Compound.nil with a null
/// exp and returns that call's result unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyForcedLookup ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{ 
return env.lookupVariable( VbSymbolRegistry.VbAccessWriteArrow ).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null , globals
)
 ; 
}
 /// <summary>
 /// Ignores both parameters. Case 0 of apply still builds an adjoined environment to pass in, but
 /// the result is always BasicKeywords.ForcedConstant.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetForcedConstant ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{ 
return BasicKeywords.ForcedConstant; 
}

/// <summary>
/// Selects the branch of apply. execbody only ever creates ids 0 and 1. Any other value matches no
/// case and leaves stream and something null; null is not the empty stream, so apply returns null.
/// </summary>
public int closureid = 0;
 /// <summary>
 /// Passes env to the ClosureAtom base, and apply later reads it as env. globals is accepted but
 /// not stored, which is why getcopy can pass null for it.
 /// </summary>
 public  ForcedFormClosure ( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env)
{ 
closureid = cid;
}

 /// <summary>
 /// Worked case for id 0: apply(Compound.nil, anything, g) sets stream to PairFrame.nil and
 /// something to ForcedConstant. Because stream is then not the empty stream, the exp checks are
 /// skipped and ForcedConstant is returned. With any other args, stream becomes the empty stream
 /// and the result depends only on exp.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// something holds the value returned at the end.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable something= null;
// stream is used only as a marker: PairFrame.nil when the args were the empty list,
// KStream.theEmptyStream when they were not, and null for an unknown id.
Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream= null;
// Each test stores a negation and then branches on its negation. So every "if
// (!localBooleanResult)" below runs when the tested equality or type check held.
System.Boolean localBooleanResult;
switch (closureid)
{
case 1:
// The comparison is by reference through Object casts. Only the shared Compound.nil instance
// counts as no arguments; any other Compound instance takes the else branch.
localBooleanResult = !((Object) args == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!localBooleanResult) {
// The head of PairFrame.nil, cast to Frame, is adjoined to the captured environment. The
// environment returned by adjoin is what ApplyForcedLookup looks the arrow up in.
stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
something = ApplyForcedLookup(
env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead() ),
globals
 );
}  else
{
// Non-empty argument lists are not handled by this case. Setting the empty-stream marker hands the
// decision to the exp checks after the switch.
stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;

// Same shape as case 1, but the adjoined environment goes to GetForcedConstant, which ignores it.
case 0:
localBooleanResult = !((Object) args == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!localBooleanResult) {
stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
something = GetForcedConstant(
env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead() ),
globals
 );
}  else
{
stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;

}
// Runs for every id, but exp only matters when a case set the empty-stream marker. For id 1, a
// looked-up result that is itself the empty stream is still returned as is, because only stream is
// tested here.
localBooleanResult = !((Object) stream == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!localBooleanResult) {
// Identity comparison with VbSymbolRegistry.CallXOperator. When exp is that exact object, the
// result is the empty stream rather than an error.
localBooleanResult = !((Object) exp == (Object) VbSymbolRegistry.CallXOperator);
if (!localBooleanResult) {
something = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else
{
// Any other SymbolAtom is returned as the result itself, without being looked up.
localBooleanResult = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if (!localBooleanResult) {
something = exp;
}  else
{
// Any exp that is neither CallXOperator nor a SymbolAtom, null included, raises
// OutOfTheLanguageException carrying that exp.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
}
}
}
return something;
}

 /// <summary>
 /// Produces a closure with the same closureid bound to a different environment. globals is null
 /// because the constructor does not keep it.
 /// </summary>
 public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
{ return new ForcedFormClosure( closureid , env , null); }

}

/// <summary>
/// Type constructor that passes VbAccessWrite to its TypeConstructor base and sets its type to
/// RescueVbFileAccess. It installs ForcedFormClosure instances into an environment and matches only
/// the empty expression.
/// </summary>
[System.Serializable]
public class  ForcedFormConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
 /// <summary>
 /// One call makes two bindings in env. The constructor first binds RescueVbFileAccess to the new
 /// instance, then functor is bound to that same instance, and defineVariable's result is returned.
 /// </summary>
 public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineForcedForm ( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
{ 
return env.defineVariable( functor , new ForcedFormConstructor ( env, globals));
}

/// <summary>
/// Checks and registers on the env passed here, not on the stored env field, and the two closures
/// capture this env as well.
/// </summary>
public override void execbody ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Because of this guard, calling execbody on an environment that is already initialized registers
// nothing.
if (!env.IsInitialized() )
{
// Id 0 under LPrint returns ForcedConstant when called with an empty argument list.
env.defineMethod( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.LPrint , new Zenletia.VBUpgrade.Closures.ForcedFormClosure( 0,env, globals ))
; 
// Id 1 under ResTo calls the VbAccessWriteArrow binding when called with an empty argument list.
env.defineMethod( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.ResTo , new Zenletia.VBUpgrade.Closures.ForcedFormClosure( 1,env, globals ))
; 
}
}

/// <summary>
/// Returns PairFrame.nil only when exp compares == to Compound.nil. Anything else gives
/// KStream.theEmptyStream, the same no-match marker that apply uses. env and globals are unused.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame something= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return something;

}  else
{

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

 /// <summary>
 /// Steps run in this order: the base receives VbAccessWrite, the env and globals fields are set,
 /// type is set, and finally e binds RescueVbFileAccess to this instance. So that binding exists
 /// before DefineForcedForm binds the functor.
 /// </summary>
 public ForcedFormConstructor ( Zenletia.Kablok.Runtime.evaluator.environments.Environment e , Zenletia.Kablok.Runtime.evaluator.Globals g ) : base (Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbAccessWrite)
{
env = e;
globals = g;
// EvaluatedFormConstructor and ConsFormConstructor also set type to RescueVbFileAccess and bind
// that same symbol in the environment they are given.
type   =   Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileAccess  ;
(e).defineVariable( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileAccess , this)
; 
}

}

/// <summary>
/// Has the same dispatch as ForcedFormClosure. Id 0 returns EvaluatedConstant and id 1 delegates to
/// the procedure bound to VbAccessReadArrow.
/// </summary>
[System.Serializable]
public class  EvaluatedFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// The value bound to VbAccessReadArrow is applied to Compound.nil with a null exp, in the
/// environment adjoined by apply.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyEvaluatedLookup ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{ 
return env.lookupVariable( VbSymbolRegistry.VbAccessReadArrow ).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null , globals
)
 ; 
}
 /// <summary>
 /// Returns BasicKeywords.EvaluatedConstant whatever environment apply adjoins for it.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetEvaluatedConstant ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{ 
return BasicKeywords.EvaluatedConstant; 
}

/// <summary>
/// Only 0 and 1 are created by EvaluatedFormConstructor. Other values make apply return null.
/// </summary>
public int closureid = 0;
 public  EvaluatedFormClosure ( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env)
{ 
closureid = cid;
}

 /// <summary>
 /// Worked case for id 1 with args Compound.nil: stream becomes PairFrame.nil and something becomes
 /// the VbAccessReadArrow call's result, which is returned directly. With non-nil args and exp a
 /// SymbolAtom other than CallXOperator, exp itself is returned.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable something= null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream= null;
System.Boolean localBooleanResult;
switch (closureid)
{
case 1:
// Reference test against the single Compound.nil instance.
localBooleanResult = !((Object) args == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!localBooleanResult) {
stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
something = ApplyEvaluatedLookup(
env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead() ),
globals
 );
}  else
{
// The empty-stream marker sends control to the exp checks below.
stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;

case 0:
localBooleanResult = !((Object) args == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!localBooleanResult) {
stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
something = GetEvaluatedConstant(
env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead() ),
globals
 );
}  else
{
stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;

}
// Taken only after a case saw non-empty arguments.
localBooleanResult = !((Object) stream == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!localBooleanResult) {
// Reference match on CallXOperator yields the empty stream.
localBooleanResult = !((Object) exp == (Object) VbSymbolRegistry.CallXOperator);
if (!localBooleanResult) {
something = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else
{
localBooleanResult = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if (!localBooleanResult) {
something = exp;
}  else
{
// Non-symbol exp values, including null, end evaluation with OutOfTheLanguageException.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
}
}
}
return something;
}

 /// <summary>
 /// Copies keep closureid and take the new environment. globals is not carried over.
 /// </summary>
 public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
{ return new EvaluatedFormClosure( closureid , env , null); }

}

/// <summary>
/// Constructor that passes VbAccessRead to its base and sets its type to RescueVbFileAccess. It
/// installs EvaluatedFormClosure under LPrint and ResTo.
/// </summary>
[System.Serializable]
public class  EvaluatedFormConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
 /// <summary>
 /// Binds functor to the new instance after that instance's constructor has already bound
 /// RescueVbFileAccess in env.
 /// </summary>
 public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineEvaluatedForm ( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
{ 
return env.defineVariable( functor , new EvaluatedFormConstructor ( env, globals));
}

public override void execbody ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// No registration happens on an environment that reports IsInitialized.
if (!env.IsInitialized() )
{
// Id 0 gives EvaluatedConstant.
env.defineMethod( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.LPrint , new Zenletia.VBUpgrade.Closures.EvaluatedFormClosure( 0,env, globals ))
; 
// Id 1 delegates to VbAccessReadArrow.
env.defineMethod( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.ResTo , new Zenletia.VBUpgrade.Closures.EvaluatedFormClosure( 1,env, globals ))
; 
}
}

/// <summary>
/// Returns PairFrame.nil for Compound.nil and the empty stream for any other exp.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame something= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return something;

}  else
{

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

 /// <summary>
 /// Stores e and g, then binds RescueVbFileAccess in e to this instance during construction.
 /// </summary>
 public EvaluatedFormConstructor ( Zenletia.Kablok.Runtime.evaluator.environments.Environment e , Zenletia.Kablok.Runtime.evaluator.Globals g ) : base (Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbAccessRead)
{
env = e;
globals = g;
type   =   Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileAccess  ;
(e).defineVariable( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileAccess , this)
; 
}

}

/// <summary>
/// Has the same dispatch as ForcedFormClosure. Id 0 returns ConsConstant and id 1 delegates to the
/// procedure bound to VbAccessReadWriteArrow.
/// </summary>
[System.Serializable]
public class  ConsFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// The VbAccessReadWriteArrow binding is applied to Compound.nil with a null exp.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyConsLookup ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{ 
return env.lookupVariable( VbSymbolRegistry.VbAccessReadWriteArrow ).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null , globals
)
 ; 
}
 /// <summary>
 /// Always returns BasicKeywords.ConsConstant.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetConsConstant ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{ 
return BasicKeywords.ConsConstant; 
}

public int closureid = 0;
 public  ConsFormClosure ( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env)
{ 
closureid = cid;
}

 /// <summary>
 /// Returns ConsConstant or the arrow call's result for an empty argument list. Otherwise it
 /// returns the empty stream for CallXOperator or exp for a SymbolAtom, and throws for anything
 /// else.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable something= null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream= null;
System.Boolean localBooleanResult;
switch (closureid)
{
case 1:
// Only the shared Compound.nil instance is treated as the empty argument list.
localBooleanResult = !((Object) args == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!localBooleanResult) {
stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
something = ApplyConsLookup(
env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead() ),
globals
 );
}  else
{
stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;

case 0:
localBooleanResult = !((Object) args == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!localBooleanResult) {
stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
something = GetConsConstant(
env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead() ),
globals
 );
}  else
{
stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;

}
// Skipped when either case matched the empty argument list.
localBooleanResult = !((Object) stream == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!localBooleanResult) {
localBooleanResult = !((Object) exp == (Object) VbSymbolRegistry.CallXOperator);
if (!localBooleanResult) {
something = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else
{
// A SymbolAtom that is not CallXOperator is returned unchanged.
localBooleanResult = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if (!localBooleanResult) {
something = exp;
}  else
{
// Thrown for every other exp, including null.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
}
}
}
// Null when closureid is neither 0 nor 1.
return something;
}

 /// <summary>
 /// New closure with the same id over the supplied environment.
 /// </summary>
 public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
{ return new ConsFormClosure( closureid , env , null); }

}

/// <summary>
/// Constructor that passes VbAccessReadWrite to its base and sets its type to RescueVbFileAccess.
/// It installs ConsFormClosure instances.
/// </summary>
[System.Serializable]
public class  ConsFormConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
 /// <summary>
 /// Makes two bindings in env: RescueVbFileAccess during construction, then functor.
 /// </summary>
 public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineConsForm ( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
{ 
return env.defineVariable( functor , new ConsFormConstructor ( env, globals));
}

public override void execbody ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Guarded by IsInitialized, so repeated calls on an initialized environment add nothing.
if (!env.IsInitialized() )
{
// Id 0 under LPrint yields ConsConstant.
env.defineMethod( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.LPrint , new Zenletia.VBUpgrade.Closures.ConsFormClosure( 0,env, globals ))
; 
// Id 1 under ResTo calls the VbAccessReadWriteArrow binding.
env.defineMethod( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.ResTo , new Zenletia.VBUpgrade.Closures.ConsFormClosure( 1,env, globals ))
; 
}
}

/// <summary>
/// Matches only Compound.nil, returning PairFrame.nil; any other exp gets the empty stream.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame something= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return something;

}  else
{

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

 /// <summary>
 /// Binding RescueVbFileAccess to this is the last step, after type has been set.
 /// </summary>
 public ConsFormConstructor ( Zenletia.Kablok.Runtime.evaluator.environments.Environment e , Zenletia.Kablok.Runtime.evaluator.Globals g ) : base (Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbAccessReadWrite)
{
env = e;
globals = g;
type   =   Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileAccess  ;
(e).defineVariable( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileAccess , this)
; 
}

}

/// <summary>
/// Has the same dispatch as ForcedFormClosure. Id 0 returns QuoteConstant and id 1 delegates to the
/// procedure bound to VbModeRandomArrow.
/// </summary>
[System.Serializable]
public class  QuoteFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Applies the VbModeRandomArrow binding to Compound.nil with a null exp and returns its result
/// unchanged.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyQuoteLookup ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{ 
return env.lookupVariable( VbSymbolRegistry.VbModeRandomArrow ).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null , globals
)
 ; 
}
 /// <summary>
 /// Always returns BasicKeywords.QuoteConstant.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetQuoteConstant ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{ 
return BasicKeywords.QuoteConstant; 
}

public int closureid = 0;
 public  QuoteFormClosure ( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env)
{ 
closureid = cid;
}

 /// <summary>
 /// Only an empty argument list produces QuoteConstant or the arrow call's result. Other arguments
 /// are resolved from exp alone.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable something= null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream= null;
System.Boolean localBooleanResult;
switch (closureid)
{
case 1:
// Reference comparison against the Compound.nil instance.
localBooleanResult = !((Object) args == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!localBooleanResult) {
stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
something = ApplyQuoteLookup(
env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead() ),
globals
 );
}  else
{
// Non-empty arguments mark the empty stream so that the exp checks run.
stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;

case 0:
localBooleanResult = !((Object) args == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!localBooleanResult) {
stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
something = GetQuoteConstant(
env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead() ),
globals
 );
}  else
{
stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;

}
// The exp checks apply only after the empty-stream marker was set.
localBooleanResult = !((Object) stream == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!localBooleanResult) {
// Reference match on CallXOperator produces the empty stream.
localBooleanResult = !((Object) exp == (Object) VbSymbolRegistry.CallXOperator);
if (!localBooleanResult) {
something = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else
{
localBooleanResult = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if (!localBooleanResult) {
// A non-operator SymbolAtom is returned as the result.
something = exp;
}  else
{
// Any other exp raises OutOfTheLanguageException.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
}
}
}
return something;
}

 /// <summary>
 /// Same closureid, new environment, globals null.
 /// </summary>
 public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
{ return new QuoteFormClosure( closureid , env , null); }

}

/// <summary>
/// Constructor that passes VbModeRandom to its base and sets its type to RescueVbFileMode rather
/// than RescueVbFileAccess. It installs QuoteFormClosure instances.
/// </summary>
[System.Serializable]
public class  QuoteFormConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
 /// <summary>
 /// Construction binds RescueVbFileMode first, then functor is bound to the same instance.
 /// </summary>
 public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineQuoteForm ( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
{ 
return env.defineVariable( functor , new QuoteFormConstructor ( env, globals));
}

public override void execbody ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Registers only on an environment that is not yet initialized.
if (!env.IsInitialized() )
{
// Id 0 returns QuoteConstant.
env.defineMethod( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.LPrint , new Zenletia.VBUpgrade.Closures.QuoteFormClosure( 0,env, globals ))
; 
// Id 1 calls the VbModeRandomArrow binding.
env.defineMethod( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.ResTo , new Zenletia.VBUpgrade.Closures.QuoteFormClosure( 1,env, globals ))
; 
}
}

/// <summary>
/// PairFrame.nil for Compound.nil; otherwise the empty stream.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame something= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return something;

}  else
{

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

 /// <summary>
 /// Stores e and g, sets type, and binds RescueVbFileMode to this instance in e.
 /// </summary>
 public QuoteFormConstructor ( Zenletia.Kablok.Runtime.evaluator.environments.Environment e , Zenletia.Kablok.Runtime.evaluator.Globals g ) : base (Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbModeRandom)
{
env = e;
globals = g;
// LambdaFormConstructor sets the same type and binds the same RescueVbFileMode symbol.
type   =   Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileMode  ;
(e).defineVariable( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileMode , this)
; 
}

}

/// <summary>
/// Has the same dispatch as ForcedFormClosure. Id 0 returns LambdaConstant and id 1 delegates to
/// the procedure bound to VbModeBinaryArrow.
/// </summary>
[System.Serializable]
public class  LambdaFormClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// The VbModeBinaryArrow binding is applied to Compound.nil with a null exp.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable ApplyLambdaLookup ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{ 
return env.lookupVariable( VbSymbolRegistry.VbModeBinaryArrow ).apply( ((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil), null , globals
)
 ; 
}
 /// <summary>
 /// Always returns BasicKeywords.LambdaConstant.
 /// </summary>
 public Zenletia.Kablok.Runtime.evaluator.streams.Flowable GetLambdaConstant ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{ 
return BasicKeywords.LambdaConstant; 
}

public int closureid = 0;
 public  LambdaFormClosure ( int cid , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals ) : base (env)
{ 
closureid = cid;
}

 /// <summary>
 /// For an empty argument list it returns LambdaConstant (id 0) or the arrow call's result (id 1).
 /// Otherwise it returns the empty stream for CallXOperator or exp for a SymbolAtom, and throws for
 /// anything else.
 /// </summary>
 public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply ( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args , Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable something= null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable stream= null;
System.Boolean localBooleanResult;
switch (closureid)
{
case 1:
// Only the shared Compound.nil instance counts as empty.
localBooleanResult = !((Object) args == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!localBooleanResult) {
stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
something = ApplyLambdaLookup(
env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead() ),
globals
 );
}  else
{
// Sets the empty-stream marker for non-empty arguments.
stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;

case 0:
localBooleanResult = !((Object) args == (Object)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!localBooleanResult) {
stream = Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
something = GetLambdaConstant(
env.adjoin( (Zenletia.Kablok.Runtime.evaluator.environments.Frame)stream.getHead() ),
globals
 );
}  else
{
stream = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;

}
// exp is only inspected after the empty-stream marker was set.
localBooleanResult = !((Object) stream == (Object) Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (!localBooleanResult) {
localBooleanResult = !((Object) exp == (Object) VbSymbolRegistry.CallXOperator);
if (!localBooleanResult) {
something = Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}  else
{
localBooleanResult = !(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if (!localBooleanResult) {
// A SymbolAtom other than CallXOperator is returned unchanged.
something = exp;
}  else
{
// Other exp values, null included, are rejected with OutOfTheLanguageException.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException( exp );
}
}
}
// Null when closureid is neither 0 nor 1.
return something;
}

 /// <summary>
 /// Copies keep closureid and use the given environment.
 /// </summary>
 public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy( Zenletia.Kablok.Runtime.evaluator.environments.Environment env )
{ return new LambdaFormClosure( closureid , env , null); }

}

/// <summary>
/// Constructor that passes VbModeBinary to its base and sets its type to RescueVbFileMode. It
/// installs LambdaFormClosure instances.
/// </summary>
[System.Serializable]
public class  LambdaFormConstructor : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.TypeConstructor
{
 /// <summary>
 /// Binds functor after construction has bound RescueVbFileMode to the same instance.
 /// </summary>
 public static Zenletia.Kablok.Runtime.evaluator.streams.Flowable DefineLambdaForm ( Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom functor , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals)
{ 
return env.defineVariable( functor , new LambdaFormConstructor ( env, globals));
}

public override void execbody ( Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
// Nothing is registered once the environment reports IsInitialized.
if (!env.IsInitialized() )
{
// Id 0 under LPrint yields LambdaConstant.
env.defineMethod( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.LPrint , new Zenletia.VBUpgrade.Closures.LambdaFormClosure( 0,env, globals ))
; 
// Id 1 under ResTo calls the VbModeBinaryArrow binding.
env.defineMethod( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.ResTo , new Zenletia.VBUpgrade.Closures.LambdaFormClosure( 1,env, globals ))
; 
}
}

/// <summary>
/// Matches only Compound.nil; every other exp gives the empty stream.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable match( Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp , Zenletia.Kablok.Runtime.evaluator.environments.Environment env , Zenletia.Kablok.Runtime.evaluator.Globals globals )
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame something= Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
if ( exp == Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) {

return something;

}  else
{

return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}

 /// <summary>
 /// Fields are set first, then type, then RescueVbFileMode is bound to this instance in e.
 /// </summary>
 public LambdaFormConstructor ( Zenletia.Kablok.Runtime.evaluator.environments.Environment e , Zenletia.Kablok.Runtime.evaluator.Globals g ) : base (Zenletia.VBUpgrade.Closures.VbSymbolRegistry.VbModeBinary)
{
env = e;
globals = g;
type   =   Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileMode  ;
(e).defineVariable( Zenletia.VBUpgrade.Closures.VbSymbolRegistry.RescueVbFileMode , this)
; 
}

}
}
