/*
 * Implements five interpreted procedures in one closure class, chosen by closureid. apply binds
 * the call's arguments into a fresh frame with the matching Bind method. It then adjoins that
 * frame to the captured environment and runs the paired body there. A Bind method returns
 * KStream.theEmptyStream when the argument count does not fit, and apply then returns the empty
 * stream, echoes a symbol expression, or throws. Procedure 2 opens an output file and hands it a
 * new procedure 3 closure, which formats procedure 2's remaining arguments to the port; procedures
 * 4, 1 and 0 compute stage times, build an output path, and write and pretty-print a bridge
 * module.
 */
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.utils;
using System;
namespace Zenletia.VBUpgrade {
/// <summary>
/// Keeps its captured environment through the ClosureAtom base and only closureid as its own state,
/// so one class serves every procedure and getcopy can rebuild it over another environment.
/// </summary>
[Serializable]
public class ProcedureClosure : Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom
{
 /// <summary>
 /// Succeeds only for exactly two arguments, binding NLibraries then NSourceFiles; the frame itself
 /// is returned as the Flowable, and apply casts its getHead() back to Frame.
 /// </summary>
 public Flowable  BindPairArguments(Compound exp, Environment env, Globals globals)
 {
 Frame frame = PairFrame.nil;
 if(exp.Length() == 2)
 {
 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.NLibraries, (Flowable)exp.car));
 exp = exp.cdr;
 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.NSourceFiles, (Flowable)exp.car));
 exp = exp.cdr;
 return frame;
 }
 return KStream.theEmptyStream;
}
 /// <summary>
 /// Weights each stage's workload by multiplying a count by a MigrationConstants factor, defines
 /// the four weighted lengths and their sum in the adjoined frame, then picks a branch that turns
 /// them into stage times.
 /// </summary>
 public Flowable  ExecuteQueryProgram(Environment env, Globals globals)
 {
// Each defineVariable result is forced with forceAllSolutions before a later line looks the new
// variable up.
env.defineVariable(KnownSymbols.LoadSourceFilesLength, env.lookupVariable(KnownSymbols.StarSymbol).apply(env.lookupVariable(KnownSymbols.NSourceFiles).crossCons( ((Sexp)MigrationConstants.OneInteger).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
env.defineVariable(KnownSymbols.LoadLibrariesLength, env.lookupVariable(KnownSymbols.StarSymbol).apply(env.lookupVariable(KnownSymbols.NLibraries).crossCons( ((Sexp)MigrationConstants.TwelveInteger).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
env.defineVariable(KnownSymbols.PreProcessFilesLength, env.lookupVariable(KnownSymbols.StarSymbol).apply(env.lookupVariable(KnownSymbols.NSourceFiles).crossCons( ((Sexp)MigrationConstants.PointOneFloat).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
env.defineVariable(KnownSymbols.TranslateFilesLength, env.lookupVariable(KnownSymbols.StarSymbol).apply(env.lookupVariable(KnownSymbols.NSourceFiles).crossCons( ((Sexp)MigrationConstants.FifteenInteger).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
env.defineVariable(KnownSymbols.TotalSum, env.lookupVariable(KnownSymbols.PlusSymbol).apply(env.lookupVariable(KnownSymbols.LoadSourceFilesLength).crossCons(env.lookupVariable(KnownSymbols.LoadLibrariesLength).crossCons(env.lookupVariable(KnownSymbols.PreProcessFilesLength).crossCons(env.lookupVariable(KnownSymbols.TranslateFilesLength).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
// Ratio is defined here with the zero constant so that the nonzero branch's setVariable finds a
// binding in this frame.
env.defineVariable(KnownSymbols.Ratio, (Flowable)MigrationConstants.ZeroInteger).forceAllSolutions();
// The equality test yields FALSE when TotalSum is nonzero, and that case goes to
// SetTrueBranchVariables, so its division by TotalSum only runs with a nonzero divisor; a zero sum
// goes to the fixed times.
return  ((object)env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.TotalSum).crossCons( ((Sexp)MigrationConstants.ZeroInteger).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ?  SetTrueBranchVariables(env, globals) :  SetFalseBranchVariables(env, globals));
}
 /// <summary>
 /// Used when TotalSum is zero: the first stage starts at TotalPercentageStart, and the later
 /// stages and FinishTime take fixed MigrationConstants values. These are updated with setVariable,
 /// so their bindings must already exist in the environment chain.
 /// </summary>
 public Flowable  SetFalseBranchVariables(Environment env, Globals globals)
 {
env.setVariable(KnownSymbols.LoadSourceFilesTime, env.lookupVariable(KnownSymbols.TotalPercentageStart)).forceAllSolutions();
env.setVariable(KnownSymbols.LoadLibrariesTime, (Flowable)MigrationConstants.PointOneFloat).forceAllSolutions();
env.setVariable(KnownSymbols.PreProcessFilesTime, (Flowable)MigrationConstants.PointTwoFloat).forceAllSolutions();
env.setVariable(KnownSymbols.TranslateFilesTime, (Flowable)MigrationConstants.PointThreeFloat).forceAllSolutions();
// The last assignment's stream is returned unforced for the caller to consume.
return env.setVariable(KnownSymbols.FinishTime, (Flowable)MigrationConstants.PointNineFloat);
}
 /// <summary>
 /// Scales the weighted lengths so the four stages together span TotalPercentageLength, starting at
 /// TotalPercentageStart.
 /// </summary>
 public Flowable  SetTrueBranchVariables(Environment env, Globals globals)
 {
// Ratio is TotalPercentageLength / TotalSum; for example, a length of 80 over a sum of 40 gives 2.
env.setVariable(KnownSymbols.Ratio, env.lookupVariable(KnownSymbols.SlashSymbol).apply(env.lookupVariable(KnownSymbols.TotalPercentageLength).crossCons(env.lookupVariable(KnownSymbols.TotalSum).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.LoadSourceFilesTime, env.lookupVariable(KnownSymbols.TotalPercentageStart)).forceAllSolutions();
// Each time is the previous stage's time plus the previous stage's length times Ratio, so these
// lines must run in this order. With a start of 10 and LoadSourceFilesLength 5, LoadLibrariesTime
// becomes 10 + 5·2 = 20.
env.setVariable(KnownSymbols.LoadLibrariesTime, env.lookupVariable(KnownSymbols.PlusSymbol).apply(env.lookupVariable(KnownSymbols.LoadSourceFilesTime).crossCons(env.lookupVariable(KnownSymbols.StarSymbol).apply(env.lookupVariable(KnownSymbols.LoadSourceFilesLength).crossCons(env.lookupVariable(KnownSymbols.Ratio).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.PreProcessFilesTime, env.lookupVariable(KnownSymbols.PlusSymbol).apply(env.lookupVariable(KnownSymbols.LoadLibrariesTime).crossCons(env.lookupVariable(KnownSymbols.StarSymbol).apply(env.lookupVariable(KnownSymbols.LoadLibrariesLength).crossCons(env.lookupVariable(KnownSymbols.Ratio).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.TranslateFilesTime, env.lookupVariable(KnownSymbols.PlusSymbol).apply(env.lookupVariable(KnownSymbols.PreProcessFilesTime).crossCons(env.lookupVariable(KnownSymbols.StarSymbol).apply(env.lookupVariable(KnownSymbols.PreProcessFilesLength).crossCons(env.lookupVariable(KnownSymbols.Ratio).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
// Because the scaled lengths add up to TotalSum·Ratio, FinishTime ends at TotalPercentageStart +
// TotalPercentageLength (10 + 80 = 90 in the example), within the arithmetic of the star and slash
// procedures.
return env.setVariable(KnownSymbols.FinishTime, env.lookupVariable(KnownSymbols.PlusSymbol).apply(env.lookupVariable(KnownSymbols.TranslateFilesTime).crossCons(env.lookupVariable(KnownSymbols.StarSymbol).apply(env.lookupVariable(KnownSymbols.TranslateFilesLength).crossCons(env.lookupVariable(KnownSymbols.Ratio).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil)), null, globals));
}
 /// <summary>
 /// Needs at least one argument: the first becomes FilenameKeyword, and the rest, possibly empty,
 /// goes to MakeSegmentFrame to be bound as one segment.
 /// </summary>
 public Flowable  BindSingleArgument(Compound exp, Environment env, Globals globals)
 {
 Frame frame = PairFrame.nil;
 if((object)exp != (object)Compound.nil) {
 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.FilenameKeyword, (Flowable)exp.car));
 exp = exp.cdr;
 } else {
 return KStream.theEmptyStream;
 }
 return  MakeSegmentFrame(exp, exp, frame, env, globals);
}
 /// <summary>
 /// Wraps the remaining argument list in a SegmentAtom bound to SecondSegment, so ApplyCrossAppend
 /// can splice the values back later; for arguments (f a b), (a b) is wrapped here.
 /// </summary>
 public Flowable  MakeSegmentFrame(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
 {
return cframe = cframe.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.SecondSegment, (Flowable)new SegmentAtom(exp, Compound.nil)));
}
 /// <summary>
 /// Applies CallWithOutputFile to the filename and a new procedure 3 closure over this environment.
 /// That closure still sees SecondSegment, and the single argument it is applied with becomes Port.
 /// </summary>
 public Flowable  CallWithClosure(Environment env, Globals globals)
 {
return env.lookupVariable(KnownSymbols.CallWithOutputFile).apply(env.lookupVariable(KnownSymbols.FilenameKeyword).crossCons( new ProcedureClosure(3, env, globals).crossCons(Compound.nil)), null, globals);
}
 /// <summary>
 /// Accepts exactly one argument: the condition rejects an empty list and any list with a second
 /// element, so only a one-element list binds Port.
 /// </summary>
 public Flowable  BindSingleForm(Compound exp, Environment env, Globals globals)
 {
 Frame frame = PairFrame.nil;
 if((object)exp == (object)Compound.nil ? true: (object)exp.cdr != (object)Compound.nil) {
 } else {
 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.Port, (Flowable)exp.car));
 return frame;
 }
 return KStream.theEmptyStream;
}
 /// <summary>
 /// Applies Format to the port, followed by the segment's values spliced in with crossAppend rather
 /// than consed as one value.
 /// </summary>
 public Flowable  ApplyCrossAppend(Environment env, Globals globals)
{
return env.lookupVariable(KnownSymbols.Format).apply(env.lookupVariable(KnownSymbols.Port).crossCons(env.lookupVariable(KnownSymbols.SecondSegment).crossAppend(Compound.nil)), null, globals);
}
 /// <summary>
 /// Exactly four arguments, bound in order to TargetPath, YValue, SessionTargetFileName and
 /// PrintExtension.
 /// </summary>
 public Flowable  BindFourArguments(Compound exp, Environment env, Globals globals)
 {
 Frame frame = PairFrame.nil;
 if(exp.Length() == 4)
 {
 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.TargetPath, (Flowable)exp.car));
 exp = exp.cdr;
 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.YValue, (Flowable)exp.car));
 exp = exp.cdr;
 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.SessionTargetFileName, (Flowable)exp.car));
 exp = exp.cdr;
 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.PrintExtension, (Flowable)exp.car));
 exp = exp.cdr;
 return frame;
 }
 return KStream.theEmptyStream;
}
 /// <summary>
 /// Reads the current project's session option and compares it with MigrationConstants.EmptyText.
 /// When they differ, StringAppend joins TargetPath, backslash, OutDirectoryNameGlobal,
 /// SessionTargetFileName and PrintExtension; when they are equal, YValue takes the file-name slot.
 /// </summary>
 public Flowable  EvaluateIfBranch(Environment env, Globals globals)
 {
return ((object)env.lookupVariable(KnownSymbols.EqualPredicate).apply(env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply(Compound.nil, null, globals).crossCons( ((Sexp)MigrationConstants.SessionKey).crossCons(Compound.nil)), null, globals).crossCons( ((Sexp)MigrationConstants.EmptyText).crossCons(Compound.nil)), null, globals).getHead() == (object)Globals.FALSE ?  env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.TargetPath).crossCons( ((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.OutDirectoryNameGlobal).crossCons(env.lookupVariable(KnownSymbols.SessionTargetFileName).crossCons(env.lookupVariable(KnownSymbols.PrintExtension).crossCons(Compound.nil))))), null, globals) :  env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.TargetPath).crossCons( ((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.OutDirectoryNameGlobal).crossCons(env.lookupVariable(KnownSymbols.YValue).crossCons(env.lookupVariable(KnownSymbols.PrintExtension).crossCons(Compound.nil))))), null, globals));
}
 /// <summary>
 /// Exactly two arguments, bound to TargetPath and SharedFilesBridgeFinalDecls; the latter list is
 /// later spliced into the generated class.
 /// </summary>
 public Flowable  BindTwoSymbols(Compound exp, Environment env, Globals globals)
 {
 Frame frame = PairFrame.nil;
 if(exp.Length() == 2)
 {
 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.TargetPath, (Flowable)exp.car));
 exp = exp.cdr;
 frame = frame.addBinding(new Zenletia.Kablok.Runtime.evaluator.environments.Binding(KnownSymbols.SharedFilesBridgeFinalDecls, (Flowable)exp.car));
 exp = exp.cdr;
 return frame;
 }
 return KStream.theEmptyStream;
}
 /// <summary>
 /// Builds the bridge module's name and path, writes the module with SaveFile, then creates the
 /// target module, updates the status and pretty-prints the file, each call receiving the saved
 /// path or name.
 /// </summary>
 public Flowable  ExpandDefinitions(Environment env, Globals globals)
 {
// The bridge name is ProjectNameGlobal followed by the MigrationConstants.SharedFilesBridgeName
// suffix; the next line builds the path TargetPath, backslash, that name and PvExtension.
env.defineVariable(KnownSymbols.SharedFilesBridgeName, env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons( ((Sexp)MigrationConstants.SharedFilesBridgeName).crossCons(Compound.nil)), null, globals)).forceAllSolutions();
env.defineVariable(KnownSymbols.TargetModuleNamePv, env.lookupVariable(KnownSymbols.StringAppend).apply(env.lookupVariable(KnownSymbols.TargetPath).crossCons( ((Sexp)MigrationConstants.BackslashText).crossCons(env.lookupVariable(KnownSymbols.SharedFilesBridgeName).crossCons( ((Sexp)MigrationConstants.PvExtension).crossCons(Compound.nil)))), null, globals)).forceAllSolutions();
// The unit holds a strict-off, explicit-on option pair and one spliced form. When GenerateCsharp
// is FALSE, that form is a friend class holding the final declarations. Otherwise it is a package,
// named by ExtensibilityRenamingNamespace for the project and wrapped by SegmentKeyword, around a
// static friend class with the same declarations.
env.lookupVariable(KnownSymbols.SaveFile).apply(env.lookupVariable(KnownSymbols.TargetModuleNamePv).crossCons(env.lookupVariable(KnownSymbols.PercentUnit).apply(env.lookupVariable(KnownSymbols.PercentOptionStrict).apply(env.lookupVariable(KnownSymbols.PercentFalse).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.PercentOptionExplicit).apply(env.lookupVariable(KnownSymbols.PercentTrue).apply(Compound.nil, null, globals).crossCons(Compound.nil), null, globals).crossCons( ((object)env.lookupVariable(KnownSymbols.GenerateCsharp).getHead() == (object)Globals.FALSE ?  env.lookupVariable(KnownSymbols.PercentClass).apply( ((Sexp)MigrationConstants.SharedFilesBridgeName).crossCons(env.lookupVariable(KnownSymbols.PercentFriend).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.SharedFilesBridgeFinalDecls).crossAppend(Compound.nil)))
, null, globals) :  env.lookupVariable(KnownSymbols.SegmentKeyword).apply(env.lookupVariable(KnownSymbols.PercentPackage).apply(env.lookupVariable(KnownSymbols.ExtensibilityRenamingNamespace).apply(env.lookupVariable(KnownSymbols.ProjectNameGlobal).crossCons(Compound.nil), null, globals).crossCons(env.lookupVariable(KnownSymbols.PercentClass).apply( ((Sexp)MigrationConstants.SharedFilesBridgeName).crossCons(env.lookupVariable(KnownSymbols.PercentStatic).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.PercentFriend).apply(Compound.nil, null, globals).crossCons(env.lookupVariable(KnownSymbols.SharedFilesBridgeFinalDecls).crossAppend(Compound.nil))))
, null, globals).crossCons(Compound.nil)), null, globals).crossCons(Compound.nil), null, globals)).crossAppend(Compound.nil))), null, globals).crossCons(Compound.nil)), null, globals).forceAllSolutions();
// These two calls are forced for their effects; only the pretty-print result is returned.
env.lookupVariable(KnownSymbols.RsCreateTargetModule).apply(env.lookupVariable(KnownSymbols.TargetModuleNamePv).crossCons(Compound.nil), null, globals).forceAllSolutions();
env.lookupVariable(KnownSymbols.RsUpdateStatus).apply(env.lookupVariable(KnownSymbols.IdsPrettyPrinting).crossCons(env.lookupVariable(KnownSymbols.SharedFilesBridgeName).crossCons(Compound.nil)), null, globals).forceAllSolutions();
return env.lookupVariable(KnownSymbols.RsPrettyPrintFile).apply(env.lookupVariable(KnownSymbols.TargetModuleNamePv).crossCons(Compound.nil), null, globals);
}
/// <summary>
/// Selects the procedure that apply runs; apply handles only ids 0 to 4.
/// </summary>
public int closureid  = 0;
/// <summary>
/// Only cid and env are kept; globals is not stored.
/// </summary>
public ProcedureClosure(int cid, Environment env, Globals globals) : base(env)
{
closureid = cid;
}
/// <summary>
/// Each case binds the arguments and, only on a match, runs the body in the captured environment
/// extended by the new frame.
/// </summary>
public override Flowable apply (Compound args, Flowable exp, Globals globals) {
Flowable  result = null;
Flowable  bindings = null;
switch(closureid)
{
case 3: {
bindings =  BindSingleForm( args,  env,  globals);
if(!((object)bindings == (object)KStream.theEmptyStream)) {
result =  ApplyCrossAppend( env.adjoin((Frame) bindings.getHead()),  globals);
}
}
break;
case 4: {
bindings =  BindPairArguments( args,  env,  globals);
if(!((object)bindings == (object)KStream.theEmptyStream)) {
result =  ExecuteQueryProgram( env.adjoin((Frame) bindings.getHead()),  globals);
}
}
break;
case 2: {
bindings =  BindSingleArgument( args,  env,  globals);
if(!((object)bindings == (object)KStream.theEmptyStream)) {
// When exp is not CallXOperator the body runs at once; otherwise the frame stream is flatmapped
// through GenericInternalFunction label 0, which reaches call below.
if((object)exp != (object)KnownSymbols.CallXOperator) {
result =  CallWithClosure( env.adjoin((Frame) bindings.getHead()),  globals);
} else {
result =  bindings.flatmap(new GenericInternalFunction(this, 0, new object[] { globals })); }
}
}
break;
case 1: {
bindings =  BindFourArguments( args,  env,  globals);
if(!((object)bindings == (object)KStream.theEmptyStream)) {
result =  EvaluateIfBranch( env.adjoin((Frame) bindings.getHead()),  globals);
}
}
break;
case 0: {
bindings =  BindTwoSymbols( args,  env,  globals);
if(!((object)bindings == (object)KStream.theEmptyStream)) {
result =  ExpandDefinitions( env.adjoin((Frame) bindings.getHead()),  globals);
}
}
break;
}
// On an arity mismatch the result depends on exp: CallXOperator gives the empty stream, a symbol
// is returned as it is, and anything else raises OutOfTheLanguageException.
if((object)bindings == (object)KStream.theEmptyStream) {
if((object)exp == (object)KnownSymbols.CallXOperator) {
result = KStream.theEmptyStream;
} else {
if((object)exp is SymbolAtom) {
result =  exp;
} else {
throw new  OutOfTheLanguageException( exp);
}
}
}
return result;
}
/// <summary>
/// Copies the closure with the same id over another environment; globals is passed as null since
/// the constructor keeps none.
/// </summary>
public override Zenletia.Kablok.Runtime.parser.sexpressions.atoms.ClosureAtom getcopy(Environment env) {
return new ProcedureClosure(closureid, env, null); }
/// <summary>
/// Callback for the flatmap in case 2. Label 0 adjoins the frame held by arg to the captured
/// environment and stores it in InternalFunction.addjoinresult. It then runs CallWithClosure with
/// the Globals saved in state[0]; any other label returns null.
/// </summary>
public override Flowable  call (int label, object[] state, Zenletia.Kablok.Runtime.parser.sexpressions.Sexp arg) {
Flowable  result = null;
switch(label) {
case 0: {
InternalFunction.addjoinresult = env.adjoin((Frame) arg.getHead());
return  CallWithClosure( InternalFunction.addjoinresult, (Globals) state[0]);
}
}
return result;}
}
}
