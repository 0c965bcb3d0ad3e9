/*
 * Drives the translation of one source file by packing several Lisp-style procedure bodies into
 * one closure type, with closureid choosing the body. apply checks the argument count, binds the
 * parameters in a new frame adjoined to the captured environment, and runs the chosen body. The
 * bodies share state only through environment variables such as SourceFile, TargetFile, Result and
 * CurrentFileAst. Control goes from RunDefinition to RunAssignment, which wraps ExecuteBodyCore in
 * TryCatch with RunProcedureBody as handler. ExecuteBodyCore may in turn wrap RunProgramBody in
 * TryCatch with RunSequenceBody as handler. Segment matchers split string values by walking their
 * character lists, and call resumes their backtracking, and the flatmap reducers, by numeric
 * label.
 */
using System;
using System.Diagnostics;
using System.Text;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;
using Zenletia.Kablok.Runtime.kni;
using Environment = Zenletia.Kablok.Runtime.evaluator.environments.Environment;

namespace Zenletia.VBUpgrade {
/// <summary>
/// Ids 0 to 7 each pair an argument matcher with a body inside apply, while call handles a separate
/// set of label numbers used by the promises and internal functions these bodies create. Each
/// instance captures its environment through the base constructor.
/// </summary>
[Serializable]
public class SpecialFormClosure:ClosureAtom {

/// <summary>
/// Matcher for closure id 7: it succeeds only on a list of exactly one element, which it binds to
/// Result; an empty or longer list yields the empty stream, so apply falls back.
/// </summary>
public Flowable MatchOneArgument(Compound exp, Environment env, Globals globals) {
Frame cframe7 = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil) {
cframe7 = cframe7.addBinding(new Binding(KnownSymbols.Result, (Flowable)exp.car));
return cframe7;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Calls the environment's Eval procedure with two arguments, the matched Result and the current
/// value of EnvPostTranslation, and returns that stream unforced.
/// </summary>
public Flowable ApplyOneArgument(Environment env, Globals globals) {
return env.lookupVariable(KnownSymbols.Eval).apply((env.lookupVariable(KnownSymbols.Result)).crossCons((env.lookupVariable(KnownSymbols.EnvPostTranslation)).crossCons((Flowable)Compound.nil)), null, globals);
}

/// <summary>
/// Matcher for closure id 2: a three-element list binds TargetPath, SourceFile and FileName in that
/// order, and any other length gives the empty stream. exp is advanced with cdr after each binding
/// so that the next car is the next argument.
/// </summary>
public Flowable MatchThreeArguments(Compound exp, Environment env, Globals globals) {
Frame cframe8 = PairFrame.nil;
if (exp.Length() == 3) {
cframe8 = cframe8.addBinding(new Binding(KnownSymbols.TargetPath, (Flowable)exp.car));
exp = exp.cdr;
cframe8 = cframe8.addBinding(new Binding(KnownSymbols.SourceFile, (Flowable)exp.car));
exp = exp.cdr;
cframe8 = cframe8.addBinding(new Binding(KnownSymbols.FileName, (Flowable)exp.car));
exp = exp.cdr;
return cframe8;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Body for closure id 2 and the entry to per-file processing. It runs migration events with
/// LoadingFileText and resets PanelsToLabel to SegmentKeyword's no-argument value. It then asks
/// CustomMappingsShouldRemoveFilePredicate about this TargetPath and FileName and stores the answer
/// in NewTargetFile.
/// </summary>
public Flowable RunDefinition(Environment env, Globals globals) {
// The ?? assignment builds the one-element argument list on first use and reuses the cached
// CompoundSlot20 object on every later call.
env.lookupVariable(KnownSymbols.ExecuteMigrationEvents).apply(MigrationConstants.CompoundSlot20 ?? (MigrationConstants.CompoundSlot20 = new Compound((Sexp)MigrationConstants.LoadingFileText, (Compound)Compound.nil)), null, globals).forceAllSolutions();
env.setVariable(KnownSymbols.PanelsToLabel, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
((Sexp)env.defineVariable(KnownSymbols.NewTargetFile, env.lookupVariable(KnownSymbols.CustomMappingsShouldRemoveFilePredicate).apply((env.lookupVariable(KnownSymbols.TargetPath)).crossCons((env.lookupVariable(KnownSymbols.FileName)).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
// When NullPredicate reports NewTargetFile as null, no custom mapping applies and the file is
// translated. Any non-null value skips translation and is returned instead.
if (env.lookupVariable(KnownSymbols.NullPredicate).apply((env.lookupVariable(KnownSymbols.NewTargetFile)).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE) {
return RunAssignment(env, globals);
}
else {
// This branch returns the mapping's own answer; no target file is computed and no per-file state
// is touched.
return env.lookupVariable(KnownSymbols.NewTargetFile);
}
}

/// <summary>
/// Prepares names and paths for one file, runs the translation under TryCatch, then clears per-file
/// state. It reads the TargetPath, SourceFile and FileName bindings made by MatchThreeArguments.
/// </summary>
public Flowable RunAssignment(Environment env, Globals globals) {
// When ProbeFile returns FALSE for SourceFile, SourceFile is replaced by ExpandConditionBody's
// result. That result drops a final XCharacter if there is one and otherwise keeps the path as it
// was.
if (env.lookupVariable(KnownSymbols.ProbeFile).apply((env.lookupVariable(KnownSymbols.SourceFile)).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE) {
env.setVariable(KnownSymbols.SourceFile, ExpandConditionBody(env, globals)).forceAllSolutions();
}
else { 
}
((Sexp)env.defineVariable(KnownSymbols.InternalName, env.lookupVariable(KnownSymbols.GetHash).apply((env.lookupVariable(KnownSymbols.FileName)).crossCons((env.lookupVariable(KnownSymbols.FileNamesGlobal)).crossCons((Flowable)Compound.nil)), null, globals))).forceAllSolutions();
// This call must come after InternalName is defined, because it receives InternalName along with
// SourceFile and FileName.
env.lookupVariable(KnownSymbols.ResetTranslateFileVars).apply((env.lookupVariable(KnownSymbols.SourceFile)).crossCons((env.lookupVariable(KnownSymbols.FileName)).crossCons((env.lookupVariable(KnownSymbols.InternalName)).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
// StartModule is sent to ReportManager with CurrentModuleName. The matching EndEntity is sent at
// the end of ExecuteBodyCore or in the handler RunProcedureBody.
MUtils.the_sexecuting(KnownSymbols.StartModule, env.lookupVariable(KnownSymbols.ReportManager)).apply((env.lookupVariable(KnownSymbols.CurrentModuleName)).crossCons((Flowable)Compound.nil), null, globals).forceAllSolutions();
// CurrentFilePath takes FileName before the target name is built, and SessionTargetFileName
// snapshots CurrentFileName so that GetCustomFileName can rename it later.
env.setVariable(KnownSymbols.CurrentFilePath, env.lookupVariable(KnownSymbols.FileName)).forceAllSolutions();
((Sexp)env.defineVariable(KnownSymbols.SessionTargetFileName, env.lookupVariable(KnownSymbols.CurrentFileName))).forceAllSolutions();
((Sexp)env.defineVariable(KnownSymbols.TargetFile, env.lookupVariable(KnownSymbols.GetTargetModule).apply((env.lookupVariable(KnownSymbols.TargetPath)).crossCons((env.lookupVariable(KnownSymbols.FileName)).crossCons((env.lookupVariable(KnownSymbols.SessionTargetFileName)).crossCons((MigrationConstants.PvExtension).crossCons((Flowable)Compound.nil)))), null, globals))).forceAllSolutions();
// Closure 3 (ExecuteBody, no arguments) is the protected body, and closure 6 (RunProcedureBody,
// taking a message and a stack trace) is the handler. Both are built over this env, so they see
// TargetFile and the other bindings defined above.
env.lookupVariable(KnownSymbols.TryCatch).apply((new SpecialFormClosure(3, env, globals)).crossCons(new SpecialFormClosure(6, env, globals).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
// The loaded tree and the resource path are reset after the try block, whichever branch ran, and
// before extenders are cleaned.
env.setVariable(KnownSymbols.CurrentFileAst, (Flowable)Compound.nil).forceAllSolutions();
env.setVariable(KnownSymbols.CurrentPvresFilePath, (Flowable)MigrationConstants.EmptyText).forceAllSolutions();
MUtils.the_sexecuting(KnownSymbols.CleanExtenders, env.lookupVariable(KnownSymbols.ExtenderManager)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
// TargetFile is read after the body ran, so the result is whatever the body left in the binding
// defined above, including any suffix or custom-name change.
return env.lookupVariable(KnownSymbols.TargetFile);
}

/// <summary>
/// Matcher for closure id 6: it binds exactly two arguments, ExceptionMessage and then StackTrace;
/// any other count fails.
/// </summary>
public Flowable MatchTwoArguments(Compound exp, Environment env, Globals globals) {
Frame cframe9 = PairFrame.nil;
if (exp.Length() == 2) {
cframe9 = cframe9.addBinding(new Binding(KnownSymbols.ExceptionMessage, (Flowable)exp.car));
exp = exp.cdr;
cframe9 = cframe9.addBinding(new Binding(KnownSymbols.StackTrace, (Flowable)exp.car));
exp = exp.cdr;
return cframe9;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Handler for the ExecuteBody run. It closes the report entity opened by StartModule, logs
/// ErrorTranslatingFilePrefix plus CurrentModuleName at VbLogLevelError, and returns the DisplayLog
/// call for LogmErrorTranslatingFile.
/// </summary>
public Flowable RunProcedureBody(Environment env, Globals globals) {
MUtils.the_sexecuting(KnownSymbols.EndEntity, env.lookupVariable(KnownSymbols.ReportManager)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
env.lookupVariable(KnownSymbols.Logmessage).apply((env.lookupVariable(KnownSymbols.StringAppend).apply((MigrationConstants.ErrorTranslatingFilePrefix).crossCons((env.lookupVariable(KnownSymbols.CurrentModuleName)).crossCons((Flowable)Compound.nil)), null, globals)).crossCons((env.lookupVariable(KnownSymbols.VbLogLevelError)).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
return env.lookupVariable(KnownSymbols.DisplayLog).apply((env.lookupVariable(KnownSymbols.LogmErrorTranslatingFile)).crossCons((env.lookupVariable(KnownSymbols.CurrentModuleName)).crossCons((Flowable)Compound.nil)), null, globals);
}

/// <summary>
/// Body of closure id 3, started by TryCatch from RunAssignment with an empty argument list.
/// </summary>
public Flowable ExecuteBody(Environment env, Globals globals) {
return ExecuteBodyCore(env, globals);
}

/// <summary>
/// Loads the source tree, derives the design and final output paths, adjusts TargetFile for one
/// extension case, and runs the nested translation when MakeFilePredicate allows it. The closing
/// EndEntity runs whichever of these branches is taken.
/// </summary>
public Flowable ExecuteBodyCore(Environment env, Globals globals) {
// ExpandSegmentBody returns the part of SourceFile before a DotCharacter, ACharacter, SCharacter,
// TCharacter, XCharacter tail, plus PvresExtension, or EmptyText when that tail is absent.
env.setVariable(KnownSymbols.CurrentPvresFilePath, ExpandSegmentBody(env, globals)).forceAllSolutions();
// CurrentFileAst must be set here, because the FinalFile path, CheckResultSymbol and
// RunProgramBody all read it.
env.setVariable(KnownSymbols.CurrentFileAst, env.lookupVariable(KnownSymbols.LoadMultilingual).apply((env.lookupVariable(KnownSymbols.SourceFile)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
((Sexp)env.defineVariable(KnownSymbols.TargetDesignfile, env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.TargetPath)).crossCons((MigrationConstants.BackslashText).crossCons((env.lookupVariable(KnownSymbols.OutDirectoryNameGlobal)).crossCons((env.lookupVariable(KnownSymbols.FileName)).crossCons((MigrationConstants.PvdesExtension).crossCons((Flowable)Compound.nil))))), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(KnownSymbols.FinalFile, env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.TargetPath)).crossCons((MigrationConstants.BackslashText).crossCons((env.lookupVariable(KnownSymbols.OutDirectoryNameGlobal)).crossCons((env.lookupVariable(KnownSymbols.FileName)).crossCons((MUtils.the_sexecuting(KnownSymbols.Extention, env.lookupVariable(KnownSymbols.CurrentFileAst))).crossCons((Flowable)Compound.nil))))), null, globals))).forceAllSolutions();
// When the tree's Extention equals AspxCsExtension or AspxVbExtension, ResolveReturnValue replaces
// a trailing DotCharacter, PCharacter, VCharacter in TargetFile with WcpvExtension.
if (CheckResultSymbol(env, globals).getHead() != Globals.FALSE) {
ResolveReturnValue(env, globals).forceAllSolutions();
}
else {
}
// The translation proper runs only when MakeFilePredicate, given SourceFile and TargetFile,
// returns non-FALSE; otherwise control goes straight to EndEntity.
if (env.lookupVariable(KnownSymbols.MakeFilePredicate).apply((env.lookupVariable(KnownSymbols.SourceFile)).crossCons((env.lookupVariable(KnownSymbols.TargetFile)).crossCons((Flowable)Compound.nil)), null, globals).getHead() != Globals.FALSE) {
ExecuteFalseBranch(env, globals).forceAllSolutions();
}
else {
}
// The success path ends here by closing the report entity that RunAssignment opened with
// StartModule.
return MUtils.the_sexecuting(KnownSymbols.EndEntity, env.lookupVariable(KnownSymbols.ReportManager)).apply((Compound)Compound.nil, null, globals);
}

/// <summary>
/// Resets per-module state (interface flags, option values, the deftype and property-change tables,
/// class events), posts a status line, then runs RunProgramBody under TryCatch with RunSequenceBody
/// as handler.
/// </summary>
public Flowable ExecuteFalseBranch(Environment env, Globals globals) {
// The one-element FALSE argument list is cached in CompoundSlot25 after its first use.
MUtils.the_sexecuting(KnownSymbols.SetTranslatingInterface, env.lookupVariable(KnownSymbols.InterfacesManager)).apply(MigrationConstants.CompoundSlot25 ?? (MigrationConstants.CompoundSlot25 = new Compound((Sexp)Globals.FALSE, (Compound)Compound.nil)), null, globals).forceAllSolutions();
MUtils.the_sexecuting(KnownSymbols.SetCurrentImplements, env.lookupVariable(KnownSymbols.InterfacesManager)).apply((env.lookupVariable(KnownSymbols.SegmentKeyword)).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil), null, globals).forceAllSolutions();
// The option settings go back to their start values before the module is translated: OptionsBase
// to ZeroInteger and the option flags to FALSE.
env.setVariable(KnownSymbols.OptionsBase, (Flowable)MigrationConstants.ZeroInteger).forceAllSolutions();
env.setVariable(KnownSymbols.OptionCompareText, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.SpecStmt, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.HasCurrentModuleDeftypes, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.DeftypesTable, env.lookupVariable(KnownSymbols.MakehashEqual).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.CurrentClassEvents, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.PropertyChangedCalls, env.lookupVariable(KnownSymbols.MakehashEqual).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
// The status text uses WcNameInUrl only when IsMigratingAWebclassPredicate is non-FALSE and
// WcNameInUrl differs from EmptyText; otherwise it uses CurrentModuleName. Both branches append
// EllipsisText.
if (env.lookupVariable(KnownSymbols.IsMigratingAWebclassPredicate).getHead() != Globals.FALSE && env.lookupVariable(KnownSymbols.EqualPredicate).apply((env.lookupVariable(KnownSymbols.WcNameInUrl)).crossCons((MigrationConstants.EmptyText).crossCons((Flowable)Compound.nil)), null, globals).getHead() == Globals.FALSE) {
env.lookupVariable(KnownSymbols.RsUpdateStatus).apply((env.lookupVariable(KnownSymbols.IdsUpgradingMsg)).crossCons((env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.WcNameInUrl)).crossCons((MigrationConstants.EllipsisText).crossCons((Flowable)Compound.nil)), null, globals)).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
}
else {
env.lookupVariable(KnownSymbols.RsUpdateStatus).apply((env.lookupVariable(KnownSymbols.IdsUpgradingMsg)).crossCons((env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.CurrentModuleName)).crossCons((MigrationConstants.EllipsisText).crossCons((Flowable)Compound.nil)), null, globals)).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
}
// The webclass flag and name are cleared only after the status line has read them, so they affect
// only this module's status.
env.setVariable(KnownSymbols.IsMigratingAWebclassPredicate, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.WcNameInUrl, (Flowable)MigrationConstants.EmptyText).forceAllSolutions();
// Closure 4 is the zero-argument body (RunProgramBody) and closure 5 is the two-argument handler
// (RunSequenceBody).
return env.lookupVariable(KnownSymbols.TryCatch).apply((new SpecialFormClosure(4, env, globals)).crossCons(new SpecialFormClosure(5, env, globals).crossCons((Flowable)Compound.nil)), null, globals);
}

/// <summary>
/// Matcher for closure id 5: it has the same shape as MatchTwoArguments and binds ExceptionMessage
/// and StackTrace from exactly two arguments.
/// </summary>
public Flowable MatchTwoParameters(Compound exp, Environment env, Globals globals) {
Frame cframe10 = PairFrame.nil;
if (exp.Length() == 2) {
cframe10 = cframe10.addBinding(new Binding(KnownSymbols.ExceptionMessage, (Flowable)exp.car));
exp = exp.cdr;
cframe10 = cframe10.addBinding(new Binding(KnownSymbols.StackTrace, (Flowable)exp.car));
exp = exp.cdr;
return cframe10;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Handler for RunProgramBody. GeneratingRescue is set back to FALSE because the failure may have
/// come between the TRUE and FALSE assignments around ArrowToRes. The error is then shown through
/// DisplayLog for the current module.
/// </summary>
public Flowable RunSequenceBody(Environment env, Globals globals) {
env.setVariable(KnownSymbols.GeneratingRescue, (Flowable)Globals.FALSE).forceAllSolutions();
return env.lookupVariable(KnownSymbols.DisplayLog).apply((env.lookupVariable(KnownSymbols.LogmErrorTranslatingFile)).crossCons((env.lookupVariable(KnownSymbols.CurrentModuleName)).crossCons((Flowable)Compound.nil)), null, globals);
}

/// <summary>
/// Body of closure id 4, started by TryCatch in ExecuteFalseBranch.
/// </summary>
public Flowable RunBodyEntry(Environment env, Globals globals) {
return RunProgramBody(env, globals);
}

/// <summary>
/// Runs the translation pipeline on CurrentFileAst and writes the results, with Result carrying the
/// working form. ArrowToRes produces it, it is saved with ResExtension, and ResToArrow converts it
/// back. It is then evaluated after translation, optionally for C#, and in the main environment,
/// then fixed, renamed and written. NotifyFileProgress reports stages SixInteger through
/// ElevenInteger along the way.
/// </summary>
public Flowable RunProgramBody(Environment env, Globals globals) {
env.setVariable(KnownSymbols.CurrentClassEventNameList, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.SupportClasses, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
// InternalName is published as the current file name in Utils before any translation step runs.
SetCurrentFileName(env, globals).forceAllSolutions();
env.setVariable(KnownSymbols.CurrentClassDefinition, env.lookupVariable(KnownSymbols.GethashMultipleModule).apply((env.lookupVariable(KnownSymbols.InternalName)).crossCons((env.lookupVariable(KnownSymbols.UserTypes)).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
((Sexp)env.defineVariable(KnownSymbols.Result, (Flowable)Compound.nil)).forceAllSolutions();
env.lookupVariable(KnownSymbols.NotifyFileProgress).apply((env.lookupVariable(KnownSymbols.FileName)).crossCons((MigrationConstants.EmptyText).crossCons((MigrationConstants.SixInteger).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
// GeneratingRescue is TRUE only while ArrowToRes runs; the handler RunSequenceBody also resets it.
env.setVariable(KnownSymbols.GeneratingRescue, (Flowable)Globals.TRUE).forceAllSolutions();
env.setVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.ArrowToRes).apply((env.lookupVariable(KnownSymbols.CurrentFileAst)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.GeneratingRescue, (Flowable)Globals.FALSE).forceAllSolutions();
env.lookupVariable(KnownSymbols.NotifyFileProgress).apply((env.lookupVariable(KnownSymbols.FileName)).crossCons((MigrationConstants.EmptyText).crossCons((MigrationConstants.SevenInteger).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
// The intermediate Result is saved to TargetFile with ResExtension appended, before ResToArrow
// converts it back.
env.lookupVariable(KnownSymbols.SaveFile).apply((env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.TargetFile)).crossCons((MigrationConstants.ResExtension).crossCons((Flowable)Compound.nil)), null, globals)).crossCons((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
env.lookupVariable(KnownSymbols.NotifyFileProgress).apply((env.lookupVariable(KnownSymbols.FileName)).crossCons((MigrationConstants.EmptyText).crossCons((MigrationConstants.EightInteger).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
env.setVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.ResToArrow).apply((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.EvalResultInEnvPostTranslation).apply((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
env.lookupVariable(KnownSymbols.NotifyFileProgress).apply((env.lookupVariable(KnownSymbols.FileName)).crossCons((MigrationConstants.EmptyText).crossCons((MigrationConstants.NineInteger).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
env.lookupVariable(KnownSymbols.NotifyFileProgress).apply((env.lookupVariable(KnownSymbols.FileName)).crossCons((MigrationConstants.EmptyText).crossCons((MigrationConstants.TenInteger).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
env.lookupVariable(KnownSymbols.GenerateSharedFilesBridgePendingDeclarations).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
// GenerateCsharp is read as a value, not called. The extra evaluation in
// Vb7ToCsharpTransformationEnvironment happens only when that value is non-FALSE.
if (env.lookupVariable(KnownSymbols.GenerateCsharp).getHead() != Globals.FALSE) {
env.setVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.Eval).apply((env.lookupVariable(KnownSymbols.Result)).crossCons((env.lookupVariable(KnownSymbols.Vb7ToCsharpTransformationEnvironment)).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
}
else {
}
env.setVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.EvalResultInTheEnvironment).apply((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
// The source tree is dropped here; no later step in this method reads CurrentFileAst, only Result.
env.setVariable(KnownSymbols.CurrentFileAst, (Flowable)Compound.nil).forceAllSolutions();
env.setVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.ApplyAdditionalFixesToTargetCode).apply((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
// Both flags are first set to FALSE, then PerformFormatAndReorderMembers takes the value returned
// by the code-regions feature check.
env.setVariable(KnownSymbols.PerformPostColonUpgradeAnalysis, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.PerformFormatAndReorderMembers, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.PerformFormatAndReorderMembers, env.lookupVariable(KnownSymbols.IsGenerateCodeRegionsFeatureActivePredicate).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
// Computes the logical or of the two flags through flatmap. ReduceIfTrue (label 6) passes a
// non-FALSE value through; for FALSE it yields PerformFormatAndReorderMembers, reduced by
// ReduceConstantCondition (label 5). Because PerformPostColonUpgradeAnalysis was just set to
// FALSE, it ends up equal to PerformFormatAndReorderMembers: a TRUE feature check makes both TRUE.
// A symbolic value throws UnknownErrorException.
env.setVariable(KnownSymbols.PerformPostColonUpgradeAnalysis, env.lookupVariable(KnownSymbols.PerformPostColonUpgradeAnalysis).flatmap(new GenericInternalFunction(this, 6, new object[] { env, globals }))).forceAllSolutions();
// PostColonUpgrade rewrites Result only when the or computed above is non-FALSE.
if (env.lookupVariable(KnownSymbols.PerformPostColonUpgradeAnalysis).getHead() != Globals.FALSE) {
env.setVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.PostColonUpgrade).apply((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
}
else {
}
env.lookupVariable(KnownSymbols.NotifyFileProgress).apply((env.lookupVariable(KnownSymbols.FileName)).crossCons((MigrationConstants.EmptyText).crossCons((MigrationConstants.ElevenInteger).crossCons((Flowable)Compound.nil))), null, globals).forceAllSolutions();
// GetCustomFileName may rename each of the three output names from the final Result. These calls
// come before RunFrameBody so that the saves use the adjusted names.
env.setVariable(KnownSymbols.SessionTargetFileName, env.lookupVariable(KnownSymbols.GetCustomFileName).apply((env.lookupVariable(KnownSymbols.SessionTargetFileName)).crossCons((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.TargetFile, env.lookupVariable(KnownSymbols.GetCustomFileName).apply((env.lookupVariable(KnownSymbols.TargetFile)).crossCons((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.TargetDesignfile, env.lookupVariable(KnownSymbols.GetCustomFileName).apply((env.lookupVariable(KnownSymbols.TargetDesignfile)).crossCons((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
env.lookupVariable(KnownSymbols.TrackLogInformation).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
env.setVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.ProcessResultApplySpecificRulesBeforePrinting).apply((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
// Global usings are extracted from Result only when GlobalUsingsEnabledPredicate returns
// non-FALSE.
if (env.lookupVariable(KnownSymbols.GlobalUsingsEnabledPredicate).apply((Compound)Compound.nil, null, globals).getHead() != Globals.FALSE) {
env.setVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.ExtractGlobalUsings).apply((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
}
else {
}
// Writes the output files; the shape of Result decides whether a separate design file is written
// as well.
RunFrameBody(env, globals).forceAllSolutions();
// Result is replaced only after RunFrameBody has saved it, and Collect runs before the final
// pretty-printing step.
env.setVariable(KnownSymbols.Result, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.lookupVariable(KnownSymbols.Collect).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
// The returned stream is the pretty-printing step, given the final TargetFile,
// SessionTargetFileName, TargetPath and FileName.
return env.lookupVariable(KnownSymbols.ExecuteAdditionalPrettyPrinting).apply((env.lookupVariable(KnownSymbols.TargetFile)).crossCons((env.lookupVariable(KnownSymbols.SessionTargetFileName)).crossCons((env.lookupVariable(KnownSymbols.TargetPath)).crossCons((env.lookupVariable(KnownSymbols.FileName)).crossCons((Flowable)Compound.nil)))), null, globals);
}

/// <summary>
/// Chooses how to save from the shape of Result's first value. An Epair functor with two arguments
/// goes to RunTailBody with ObjectUnit and ObjectDesignUnit bound; anything else goes to
/// RunEmptyFrame.
/// </summary>
public Flowable RunFrameBody(Environment env, Globals globals) {
Sexp exp = env.lookupVariable(KnownSymbols.Result).getHead();
Flowable vf = null;
Frame cframe = PairFrame.nil;
// Only the first frame of the match is adjoined, so the two units come from the first solution.
if ((vf = MatchWfeFunctor(exp, cframe, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)vf.getHead());
return RunTailBody(env, globals);
}
else {
// An empty PairFrame is adjoined, so RunEmptyFrame runs in a new scope that adds no bindings.
vf = PairFrame.nil;
env = env.adjoin((Frame)vf.getHead());
return RunEmptyFrame(env, globals);
}
}

/// <summary>
/// Single-unit case: MixFile combines the existing TargetFile with Result, the mix is saved back to
/// TargetFile, and IsProcessingDesignCode ends FALSE. The setVariable stream is returned.
/// </summary>
public Flowable RunEmptyFrame(Environment env, Globals globals) {
env.lookupVariable(KnownSymbols.SaveFile).apply((env.lookupVariable(KnownSymbols.TargetFile)).crossCons((env.lookupVariable(KnownSymbols.MixFile).apply((env.lookupVariable(KnownSymbols.TargetFile)).crossCons((env.lookupVariable(KnownSymbols.Result)).crossCons((Flowable)Compound.nil)), null, globals)).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
return env.setVariable(KnownSymbols.IsProcessingDesignCode, (Flowable)Globals.FALSE);
}

/// <summary>
/// Two-unit case: ObjectUnit goes through FindReloadFormMethod (with ObjectDesignUnit) and
/// AddScrollHandlers before it is mixed into TargetFile. ObjectDesignUnit is saved unchanged to
/// TargetDesignfile, and IsProcessingDesignCode ends TRUE.
/// </summary>
public Flowable RunTailBody(Environment env, Globals globals) {
env.setVariable(KnownSymbols.ObjectUnit, env.lookupVariable(KnownSymbols.FindReloadFormMethod).apply((env.lookupVariable(KnownSymbols.ObjectUnit)).crossCons((env.lookupVariable(KnownSymbols.ObjectDesignUnit)).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.ObjectUnit, env.lookupVariable(KnownSymbols.AddScrollHandlers).apply((env.lookupVariable(KnownSymbols.ObjectUnit)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
env.lookupVariable(KnownSymbols.SaveFile).apply((env.lookupVariable(KnownSymbols.TargetFile)).crossCons((env.lookupVariable(KnownSymbols.MixFile).apply((env.lookupVariable(KnownSymbols.TargetFile)).crossCons((env.lookupVariable(KnownSymbols.ObjectUnit)).crossCons((Flowable)Compound.nil)), null, globals)).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
// The design unit is written after the code unit is saved, to the path built in ExecuteBodyCore
// and possibly renamed by GetCustomFileName.
env.lookupVariable(KnownSymbols.SaveFile).apply((env.lookupVariable(KnownSymbols.TargetDesignfile)).crossCons((env.lookupVariable(KnownSymbols.ObjectDesignUnit)).crossCons((Flowable)Compound.nil)), null, globals).forceAllSolutions();
return env.setVariable(KnownSymbols.IsProcessingDesignCode, (Flowable)Globals.TRUE);
}

/// <summary>
/// A non-null result from the Epair functor check means exp is handled as a compound whose cdr, the
/// argument list, is matched for exactly two elements.
/// </summary>
public Flowable MatchWfeFunctor(Sexp exp, Frame cframe, Environment env, Globals globals) {
if ((exp = WfeHelper.wfeFunctorCheckExpression(exp, KnownSymbols.Epair)) != null) {
return MatchTwoBindings(((Compound)exp).cdr, cframe, env, globals);
}
return KStream.theEmptyStream;
}

/// <summary>
/// Extends the caller's frame with ObjectUnit bound to the first argument and ObjectDesignUnit to
/// the second, and only for exactly two arguments.
/// </summary>
public Flowable MatchTwoBindings(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length() == 2) {
cframe = cframe.addBinding(new Binding(KnownSymbols.ObjectUnit, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(KnownSymbols.ObjectDesignUnit, (Flowable)exp.car));
exp = exp.cdr;
return cframe;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Continuation for label 6. A symbolic value that is not reduced to a constant throws. FALSE
/// defers to PerformFormatAndReorderMembers through label 5, and any other constant is returned as
/// it is, which makes the whole step an or.
/// </summary>
public Flowable ReduceIfTrue(Sexp arg, Environment env, Globals globals) {
if (arg.symbolicP()) {
throw new UnknownErrorException(new StringBuilder("Condition not reducible to constant").ToString());
}
else {
}
if (arg == Globals.FALSE) {
return env.lookupVariable(KnownSymbols.PerformFormatAndReorderMembers).flatmap(new GenericInternalFunction(this, 5, new object[] { env, globals }));
}
else {
}
return arg;
}

/// <summary>
/// Continuation for label 5: it rejects symbolic values and returns the constant unchanged. The
/// FALSE branch returns Globals.FALSE, the same object arg already is there.
/// </summary>
public Flowable ReduceConstantCondition(Sexp arg, Environment env, Globals globals) {
if (arg.symbolicP()) {
throw new UnknownErrorException(new StringBuilder("Condition not reducible to constant").ToString());
}
else {
}
if (arg == Globals.FALSE) {
return Globals.FALSE;
}
else {
}
return arg;
}

/// <summary>
/// Passes InternalName, unwrapped to a string, to Utils.setCurrentFileName and returns the empty
/// list.
/// </summary>
public Flowable SetCurrentFileName(Environment env, Globals globals) {
Utils.setCurrentFileName(ImportUtils.unWrapAsString(env.lookupVariable(KnownSymbols.InternalName)));
return Compound.nil;
}

/// <summary>
/// Classifies the loaded tree's Extention as TRUE when it matches AspxCsExtension or the
/// AspxVbExtension alternative, and as FALSE otherwise.
/// </summary>
public Flowable CheckResultSymbol(Environment env, Globals globals) {
Sexp exp = MUtils.the_sexecuting(KnownSymbols.Extention, env.lookupVariable(KnownSymbols.CurrentFileAst)).getHead();
Flowable vf = null;
Frame cframe11 = PairFrame.nil;
if ((vf = MatchExpression(exp, cframe11, env, globals)) != KStream.theEmptyStream) {
return Globals.TRUE;
}
// AddExpressionBinding tests nothing and acts as the catch-all case that yields FALSE.
if ((vf = AddExpressionBinding(exp, PairFrame.nil, env, globals)) != KStream.theEmptyStream) {
return Globals.FALSE;
}
throw new OutOfTheLanguageException(MigrationConstants.MatchCaseFlag);
}

/// <summary>
/// Catch-all pattern: it binds the whole expression to ElseKeyword without any test.
/// </summary>
public Flowable AddExpressionBinding(Sexp expr, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(KnownSymbols.ElseKeyword, (Flowable)expr));
return cframe;
}

/// <summary>
/// AspxCsExtension is tested now. The AspxVbExtension test is wrapped in a GenericPromise with
/// label 4 and interleaved with the first result instead of running here.
/// </summary>
public Flowable MatchExpression(Sexp exp, Frame cframe, Environment env, Globals globals) {
Frame cframe_ = cframe;
Flowable vf = null;
vf = MatchTrueLiteral(exp, cframe, env, globals);
return (vf).interleave(new GenericPromise(this, 4, new object[] { exp, cframe_, env, globals }));
}

/// <summary>
/// The alternative reached through label 4: it succeeds with the frame unchanged only when exp
/// equals AspxVbExtension.
/// </summary>
public Flowable MatchFalseLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (!exp.equalp(MigrationConstants.AspxVbExtension)) {
return KStream.theEmptyStream;
}
else {
}
return cframe;
}

/// <summary>
/// Succeeds with the frame unchanged only when exp equals AspxCsExtension.
/// </summary>
public Flowable MatchTrueLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (!exp.equalp(MigrationConstants.AspxCsExtension)) {
return KStream.theEmptyStream;
}
else {
}
return cframe;
}

/// <summary>
/// If TargetFile is a string ending in DotCharacter, PCharacter, VCharacter, its prefix becomes
/// Name and TargetFile is set to that prefix plus WcpvExtension. Otherwise TargetFile is left as it
/// was.
/// </summary>
public Flowable ResolveReturnValue(Environment env, Globals globals) {
Sexp exp = env.lookupVariable(KnownSymbols.TargetFile).getHead();
Flowable vf = null;
Frame cframe12 = PairFrame.nil;
// Example: the character list [a, b, Dot, P, V] gives a first solution with Name bound to [a, b],
// so TargetFile becomes the string of a and b followed by WcpvExtension.
if ((vf = MatchStringSegment(exp, cframe12, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)vf.getHead());
return env.setVariable(KnownSymbols.TargetFile, env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.StringKeyword)).apply((env.lookupVariable(KnownSymbols.Name)).crossAppend((Flowable) Compound.nil), null, globals).crossCons((MigrationConstants.WcpvExtension).crossCons((Flowable)Compound.nil)), null, globals));
}
else {
// A TargetFile that does not match is left unchanged; the empty list is returned, and
// ExecuteBodyCore only forces this value.
vf = PairFrame.nil;
return Compound.nil;
}
}

/// <summary>
/// A non-string value never matches; a string is turned into a character list for segment matching.
/// </summary>
public Flowable MatchStringSegment(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (exp is StringAtom) {
return MatchCharSegment(((StringAtom)exp).toCharList(), cframe, env, globals);
}
else {
}
return KStream.theEmptyStream;
}

/// <summary>
/// Starts the segment loop with Name covering nothing, since the start and the current position are
/// both the first character.
/// </summary>
public Flowable MatchCharSegment(Compound exp, Frame cframe, Environment env, Globals globals) {
return MatchSegmentLoop(exp, exp, cframe, env, globals);
}

/// <summary>
/// Backtracking segment matcher. Name is a SegmentAtom from iseg up to exp, and at each position
/// the remaining characters are tested as the fixed three-character tail. On success the frame is
/// interleaved with a promise (label 3) that resumes with a segment one element longer. At the end
/// of the list the empty tail is tried last.
/// </summary>
public Flowable MatchSegmentLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame cframe_ = cframe;
Flowable vf = null;
// The same SegmentAtom stays in the frame while setEnd moves its end, so the binding follows the
// current split without rebuilding the frame.
SegmentAtom qsegment175 = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(KnownSymbols.Name, (Flowable)qsegment175));
while (exp != Compound.nil) {
if ((vf = MatchSegmentTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
// cframe_ is the frame from before Name was added, so the resumed search builds a fresh
// SegmentAtom instead of reusing this mutated one.
return (vf).interleave(new GenericPromise(this, 3, new object[] { exp, iseg, cframe_, env, globals }));
}
exp = exp.cdr;
qsegment175.setEnd(exp);
}
// With exp at the end, Name spans every character; MatchSegmentTail then fails because the
// remaining length is zero.
return MatchSegmentTail(exp, cframe, env, globals);
}

/// <summary>
/// Matches only a list of exactly three characters equal to DotCharacter, PCharacter and
/// VCharacter, in that order. The frame comes back unchanged, since the caller has already bound
/// Name.
/// </summary>
public Flowable MatchSegmentTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length() == 3) {
if (!exp.car.equalp(MigrationConstants.DotCharacter)) {
return KStream.theEmptyStream;
}
else {
}
exp = exp.cdr;
if (!exp.car.equalp(MigrationConstants.PCharacter)) {
return KStream.theEmptyStream;
}
else {
}
exp = exp.cdr;
if (!exp.car.equalp(MigrationConstants.VCharacter)) {
return KStream.theEmptyStream;
}
else {
}
exp = exp.cdr;
return cframe;
}
else {
}
return KStream.theEmptyStream;
}

/// <summary>
/// Derives the resource path from SourceFile: when it ends in DotCharacter, ACharacter, SCharacter,
/// TCharacter, XCharacter, the result is the prefix plus PvresExtension; otherwise it is EmptyText.
/// </summary>
public Flowable ExpandSegmentBody(Environment env, Globals globals) {
Sexp exp = env.lookupVariable(KnownSymbols.SourceFile).getHead();
Flowable vf = null;
Frame cframe13 = PairFrame.nil;
// The first frame is adjoined so that SegmentVar, the prefix before the tail, can be looked up.
if ((vf = MatchStringLiteral(exp, cframe13, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)vf.getHead());
return env.lookupVariable(KnownSymbols.StringAppend).apply((env.lookupVariable(KnownSymbols.StringKeyword)).apply((env.lookupVariable(KnownSymbols.SegmentVar)).crossAppend((Flowable) Compound.nil), null, globals).crossCons((MigrationConstants.PvresExtension).crossCons((Flowable)Compound.nil)), null, globals);
}
else {
vf = PairFrame.nil;
return MigrationConstants.EmptyText;
}
}

public Flowable MatchStringLiteral(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (exp is StringAtom) {
return MatchStringChars(((StringAtom)exp).toCharList(), cframe, env, globals);
}
else {
}
return KStream.theEmptyStream;
}

public Flowable MatchStringChars(Compound exp, Frame cframe, Environment env, Globals globals) {
return MatchStringLoop(exp, exp, cframe, env, globals);
}

/// <summary>
/// Uses the same backtracking scheme as MatchSegmentLoop, but binds SegmentVar and tests the
/// five-character tail; promise label 2 resumes it one element further.
/// </summary>
public Flowable MatchStringLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame cframe_ = cframe;
Flowable vf = null;
SegmentAtom qsegment176 = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(KnownSymbols.SegmentVar, (Flowable)qsegment176));
while (exp != Compound.nil) {
if ((vf = MatchFiveElementTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
return (vf).interleave(new GenericPromise(this, 2, new object[] { exp, iseg, cframe_, env, globals }));
}
exp = exp.cdr;
qsegment176.setEnd(exp);
}
return MatchFiveElementTail(exp, cframe, env, globals);
}

/// <summary>
/// Exact five-character tail test, in the order DotCharacter, ACharacter, SCharacter, TCharacter,
/// XCharacter; any other length fails at once.
/// </summary>
public Flowable MatchFiveElementTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp.Length() == 5) {
if (!exp.car.equalp(MigrationConstants.DotCharacter)) {
return KStream.theEmptyStream;
}
else {
}
exp = exp.cdr;
if (!exp.car.equalp(MigrationConstants.ACharacter)) {
return KStream.theEmptyStream;
}
else {
}
exp = exp.cdr;
if (!exp.car.equalp(MigrationConstants.SCharacter)) {
return KStream.theEmptyStream;
}
else {
}
exp = exp.cdr;
if (!exp.car.equalp(MigrationConstants.TCharacter)) {
return KStream.theEmptyStream;
}
else {
}
exp = exp.cdr;
if (!exp.car.equalp(MigrationConstants.XCharacter)) {
return KStream.theEmptyStream;
}
else {
}
exp = exp.cdr;
return cframe;
}
else {
}
return KStream.theEmptyStream;
}

/// <summary>
/// Strips a final XCharacter from SourceFile. On a match, SegmentVar holds every character before
/// it and its string is returned; a non-string, or a string not ending in XCharacter, returns
/// SourceFile unchanged. For example, [a, b, X] gives the string of a and b.
/// </summary>
public Flowable ExpandConditionBody(Environment env, Globals globals) {
Sexp exp = env.lookupVariable(KnownSymbols.SourceFile).getHead();
Flowable vf = null;
Frame cframe14 = PairFrame.nil;
if ((vf = MatchStringCondition(exp, cframe14, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)vf.getHead());
return env.lookupVariable(KnownSymbols.StringKeyword).apply((env.lookupVariable(KnownSymbols.SegmentVar)).crossAppend((Flowable) Compound.nil), null, globals);
}
else {
vf = PairFrame.nil;
env = env.adjoin((Frame)vf.getHead());
return env.lookupVariable(KnownSymbols.SourceFile);
}
}

public Flowable MatchStringCondition(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (exp is StringAtom) {
return MatchConditionChars(((StringAtom)exp).toCharList(), cframe, env, globals);
}
else {
}
return KStream.theEmptyStream;
}

public Flowable MatchConditionChars(Compound exp, Frame cframe, Environment env, Globals globals) {
return MatchConditionLoop(exp, exp, cframe, env, globals);
}

/// <summary>
/// Uses the same backtracking loop as MatchSegmentLoop with SegmentVar and a one-character tail;
/// promise label 1 resumes it.
/// </summary>
public Flowable MatchConditionLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame cframe_ = cframe;
Flowable vf = null;
SegmentAtom qsegment177 = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(KnownSymbols.SegmentVar, (Flowable)qsegment177));
while (exp != Compound.nil) {
if ((vf = MatchEmptyCondition(exp, cframe, env, globals)) != KStream.theEmptyStream) {
return (vf).interleave(new GenericPromise(this, 1, new object[] { exp, iseg, cframe_, env, globals }));
}
exp = exp.cdr;
qsegment177.setEnd(exp);
}
return MatchEmptyCondition(exp, cframe, env, globals);
}

/// <summary>
/// True only for a one-element list whose element equals XCharacter, so the match is anchored at
/// the last character.
/// </summary>
public Flowable MatchEmptyCondition(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp != Compound.nil && exp.cdr == Compound.nil && exp.car.equalp(MigrationConstants.XCharacter)) {
return cframe;
}
else {
}
return KStream.theEmptyStream;
}

/// <summary>
/// Matcher for closure id 1: it binds three arguments, in order, as SourceFile, FileName and
/// InternalName.
/// </summary>
public Flowable MatchThreeSymbols(Compound exp, Environment env, Globals globals) {
Frame cframe15 = PairFrame.nil;
if (exp.Length() == 3) {
cframe15 = cframe15.addBinding(new Binding(KnownSymbols.SourceFile, (Flowable)exp.car));
exp = exp.cdr;
cframe15 = cframe15.addBinding(new Binding(KnownSymbols.FileName, (Flowable)exp.car));
exp = exp.cdr;
cframe15 = cframe15.addBinding(new Binding(KnownSymbols.InternalName, (Flowable)exp.car));
exp = exp.cdr;
return cframe15;
}
return KStream.theEmptyStream;
}

/// <summary>
/// Body of closure id 1. It puts per-file globals back to their start values and derives the
/// current file name, original file name, module name and class definition from the bound
/// arguments. Its result is the stream of the final setVariable.
/// </summary>
public Flowable InitializeGlobals(Environment env, Globals globals) {
// The argument list holding ZeroInteger is cached in CompoundSlot24 after its first use.
env.lookupVariable(KnownSymbols.RsSetDesigntimeModeFlag).apply(MigrationConstants.CompoundSlot24 ?? (MigrationConstants.CompoundSlot24 = new Compound((Sexp)MigrationConstants.ZeroInteger, (Compound)Compound.nil)), null, globals).forceAllSolutions();
env.setVariable(KnownSymbols.IsMigratingAFormPredicate, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.IsMigratingUsercontrolPredicate, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.IsMigratingAWebclassPredicate, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.UseDefinstance, (Flowable)Globals.TRUE).forceAllSolutions();
env.setVariable(KnownSymbols.CurrentFormIsMdi, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.WfcOutInitformCode, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.CurrentFileName, env.lookupVariable(KnownSymbols.FixCurrentFileName).apply((env.lookupVariable(KnownSymbols.FileName)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.OriginalFileName, env.lookupVariable(KnownSymbols.GetOriginalFilename).apply((env.lookupVariable(KnownSymbols.SourceFile)).crossCons((Flowable)Compound.nil), null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.CurrentSubName, env.lookupVariable(KnownSymbols.DefaultSubName)).forceAllSolutions();
env.setVariable(KnownSymbols.CurrentClassDefinition, env.lookupVariable(KnownSymbols.GethashMultipleModule).apply((env.lookupVariable(KnownSymbols.InternalName)).crossCons((env.lookupVariable(KnownSymbols.UserTypes)).crossCons((Flowable)Compound.nil)), null, globals)).forceAllSolutions();
// CurrentModuleName takes InternalName, and a null value is replaced by EmptyText. The
// StringAppend calls in ExecuteFalseBranch and RunProcedureBody later use this name.
env.setVariable(KnownSymbols.CurrentModuleName, env.lookupVariable(KnownSymbols.InternalName)).forceAllSolutions();
if (env.lookupVariable(KnownSymbols.NullPredicate).apply((env.lookupVariable(KnownSymbols.CurrentModuleName)).crossCons((Flowable)Compound.nil), null, globals).getHead() != Globals.FALSE) {
env.setVariable(KnownSymbols.CurrentModuleName, (Flowable)MigrationConstants.EmptyText).forceAllSolutions();
}
else {
}
env.setVariable(KnownSymbols.GlobalUsercontrolUsingAToolboxbitmap, (Flowable)Globals.FALSE).forceAllSolutions();
MUtils.the_sexecuting(KnownSymbols.Reset, env.lookupVariable(KnownSymbols.UsageTable)).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
env.setVariable(KnownSymbols.GlobalToolbarButtons, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.GlobalToolbarButtonsDropdown, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.GlobalToolbarButtonsButtonmenu, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.GlobalStatusbarPanels, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.FormLoadEventPresent, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.GlobalContainedObjectsForEventhandlers, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.ConvertingComExposableClass, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.AdditionalComAttrs, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.AddComplus, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
// This test reads the previous ContainersToBeDeclared, so it has to come before that list is
// replaced below. The restore runs only when that list is not empty.
if (env.lookupVariable(KnownSymbols.EmptySegmentPredicate).apply((env.lookupVariable(KnownSymbols.ContainersToBeDeclared)).crossCons((Flowable)Compound.nil), null, globals).getHead() == Globals.FALSE) {
env.lookupVariable(KnownSymbols.RestoreControlToIntrinsicInContainerBasicState).apply((Compound)Compound.nil, null, globals).forceAllSolutions();
}
else {
}
env.setVariable(KnownSymbols.ContainersToBeDeclared, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.Objects, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.VarToAutoProp, env.lookupVariable(KnownSymbols.MakehashEqual).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.SharedFilesBridgePendingDeclarations, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
env.setVariable(KnownSymbols.AddModuleQualification, (Flowable)Globals.FALSE).forceAllSolutions();
env.setVariable(KnownSymbols.DragModeAutomaticObjects, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals)).forceAllSolutions();
return env.setVariable(KnownSymbols.CurrentFormHelpContextIds, env.lookupVariable(KnownSymbols.SegmentKeyword).apply((Compound)Compound.nil, null, globals));
}

/// <summary>
/// Matcher for closure id 0: it binds exactly one argument to FileName.
/// </summary>
public Flowable MatchOneSymbol(Compound exp, Environment env, Globals globals) {
Frame cframe16 = PairFrame.nil;
if (exp != Compound.nil && exp.cdr == Compound.nil) {
cframe16 = cframe16.addBinding(new Binding(KnownSymbols.FileName, (Flowable)exp.car));
return cframe16;
}
else {
}
return KStream.theEmptyStream;
}

/// <summary>
/// Body of closure id 0.
/// </summary>
public Flowable RunSymbolBody(Environment env, Globals globals) {
return RunSymbolEntry(env, globals);
}

/// <summary>
/// Strips a leading directory from FileName. For a string that starts with BackslashCharacter and
/// has another one later, it returns the text after that second backslash; otherwise FileName comes
/// back unchanged. Only the first solution is used, so the split falls at the earliest later
/// backslash. For example, [B, d, B, f, g] binds AstDir to [d] and Rest to [f, g], giving the
/// string of f and g.
/// </summary>
public Flowable RunSymbolEntry(Environment env, Globals globals) {
Sexp exp = env.lookupVariable(KnownSymbols.FileName).getHead();
Flowable vf = null;
Frame cframe17 = PairFrame.nil;
if ((vf = MatchSymbolString(exp, cframe17, env, globals)) != KStream.theEmptyStream) {
env = env.adjoin((Frame)vf.getHead());
return env.lookupVariable(KnownSymbols.StringKeyword).apply((env.lookupVariable(KnownSymbols.Rest)).crossAppend((Flowable) Compound.nil), null, globals);
}
else {
vf = PairFrame.nil;
env = env.adjoin((Frame)vf.getHead());
return env.lookupVariable(KnownSymbols.FileName);
}
}

public Flowable MatchSymbolString(Sexp exp, Frame cframe, Environment env, Globals globals) {
if (exp is StringAtom) {
return MatchSymbolChars(((StringAtom)exp).toCharList(), cframe, env, globals);
}
else {
}
return KStream.theEmptyStream;
}

/// <summary>
/// The leading BackslashCharacter is required and consumed before the segment search starts;
/// without it the match fails at once.
/// </summary>
public Flowable MatchSymbolChars(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp != Compound.nil && exp.car.equalp(MigrationConstants.BackslashCharacter)) {
exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
}
return MatchSymbolLoop(exp, exp, cframe, env, globals);
}

/// <summary>
/// Backtracking loop that binds AstDir to the characters between the leading backslash and the next
/// one; promise label 0 resumes it one element further.
/// </summary>
public Flowable MatchSymbolLoop(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
Frame cframe_ = cframe;
Flowable vf = null;
SegmentAtom qsegment178 = new SegmentAtom(iseg, exp);
cframe = cframe.addBinding(new Binding(KnownSymbols.AstDir, (Flowable)qsegment178));
while (exp != Compound.nil) {
if ((vf = MatchSymbolTail(exp, cframe, env, globals)) != KStream.theEmptyStream) {
return (vf).interleave(new GenericPromise(this, 0, new object[] { exp, iseg, cframe_, env, globals }));
}
exp = exp.cdr;
qsegment178.setEnd(exp);
}
return MatchSymbolTail(exp, cframe, env, globals);
}

/// <summary>
/// Succeeds when exp starts with BackslashCharacter, consuming it, and hands everything after it to
/// BindSymbolSegment.
/// </summary>
public Flowable MatchSymbolTail(Compound exp, Frame cframe, Environment env, Globals globals) {
if (exp != Compound.nil && exp.car.equalp(MigrationConstants.BackslashCharacter)) {
exp = exp.cdr;
}
else {
return KStream.theEmptyStream;
}
return BindSymbolSegment(exp, exp, cframe, env, globals);
}

/// <summary>
/// Binds Rest to the whole remainder, from exp to the end of the list, as a SegmentAtom.
/// </summary>
public Flowable BindSymbolSegment(Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals) {
cframe = cframe.addBinding(new Binding(KnownSymbols.Rest, (Flowable)new SegmentAtom(exp, Compound.nil)));
return cframe;
}

/// <summary>
/// Resumes deferred work by label. Labels 6 and 5 are the flatmap reducers and 4 is the
/// AspxVbExtension alternative. Labels 3 to 0 resume the segment loops at state[0].cdr, so the
/// next, one-longer segment is tried. These labels are separate from closureid.
/// </summary>
public override Flowable call(int label, object[] state, Sexp arg) {
Flowable returnValue = null;
switch (label) {
case 6:
returnValue = ReduceIfTrue(arg, (Environment)state[0], (Globals)state[1]);
break;
case 5:
returnValue = ReduceConstantCondition(arg, (Environment)state[0], (Globals)state[1]);
break;
case 4:
returnValue = MatchFalseLiteral((Sexp)state[0], (Frame)state[1], (Environment)state[2], (Globals)state[3]);
break;
case 3:
returnValue = MatchSegmentLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 2:
returnValue = MatchStringLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 1:
returnValue = MatchConditionLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
case 0:
returnValue = MatchSymbolLoop(((Compound)state[0]).cdr, (Compound)state[1], (Frame)state[2], (Environment)state[3], (Globals)state[4]);
break;
}
return returnValue;
}

/// <summary>
/// Selects the matcher and body pair in apply; it is set at construction and carried over by
/// getcopy.
/// </summary>
public int closureid = 0;

/// <summary>
/// Only env is passed to the base class; globals is not stored.
/// </summary>
public SpecialFormClosure(int cid, Environment env, Globals globals):base(env) {
closureid = cid;
}

/// <summary>
/// Runs the body for closureid in a frame of matched arguments adjoined to the captured env. When
/// the arguments do not match, the outcome depends on exp: CallXOperator gives the empty stream, a
/// symbol is returned as the result, and anything else throws OutOfTheLanguageException.
/// </summary>
public override Flowable apply(Compound args, Flowable exp, Globals globals) {
Flowable returnValue = null;
Flowable vf = null;
switch (closureid) {
case 6:
vf = MatchTwoArguments(args, env, globals);
if (vf != KStream.theEmptyStream) {
returnValue = RunProcedureBody(env.adjoin((Frame)vf.getHead()), globals);
}
else { 
}
break;
case 5:
vf = MatchTwoParameters(args, env, globals);
if (vf != KStream.theEmptyStream) {
returnValue = RunSequenceBody(env.adjoin((Frame)vf.getHead()), globals);
}
else { 
}
break;
case 4:
// Ids 3 and 4 take no arguments, so a non-empty list is treated as a failed match and reaches the
// fallback below.
if (args == Compound.nil) {
vf = PairFrame.nil;
returnValue = RunBodyEntry(env.adjoin((Frame)vf.getHead()), globals);
}
else {
vf = KStream.theEmptyStream;
}
break;
case 3:
if (args == Compound.nil) {
vf = PairFrame.nil;
returnValue = ExecuteBody(env.adjoin((Frame)vf.getHead()), globals);
}
else {
vf = KStream.theEmptyStream;
}
break;
case 7:
vf = MatchOneArgument(args, env, globals);
if (vf != KStream.theEmptyStream) {
returnValue = ApplyOneArgument(env.adjoin((Frame)vf.getHead()), globals);
}
else { 
}
break;
case 2:
vf = MatchThreeArguments(args, env, globals);
if (vf != KStream.theEmptyStream) {
returnValue = RunDefinition(env.adjoin((Frame)vf.getHead()), globals);
}
else { 
}
break;
case 1:
vf = MatchThreeSymbols(args, env, globals);
if (vf != KStream.theEmptyStream) {
returnValue = InitializeGlobals(env.adjoin((Frame)vf.getHead()), globals);
}
else { 
}
break;
case 0:
vf = MatchOneSymbol(args, env, globals);
if (vf != KStream.theEmptyStream) {
returnValue = RunSymbolBody(env.adjoin((Frame)vf.getHead()), globals);
}
else { 
}
break;
}
if (vf == KStream.theEmptyStream) {
if (exp == KnownSymbols.CallXOperator) {
returnValue = KStream.theEmptyStream;
}
else {
if (exp is SymbolAtom) {
returnValue = exp;
}
else {
throw new OutOfTheLanguageException(exp);
}
}
}
else {
}
return returnValue;
}

/// <summary>
/// Rebinds the same closure id to another environment; null is passed for globals because the
/// constructor does not use it.
/// </summary>
public override ClosureAtom getcopy(Environment env) {
return (ClosureAtom) new SpecialFormClosure(closureid, env, null); }
}
}
