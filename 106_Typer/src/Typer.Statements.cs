/*
 * Sets up a runtime: it holds shared literal atoms, runs a fixed start-up sequence, and defines a
 * closure whose body is chosen by an integer id. ScriptInitializer.initialize runs
 * LookupRootVariable, then CreateStartStream, then one registration call per SymbolRegistry
 * symbol, and forces each returned Flowable with forceAllSolutions before the next call starts.
 * BindingClosure.apply checks the argument list against the pattern for its id. On a match it
 * adjoins the new frame to the captured environment and runs the matching body. On a failed match
 * it falls back to handling exp: it returns an empty stream, returns exp itself, or throws.
 */
using System;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.evaluator;
using Typer.priroNo_2_t_tsd_Sftdvf_Uzqfs_UMboh_UTfmfdu_mtq;

namespace Typer{
	namespace Bootstrap{



/// <summary>
/// Static literal atoms that are built once when the class is first used and shared by all readers;
/// the instance constructor sets nothing.
/// </summary>
[Serializable]
public class AtomLiterals
{
public AtomLiterals()
{
}
/// <summary>
/// The text is two quote characters, not an empty text; EmptyText below is the atom with no
/// characters.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyString=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("\"\"");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NullKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Null");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetFontKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetFont");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DefaultFontNameKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("default-font-name");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom MdiAutoShowChildrenKey=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("MDIForm-AutoShowChildren");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetTimeKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetTime");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SetDateKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("SetDate");
/// <summary>
/// Several literals end in a space, "#" or "(" as part of their text, so trimming them changes the
/// value every user of the atom sees.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom DebugAssertKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Debug.Assert ");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom RescueExpression=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Rescue-Expression");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreTranslatedExpression=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreTranslated-Exp");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PreTranslatedKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("PreTranslated");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SubscriptsKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Subscripts ");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom WriteFileKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Write #");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom PrintFileKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Print # ");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CommaSeparator=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" , ");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom NameKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Name ");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom UnlockFileKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Unlock #");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom SpaceSeparator=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(" ");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LockFileKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Lock #");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom LineInputKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Line Input #");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom InputKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Input #");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ErrorKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Error ");
/// <summary>
/// Holds the number 1 as a long integer atom, not as text.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom OneValue=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.IntegerAtom(1L);
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Close");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChDriveKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChDrive(");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom ChDirKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("ChDir(");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom BeepKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("Beep");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom CloseParen=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(")");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom Comma=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom(",");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom EmptyText=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("");
public static Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom AppActivateKeyword=new Zenletia.Kablok.Runtime.parser.sexpressions.atoms.StringAtom("AppActivate(");
/// <summary>
/// Holds null rather than Compound.nil, so code that reads this field and compares it with
/// Compound.nil gets false.
/// </summary>
public static Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound NoArguments=null;
}

/// <summary>
/// Builds the starting state of a run by calling setup routines one after another against the same
/// environment and globals.
/// </summary>
[Serializable]
public class ScriptInitializer:Zenletia.Kablok.Runtime.utils.FileBase
{
public ScriptInitializer():base()
{
}
/// <summary>
/// Runs each step eagerly: forceAllSolutions makes every step finish before the next one starts, so
/// later steps can depend on bindings made by earlier ones. Returns 1 when all steps complete. An
/// exception from any step ends the sequence.
/// </summary>
public  int initialize(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The root lookup runs first and the start stream second, before any symbol registration.
LookupRootVariable(env,globals).forceAllSolutions();
CreateStartStream(env,globals).forceAllSolutions();
// One call per symbol, each on its own class, with the same env and globals. The order of these
// lines is the order in which they run.
z127037.m27038(SymbolRegistry.AppActivateSymbol,env,globals).forceAllSolutions();
m27108.z127109(SymbolRegistry.BeepSymbol,env,globals).forceAllSolutions();
z127131.m27132(SymbolRegistry.ChDirSymbol,env,globals).forceAllSolutions();
z127157.m27158(SymbolRegistry.ChDriveSymbol,env,globals).forceAllSolutions();
z127183.m27184(SymbolRegistry.CloseSymbol,env,globals).forceAllSolutions();
// CloseSymbol is passed to two different classes, and the same is true of GetSymbol,
// MidAssignSymbol and MidBAssignSymbol, so each of these symbols goes through two setup calls.
m27206.z127207(SymbolRegistry.CloseSymbol,env,globals).forceAllSolutions();
z127233.m27234(SymbolRegistry.EraseSymbol,env,globals).forceAllSolutions();
m27264.z127265(SymbolRegistry.ErrorSymbol,env,globals).forceAllSolutions();
z127291.m27292(SymbolRegistry.GetSymbol,env,globals).forceAllSolutions();
m27322.z127323(SymbolRegistry.GetSymbol,env,globals).forceAllSolutions();
z127345.m27346(SymbolRegistry.InputSymbol,env,globals).forceAllSolutions();
m27384.z127385(SymbolRegistry.LineInputSymbol,env,globals).forceAllSolutions();
z127411.m27412(SymbolRegistry.LockSymbol,env,globals).forceAllSolutions();
z127445.m27446(SymbolRegistry.UnlockSymbol,env,globals).forceAllSolutions();
z127475.m27476(SymbolRegistry.MidAssignSymbol,env,globals).forceAllSolutions();
z127507.m27508(SymbolRegistry.MidAssignSymbol,env,globals).forceAllSolutions();
m27534.z127535(SymbolRegistry.MidBAssignSymbol,env,globals).forceAllSolutions();
z127559.m27560(SymbolRegistry.MidBAssignSymbol,env,globals).forceAllSolutions();
m27584.z127585(SymbolRegistry.NameDirectiveSymbol,env,globals).forceAllSolutions();
m27614.z127615(SymbolRegistry.PrintItemSymbol,env,globals).forceAllSolutions();
z127651.m27652(SymbolRegistry.PrintSymbol,env,globals).forceAllSolutions();
m27688.z127689(SymbolRegistry.PutSymbol,env,globals).forceAllSolutions();
z127721.m27722(SymbolRegistry.SeekSymbol,env,globals).forceAllSolutions();
z127747.m27748(SymbolRegistry.WriteSymbol,env,globals).forceAllSolutions();
z127783.m27784(SymbolRegistry.SubscriptsSymbol,env,globals).forceAllSolutions();
z127811.m27812(SymbolRegistry.PretranslatedSymbol,env,globals).forceAllSolutions();
z127839.m27840(SymbolRegistry.PretranslatedExpSymbol,env,globals).forceAllSolutions();
z127863.m27864(SymbolRegistry.RescueExpressionSymbol,env,globals).forceAllSolutions();
m27890.z127891(SymbolRegistry.VbSimplifiedInsItemSymbol,env,globals).forceAllSolutions();
m27932.z127933(SymbolRegistry.VbSimplifiedAddItemSymbol,env,globals).forceAllSolutions();
z127957.m27958(SymbolRegistry.AssertSymbol,env,globals).forceAllSolutions();
z127983.m27984(SymbolRegistry.MoveSymbol,env,globals).forceAllSolutions();
m28012.z128013(SymbolRegistry.SetDateSymbol,env,globals).forceAllSolutions();
z128037.m28038(SymbolRegistry.SetTimeSymbol,env,globals).forceAllSolutions();
z128061.m28062(SymbolRegistry.DebugPrintSymbol,env,globals).forceAllSolutions();
m28088.z128089(SymbolRegistry.DebugAssertSymbol,env,globals).forceAllSolutions();
z128115.m28116(SymbolRegistry.CcConstSymbol,env,globals).forceAllSolutions();
z128145.m28146(SymbolRegistry.CcIfSymbol,env,globals).forceAllSolutions();
z128169.m28170(SymbolRegistry.CcElsifSymbol,env,globals).forceAllSolutions();
m28192.z128193(SymbolRegistry.CcElseSymbol,env,globals).forceAllSolutions();
m28214.z128215(SymbolRegistry.CcEndIfSymbol,env,globals).forceAllSolutions();
m28236.z128237(SymbolRegistry.MdiFormAutoShowChildrenSymbol,env,globals).forceAllSolutions();
z128259.m28260(SymbolRegistry.DefaultFontNameSymbol,env,globals).forceAllSolutions();
m28282.z128283(SymbolRegistry.SetFontSymbol,env,globals).forceAllSolutions();
m28308.z128309(SymbolRegistry.NullSymbol,env,globals).forceAllSolutions();
z128331.m28332(SymbolRegistry.NullStringSymbol,env,globals).forceAllSolutions();
// The value is fixed and does not reflect what the steps did.
return 1;
}
/// <summary>
/// Forces Compound.nil and a new z127011 right away, then returns a z127025 without forcing it.
/// initialize forces that returned value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable CreateStartStream(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)new z127011(env,globals)).forceAllSolutions();
// The same env and globals are passed on, so this stream works against the environment the caller
// gave.
return new z127025(env,globals);
}
/// <summary>
/// Forces Compound.nil 22 times, then calls the value bound to SegmentSymbol in env.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupRootVariable(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
// The count is fixed at 22, and each pass forces the same nil compound.
for (int index=0;index<22;index++)
{
((Zenletia.Kablok.Runtime.parser.sexpressions.Sexp)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil).forceAllSolutions();
}
// Applies the looked-up value to an empty argument list with a null exp. If SegmentSymbol has no
// binding in env, the lookup fails here and initialize stops at its first step.
return env.lookupVariable(SymbolRegistry.SegmentSymbol).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil, null, globals);
}
}
}
}

namespace Typer{
	namespace Closures2{




/// <summary>
/// A closure atom that keeps the environment given to its constructor. The integer id decides which
/// argument pattern apply checks and which body it runs: ids 0 and 3 take exactly one argument, and
/// ids 1 and 2 take none.
/// </summary>
[Serializable]
public class BindingClosure:Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
/// <summary>
/// Chooses the branch in apply. getcopy carries it over, so a copy keeps the same behaviour.
/// </summary>
public  int closureid=0;
/// <summary>
/// globals is not stored, so callers may pass null, as getcopy does.
/// </summary>
public BindingClosure(int cid,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals):base(env)
{
closureid=cid;
}
/// <summary>
/// bindings holds either a frame from a successful match or KStream.theEmptyStream after a failed
/// one. The match body runs only when bindings is not the empty stream. Example: with id 0 and args
/// (x), a frame binding m28462 to x is built and StoreArgument runs.
/// </summary>
public override Zenletia.Kablok.Runtime.evaluator.streams.Flowable apply(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound args,Zenletia.Kablok.Runtime.evaluator.streams.Flowable exp,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.streams.Flowable result =null;
Zenletia.Kablok.Runtime.evaluator.streams.Flowable bindings =null;
bool flag =false;
switch(closureid)
{
// Matches only one argument whose value passes the z128355.m28482 type test.
case 3:
bindings=BindSingleArgument(args,env,globals);

flag=!(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (flag)
{
// The body sees the new frame adjoined to the captured env, so the bound name is visible only
// inside this call's environment.
result=EvaluateAssignment(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);

}
break;
// Matches only an empty argument list. PairFrame.nil serves as an empty frame, so the body runs in
// an env with no new bindings.
case 2:
flag=(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (flag)
{
bindings=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

result=EmptyResult(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);

}
else
{
bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
// Same pattern as id 2, but the body reads the variable z128457 instead of returning a fixed
// value.
case 1:
flag=(args==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (flag)
{
bindings=Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;

result=LookupStoredValue(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);

}
else
{
bindings=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
break;
// Matches one argument with no type test, unlike id 3.
case 0:
bindings=BindOptionalArgument(args,env,globals);

flag=!(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (flag)
{
result=StoreArgument(env.adjoin((Zenletia.Kablok.Runtime.evaluator.environments.Frame)bindings.getHead()),globals);

}
break;
}
// When the pattern failed, the result depends on exp: it is the empty stream when exp is
// z128355.z128697, exp itself when exp is a symbol atom, and an exception otherwise. Example: id 2
// called with (a) fails its match, and with exp set to a SymbolAtom it returns that symbol.
flag=(bindings==Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream);
if (flag)
{
// Reference comparison, so only that exact object counts, not an equal copy of it.
flag=(exp==z128355.z128697);
if (flag)
{
result=Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;

}
else
{
flag=(exp is Zenletia.Kablok.Runtime.parser.sexpressions.atoms.SymbolAtom);
if (flag)
{
result=exp;

}
else
{
// Any other exp, including the null that some callers pass, reaches this throw.
throw new Zenletia.Kablok.Runtime.exceptions.OutOfTheLanguageException(exp);
}
}
}
// After a successful match this is the body's result, and the fallback above is skipped.
return result;
}
/// <summary>
/// Returns a frame that binds z128355.m28480 to the only argument, or the empty stream when the
/// list is empty, has two or more items, or fails the type test.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindSingleArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// True for nil or for a list with a second element. The nil check comes first, so exp.cdr is read
// only on a non-empty compound.
bool flag=  (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!flag)
{
// The type check runs in the closure's environment and globals, not in a new frame.
flag=Zenletia.Kablok.Runtime.matcher.AMHelper.isType(z128355.m28482,exp.car,env,globals );
if (flag)
{
// Binds the argument value itself without evaluating it first.
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(z128355.m28480,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
return frame;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Calls the value of z128355.z128477 with no arguments, stores the result in z128355.z128465, then
/// reads that variable back. The setVariable call is forced before the lookup, so the read sees the
/// new value.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EvaluateAssignment(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
env.setVariable(z128355.z128465,env.lookupVariable(z128355.z128477).apply((Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound)Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil,null,globals)).forceAllSolutions();
return env.lookupVariable(z128355.z128465);
}
/// <summary>
/// Returns the same shared value for every call and does not use env.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable EmptyResult(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return x1x.z128471;
}
/// <summary>
/// Reads z128355.z128457, the same variable that StoreArgument writes. A closure with id 1 returns
/// what an id 0 call stored, provided both resolve that name to the same binding.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable LookupStoredValue(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.lookupVariable(z128355.z128457);
}
/// <summary>
/// Matches exactly one argument and binds it to z128355.m28462. Example: (5) gives a one-binding
/// frame, while () and (5 6) give the empty stream.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable BindOptionalArgument(Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound exp,Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
Zenletia.Kablok.Runtime.evaluator.environments.Frame frame =Zenletia.Kablok.Runtime.evaluator.environments.PairFrame.nil;
// Same length test as BindSingleArgument, so both patterns accept exactly one element.
bool flag=  (exp==Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil) || (exp.cdr!=Zenletia.Kablok.Runtime.parser.sexpressions.compounds.Compound.nil);
if (!flag)
{
// Any value is accepted because no type check is made here.
frame=frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(z128355.m28462,(Zenletia.Kablok.Runtime.evaluator.streams.Flowable)exp.car));
return frame;
}
else
{
return Zenletia.Kablok.Runtime.evaluator.streams.KStream.theEmptyStream;
}
}
/// <summary>
/// Copies the matched argument from z128355.m28462 into z128355.z128457 and returns whatever
/// setVariable returns.
/// </summary>
public Zenletia.Kablok.Runtime.evaluator.streams.Flowable StoreArgument(Zenletia.Kablok.Runtime.evaluator.environments.Environment env,Zenletia.Kablok.Runtime.evaluator.Globals globals)
{
return env.setVariable(z128355.z128457,env.lookupVariable(z128355.m28462));
}
/// <summary>
/// Keeps the id but uses the given env, so the copy runs the same branch against a different
/// captured environment.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Zenletia.Kablok.Runtime.evaluator.environments.Environment env)
{
return new BindingClosure(closureid,env,null);
}
}
}
}
