/*
 * Implements one runtime closure type whose closureid picks one of five behaviors in apply. The
 * behaviors are: matching Epair clauses and recording them with puthash into FilepathTable,
 * mapping that matcher over SourceFileInfo, binding Params and returning nil, running a project
 * setup that sets migration and help-file variables, and writing a banner. Each entry binds its
 * arguments into a frame, adjoins it to the closure's environment, and runs a body that reads and
 * sets environment variables. Continuations made with GenericInternalFunction come back through
 * call, whose label picks the step to resume. Argument lists that don't fit give theEmptyStream,
 * which apply resolves at its end.
 */
using Zenletia.Kablok.Runtime;
using Zenletia.Kablok.Runtime.kni;
using Zenletia.Kablok.Runtime.matcher;
using Zenletia.Kablok.Runtime.utils;
using Zenletia.Kablok.Runtime.exceptions;
using Zenletia.Kablok.Runtime.evaluator;
using Zenletia.Kablok.Runtime.evaluator.streams;
using Zenletia.Kablok.Runtime.evaluator.environments;
using Zenletia.Kablok.Runtime.parser.sexpressions;
using Zenletia.Kablok.Runtime.parser.sexpressions.atoms;
using Zenletia.Kablok.Runtime.parser.sexpressions.compounds;

namespace Zenletia.VBUpgrade
{
/// <summary>
/// One class serves several entry points: closureid selects the body apply runs, and getcopy keeps
/// that id when rebinding to a new environment.
/// </summary>
[System.Serializable]
public class ConditionalClosure:ClosureAtom
{
/// <summary>
/// Selects the branch of apply; ids 0 through 4 are handled, and ApplyCandidate builds an id-4
/// instance to act as the per-item function.
/// </summary>
public int closureid = 0;
/// <summary>
/// Stores cid; the environment goes to the base ClosureAtom, and apply and call read it from there
/// as env.
/// </summary>
public ConditionalClosure ( int cid, Environment env, Globals globals) : base(env)
{
closureid = cid;
}
/// <summary>
/// Accepts exactly one argument, a non-empty list whose cdr is nil, and binds that element to
/// SourceFileInfo in a new frame; () or (a b) give theEmptyStream, which apply treats as unmatched.
/// </summary>
public Flowable BindOperand ( Compound exp, Environment env, Globals globals)
{
Frame a;
a =  PairFrame.nil ;
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
a = a.addBinding(new Binding(KnownSymbols.SourceFileInfo,(Flowable)exp.car));
return a;

}
return KStream.theEmptyStream;
}
/// <summary>
/// Applies MapSegment to two arguments: a fresh closure of id 4 built on this environment, and the
/// SourceFileInfo value, so the items it is handed go through EvaluateClauses.
/// </summary>
public Flowable ApplyCandidate ( Environment env, Globals globals)
{
Flowable mapSegment = env.lookupVariable (KnownSymbols .MapSegment) ;
Compound mapArgs = (Compound)(new ConditionalClosure ((int)4,env,globals).crossCons (env.lookupVariable(KnownSymbols.SourceFileInfo) .crossCons ( (Flowable)Compound.nil ) )) ;
return mapSegment.apply(mapArgs, null, globals);
}
/// <summary>
/// Same one-argument rule as BindOperand, but the element is bound to XValue for EvaluateClauses.
/// </summary>
public Flowable BindSecondOperand ( Compound exp, Environment env, Globals globals)
{
Frame a;
a =  PairFrame.nil ;
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
a = a.addBinding(new Binding(KnownSymbols.XValue,(Flowable)exp.car));
return a;

}
return KStream.theEmptyStream;
}
public Flowable EvaluateBranches ( Environment env, Globals globals)
{
return (Flowable) EvaluateClauses (env, globals) ;
}
/// <summary>
/// Tries two patterns on the head of XValue, in order. Both need an Epair functor with two
/// operands, but the first succeeds only when the second operand is a string starting with the
/// characters checked in MatchHeaderKeywords. It must run first, because the plain pair rule would
/// accept every such string unchanged. When neither matches, the result is nil.
/// </summary>
public Flowable EvaluateClauses ( Environment env, Globals globals)
{
Sexp clause = env.lookupVariable (KnownSymbols .XValue) .getHead () ;
Flowable match = (Flowable) null;
Frame cframe = PairFrame.nil ;
// A successful match yields a frame holding PathKeyword, Name and NameRest, which is adjoined
// before RunAppendedSegment reads them.
match = MatchClauseBody (clause , cframe, env, globals) ;
if ((object)match != (object)KStream.theEmptyStream)
{
env = (Environment) env.adjoin((Frame)(object)match.getHead()) ;
return RunAppendedSegment (env, globals) ;

}
match = MatchFirstClause (clause , cframe, env, globals) ;
if ((object)match != (object)KStream.theEmptyStream)
{
env = (Environment) env.adjoin((Frame)(object)match.getHead()) ;
return RunAndCollectResult (env, globals) ;

}
return Compound.nil ;
}
/// <summary>
/// Stores the pair unchanged: puthash gets Name, FilepathTable and PathKeyword in that order and is
/// forced at once for its effect, and Name is returned.
/// </summary>
public Flowable RunAndCollectResult ( Environment env, Globals globals)
{
Flowable puthash = env.lookupVariable (KnownSymbols .Puthash);
Compound puthashArgs = (Compound)(env.lookupVariable(KnownSymbols.Name) .crossCons ( env.lookupVariable(KnownSymbols.FilepathTable) .crossCons ( env.lookupVariable(KnownSymbols.PathKeyword) .crossCons ( (Flowable)Compound.nil ) ) )) ;
puthash.apply(puthashArgs, null, globals).forceAllSolutions();
return env.lookupVariable (KnownSymbols .Name) ;
}
/// <summary>
/// Returns theEmptyStream unless wfeFunctorCheckExpression finds the Epair functor; the operands
/// after it go to BindClausePair.
/// </summary>
public Flowable MatchFirstClause ( Sexp exp, Frame cframe, Environment env, Globals globals)
{
object matched = WfeHelper.wfeFunctorCheckExpression (exp ,(Sexp) KnownSymbols .Epair) ;
if (matched != null)
{
return BindClausePair (((Compound)matched).cdr , cframe, env, globals) ;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Requires exactly two operands: operands (p n) give PathKeyword=p and Name=n, while one or three
/// operands give theEmptyStream.
/// </summary>
public Flowable BindClausePair ( Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp.Length() == 2)
{
cframe = cframe.addBinding(new Binding(KnownSymbols.PathKeyword, (Flowable)exp.car));
exp = exp.cdr;
cframe = cframe.addBinding(new Binding(KnownSymbols.Name, (Flowable)exp.car));
exp = exp.cdr;
return cframe;

}
return KStream.theEmptyStream;
}
/// <summary>
/// Like RunAndCollectResult, but the key is rebuilt: StringKeyword is applied to the NameRest
/// characters appended onto nil, and that value replaces Name as the first puthash argument. The
/// unmodified Name is still what is returned.
/// </summary>
public Flowable RunAppendedSegment ( Environment env, Globals globals)
{
Flowable puthash = env.lookupVariable (KnownSymbols .Puthash);
Compound puthashArgs = (Compound)(env.lookupVariable(KnownSymbols.StringKeyword) .apply ( env.lookupVariable(KnownSymbols.NameRest) .crossAppend((Flowable)Compound.nil), null, globals) .crossCons ( env.lookupVariable(KnownSymbols.FilepathTable) .crossCons ( env.lookupVariable(KnownSymbols.PathKeyword) .crossCons ( (Flowable)Compound.nil ) ) )) ;
puthash.apply(puthashArgs, null, globals).forceAllSolutions();
return env.lookupVariable (KnownSymbols .Name) ;
}
/// <summary>
/// Same functor test as MatchFirstClause, but the operands go to BindClauseHead, which goes on to
/// inspect the second operand's text.
/// </summary>
public Flowable MatchClauseBody ( Sexp exp, Frame cframe, Environment env, Globals globals)
{
object matched = WfeHelper.wfeFunctorCheckExpression (exp ,(Sexp) KnownSymbols .Epair) ;
if (matched != null)
{
return BindClauseHead (((Compound)matched).cdr , cframe, env, globals) ;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Binds the first operand to PathKeyword and then requires exactly one more operand; zero
/// operands, or more than two, give theEmptyStream.
/// </summary>
public Flowable BindClauseHead ( Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp != Compound.nil)
{
cframe = cframe.addBinding(new Binding(KnownSymbols.PathKeyword, (Flowable)exp.car));
exp = exp.cdr;
}
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.cdr == Compound.nil)
{
return BindClauseResult (exp.car , cframe, env, globals) ;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Binds Name to the second operand and continues through a label-3 continuation, so call hands the
/// extended frame to ProcessClause along with the captured operand, environment and globals.
/// </summary>
public Flowable BindClauseResult ( Sexp exp, Frame cframe, Environment env, Globals globals)
{
cframe = cframe.addBinding(new Binding(KnownSymbols.Name, (Flowable)exp));
Flowable frames =(Flowable) cframe ;
GenericInternalFunction continuation = new GenericInternalFunction(this,3,new object[] { exp, env, globals });
return frames.flatmap(continuation);
}
public Flowable ProcessClause ( Sexp exp, Frame cframe, Environment env, Globals globals)
{
return (Flowable) ProcessStringAtom (exp, cframe, env, globals) ;
}
/// <summary>
/// Only string atoms can match; any other value ends the match with theEmptyStream. The string
/// becomes a character list for MatchHeaderKeywords.
/// </summary>
public Flowable ProcessStringAtom ( Sexp exp, Frame cframe, Environment env, Globals globals)
{
if (exp as StringAtom != null)
{
return MatchHeaderKeywords (((StringAtom)exp).toCharList () , cframe, env, globals) ;
}
return KStream.theEmptyStream;
}
/// <summary>
/// Consumes ten characters, each compared with equalp against a MigrationConstants character in the
/// order listed, starting and ending with BackslashCharacter. A mismatch, or a string shorter than
/// ten characters, returns theEmptyStream. On success the rest of the list, possibly empty, becomes
/// NameRest.
/// </summary>
public Flowable MatchHeaderKeywords ( Compound exp, Frame cframe, Environment env, Globals globals)
{
if (exp != Compound.nil && exp.car .equalp ( (Sexp)MigrationConstants .BackslashCharacter ))
exp = exp.cdr;
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.car .equalp ( (Sexp)MigrationConstants .UnderscoreCharacter ))
exp = exp.cdr;
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.car .equalp ( (Sexp)MigrationConstants .PCharacter ))
exp = exp.cdr;
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.car .equalp ( (Sexp)MigrationConstants .RCharacter ))
exp = exp.cdr;
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.car .equalp ( (Sexp)MigrationConstants .OCharacter ))
exp = exp.cdr;
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.car .equalp ( (Sexp)MigrationConstants .JCharacter ))
exp = exp.cdr;
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.car .equalp ( (Sexp)MigrationConstants .ECharacter ))
exp = exp.cdr;
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.car .equalp ( (Sexp)MigrationConstants .CCharacter ))
exp = exp.cdr;
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.car .equalp ( (Sexp)MigrationConstants .TCharacter ))
exp = exp.cdr;
else return KStream.theEmptyStream;
if (exp != Compound.nil && exp.car .equalp ( (Sexp)MigrationConstants .BackslashCharacter ))
exp = exp.cdr;
else return KStream.theEmptyStream;
return BindSegmentVariable (exp, exp, cframe, env, globals) ;
}
/// <summary>
/// Binds NameRest to a SegmentAtom over the remaining character list.
/// </summary>
public Flowable BindSegmentVariable ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (Flowable) cframe.addBinding(new Binding(KnownSymbols.NameRest, (Flowable)new SegmentAtom(exp,(Compound)Compound.nil))) ;
}
/// <summary>
/// Has no length check: any argument list, empty included, is bound whole to Params as a segment.
/// </summary>
public Flowable BindSegmentFromExpression ( Compound exp, Environment env, Globals globals)
{
Frame a;
a =  PairFrame.nil ;
return BindSegmentTail (exp, exp, a, env, globals) ;
}
public Flowable BindSegmentTail ( Compound exp, Compound iseg, Frame cframe, Environment env, Globals globals)
{
return (Flowable) cframe.addBinding(new Binding(KnownSymbols.Params, (Flowable)new SegmentAtom(exp,(Compound)Compound.nil))) ;
}
public Flowable ReturnNil ( Environment env, Globals globals)
{
return (Flowable) Compound.nil ;
}
/// <summary>
/// Same one-argument rule as BindOperand; the element becomes ProjectName, which
/// RunInitializationSequence passes to the binary-properties helpers.
/// </summary>
public Flowable BindSingleValue ( Compound exp, Environment env, Globals globals)
{
Frame a;
a =  PairFrame.nil ;
if (!(exp == Compound.nil || exp.cdr != Compound.nil))
{
a = a.addBinding(new Binding(KnownSymbols.ProjectName,(Flowable)exp.car));
return a;

}
return KStream.theEmptyStream;
}
/// <summary>
/// Runs project setup in a fixed order, forcing each step before the next. LocalTypingMode is true
/// when the LocalTypingKey option equals UpperTrueText. When generateCs is TRUE, SetFlagsTrue runs;
/// if Asp then returns non-false, SetFlagsFalse copies GenerateCsharp, so it must come second.
/// SolName and PrjPath are defined before the binary-properties check that reads them.
/// </summary>
public Flowable RunInitializationSequence ( Environment env, Globals globals)
{
env.setVariable (KnownSymbols .LocalTypingMode, env.lookupVariable (KnownSymbols .EqualPredicate) .apply ( env.lookupVariable (KnownSymbols .QualaraProjectInfoGetOption) .apply ( env.lookupVariable (KnownSymbols .GetProject) .apply ( (Compound)Compound.nil , null, globals).crossCons (((Sexp)MigrationConstants.LocalTypingKey).crossCons((Flowable)Compound.nil)) ,null, globals).crossCons (((Sexp)MigrationConstants.UpperTrueText).crossCons((Flowable)Compound.nil)) , null, globals)) .forceAllSolutions ();
// IsCustomMapsEnabled comes from applying IsFeatureOnPredicate of the SwitchableFeatureManager
// object to SwFeatureCustomMaps.
env.setVariable (KnownSymbols .IsCustomMapsEnabled, MUtils.the_sexecuting (KnownSymbols.IsFeatureOnPredicate , env.lookupVariable (KnownSymbols .SwitchableFeatureManager)) .apply ( env.lookupVariable (KnownSymbols .SwFeatureCustomMaps) .crossCons ((Flowable) Compound.nil) ,null, globals)) .forceAllSolutions ();
Flowable generateCs;
// Inverted test: an EqualPredicate result other than FALSE means the GenerateCsKey option equals
// FalseText, which leaves generateCs FALSE.
if ((object) env.lookupVariable (KnownSymbols .EqualPredicate) .apply ( env.lookupVariable (KnownSymbols .QualaraProjectInfoGetOption) .apply ( env.lookupVariable (KnownSymbols .GetProject) .apply ( (Compound)Compound.nil , null, globals).crossCons (((Sexp)MigrationConstants.GenerateCsKey).crossCons((Flowable)Compound.nil)) ,null, globals).crossCons (((Sexp)MigrationConstants.FalseText).crossCons((Flowable)Compound.nil)) , null, globals) .getHead () != (object)Globals.FALSE)
generateCs = Globals.FALSE;
else
generateCs = Globals.TRUE;
((object)generateCs.getHead() == (object)Globals.FALSE ? (Flowable)Globals.TRUE : SetFlagsTrue(env, globals)).forceAllSolutions ();
((object)env.lookupVariable (KnownSymbols .Asp) .apply ( (Compound)Compound.nil , null, globals).getHead() == (object)Globals.FALSE ? (Flowable)Globals.TRUE : SetFlagsFalse(env, globals)).forceAllSolutions ();
((Sexp)env.defineVariable(KnownSymbols.SolName,env.lookupVariable(KnownSymbols.QualaraProjectInfoGetOption).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, null, globals).crossCons(((Sexp)MigrationConstants.SolutionFileKey).crossCons((Flowable)Compound.nil)),null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(KnownSymbols.PrjPath,env.lookupVariable(KnownSymbols.QualaraProjectInfoGetPath).apply(env.lookupVariable(KnownSymbols.GetProject).apply((Compound)Compound.nil, null, globals).crossCons((Flowable)Compound.nil), null, globals))).forceAllSolutions();
((Sexp)env.defineVariable(KnownSymbols.IsBinProactivePredicate,(Flowable)((Utils.IsBinaryPropsActive(ImportUtils.unWrapAsString(env.lookupVariable(KnownSymbols.SolName)), ImportUtils.unWrapAsString(env.lookupVariable(KnownSymbols.PrjPath)), ImportUtils.unWrapAsString(env.lookupVariable(KnownSymbols.ProjectName)))) ? Globals.TRUE : Globals.FALSE))).forceAllSolutions();
((object)env.lookupVariable(KnownSymbols.IsBinProactivePredicate).getHead() == (object)Globals.FALSE ? (Flowable)Globals.TRUE : LoadBinaryPropsFiles(env, globals)).forceAllSolutions();
((Sexp)env.defineVariable(KnownSymbols.HelpfileUserHints,env.lookupVariable(KnownSymbols.GetUserHintsJustForCurrentProject)
.apply(env.lookupVariable(KnownSymbols.SolName)
.crossCons(env.lookupVariable(KnownSymbols.PrjPath)
.crossCons(((Sexp)MigrationConstants.HelpFileKey).crossCons((Flowable)Compound.nil))),null, globals))).forceAllSolutions();
// helpFilesOff is TRUE when the help-files feature is off and FALSE when it is on.
Flowable helpFilesOff;
if ((object) MUtils.the_sexecuting (KnownSymbols.IsFeatureOnPredicate , env.lookupVariable (KnownSymbols .SwitchableFeatureManager)) .apply ( env.lookupVariable (KnownSymbols .SwFeatureHelpFiles) .crossCons ((Flowable) Compound.nil) ,null, globals) .getHead () != (object)Globals.FALSE)
helpFilesOff = Globals.FALSE;
else
helpFilesOff = Globals.TRUE;
// Label 1 routes to ReduceCondition. With the feature off the flatmap yields TRUE; with it on,
// HelpfileUserHints is tested with NullPredicate. Only a FALSE outcome, meaning the feature is on
// and hints are present, lets MarkFlagAndSetResult use the hints as the help file name; otherwise
// CurrentProjectUsesHelp is set to FALSE.
GenericInternalFunction reduce = new GenericInternalFunction(this,1,new object[] { env, globals });
((object)helpFilesOff.flatmap(reduce).getHead() == (object)Globals.FALSE ? MarkFlagAndSetResult(env, globals) : env.setVariable(KnownSymbols.CurrentProjectUsesHelp,(Flowable)Globals.FALSE)).forceAllSolutions();
// Runs last, so with the help feature on, MarkTrueAndBindResult sets CurrentProjectUsesHelp to
// TRUE and overwrites CurrentProjectHelpFilename with the HelpFileKey option, whatever the hints
// step chose. With the feature off it returns TRUE and changes nothing.
return (object)MUtils.the_sexecuting (KnownSymbols.IsFeatureOnPredicate , env.lookupVariable (KnownSymbols .SwitchableFeatureManager)) .apply ( env.lookupVariable (KnownSymbols.SwFeatureHelpFiles) .crossCons ((Flowable) Compound.nil) ,null, globals) .getHead () == (object)Globals.FALSE ? (Flowable)Globals.TRUE : MarkTrueAndBindResult (env, globals) ;
}
/// <summary>
/// Takes the help file name from the project's HelpFileKey option rather than from the user hints.
/// </summary>
public Flowable MarkTrueAndBindResult ( Environment env, Globals globals)
{
(env.setVariable (KnownSymbols .CurrentProjectUsesHelp,(Flowable)Globals.TRUE) ).forceAllSolutions ();
return env.setVariable (KnownSymbols .CurrentProjectHelpFilename,env.lookupVariable (KnownSymbols .QualaraProjectInfoGetOption) .apply ( env.lookupVariable (KnownSymbols .GetProject) .apply ( (Compound)Compound.nil , null, globals).crossCons (((Sexp)MigrationConstants.HelpFileKey).crossCons((Flowable)Compound.nil)) , null, globals) ) ;
}
/// <summary>
/// Continuation for label 1. A symbolic argument throws; FALSE is replaced by the NullPredicate
/// result for HelpfileUserHints, passed on through label 0; any other value is returned unchanged.
/// </summary>
public Flowable ReduceCondition ( Sexp arg, Environment env, Globals globals)
{
if (arg.symbolicP())
{
throw new UnknownErrorException("Condition not reducible to constant");
}
if ((object)arg == (object)Globals.FALSE)
{
Flowable hintsMissing = env.lookupVariable (KnownSymbols .NullPredicate) .apply ( env.lookupVariable(KnownSymbols.HelpfileUserHints) .crossCons ( (Flowable)Compound.nil ), null, globals) ;
return hintsMissing.flatmap(new GenericInternalFunction(this,0,new object[] { env, globals }));
}
return arg;
}
/// <summary>
/// Continuation for label 0: throws on a symbolic value, returns Globals.FALSE for FALSE, and
/// otherwise returns the argument.
/// </summary>
public Flowable ReduceConstantCondition ( Sexp arg, Environment env, Globals globals)
{
if (arg.symbolicP())
{
throw new UnknownErrorException("Condition not reducible to constant");
}
if ((object)arg == (object)Globals.FALSE)
return Globals.FALSE;
return arg;
}
/// <summary>
/// Sets the help flag and copies HelpfileUserHints into CurrentProjectHelpFilename.
/// </summary>
public Flowable MarkFlagAndSetResult ( Environment env, Globals globals)
{
(env.setVariable (KnownSymbols .CurrentProjectUsesHelp,(Flowable)Globals.TRUE) ).forceAllSolutions ();
return env.setVariable (KnownSymbols .CurrentProjectHelpFilename,env.lookupVariable (KnownSymbols .HelpfileUserHints)) ;
}
/// <summary>
/// Defines BinPropFilesStr as the wrapped string from GetBinaryPropsFilesKablok for SolName,
/// PrjPath and ProjectName, then passes it as the only argument to LoadVbUserObjectInjectionsStr.
/// </summary>
public Flowable LoadBinaryPropsFiles ( Environment env, Globals globals)
{
((Sexp)env.defineVariable (KnownSymbols .BinPropFilesStr,(Flowable)ImportUtils.wrapString(Utils.GetBinaryPropsFilesKablok(ImportUtils.unWrapAsString(env.lookupVariable (KnownSymbols .SolName)),ImportUtils.unWrapAsString(env.lookupVariable (KnownSymbols .PrjPath)),ImportUtils.unWrapAsString(env.lookupVariable (KnownSymbols .ProjectName))))) ).forceAllSolutions ();
return env.lookupVariable (KnownSymbols .LoadVbUserObjectInjectionsStr) .apply ( env.lookupVariable (KnownSymbols .BinPropFilesStr) .crossCons ((Flowable) Compound.nil) ,null, globals) ;
}
/// <summary>
/// Runs only when Asp is non-false; ApplyCodeImprovements and CreateReturnStatements take whatever
/// GenerateCsharp holds at that moment.
/// </summary>
public Flowable SetFlagsFalse ( Environment env, Globals globals)
{
 env.setVariable(KnownSymbols.IncVarSize,(Flowable)Globals.FALSE).forceAllSolutions();
 env.setVariable(KnownSymbols.ApplyCodeImprovements,env.lookupVariable(KnownSymbols.GenerateCsharp)).forceAllSolutions();
return env.setVariable(KnownSymbols.CreateReturnStatements,env.lookupVariable(KnownSymbols.GenerateCsharp));
}
/// <summary>
/// Runs only when generateCs is TRUE and sets three C# generation flags to TRUE.
/// </summary>
public Flowable SetFlagsTrue ( Environment env, Globals globals)
{
(env.setVariable (KnownSymbols .GenerateCsharp,(Flowable)Globals.TRUE) ).forceAllSolutions ();
(env.setVariable (KnownSymbols .RemoveNamedParameters,(Flowable)Globals.TRUE) ).forceAllSolutions ();
return env.setVariable (KnownSymbols .ApplyModuleQualification,(Flowable)Globals.TRUE) ;
}
public Flowable ExecuteSequence ( Environment env, Globals globals)
{
return ExecuteSequenceBody (env, globals) ;
}
/// <summary>
/// Applies whatever Wc is bound to four times: with BannerSeparatorLine, ExceptionsNoteBanner,
/// ReviewLogFileBanner, then BannerSeparatorLine again. Each one-element argument list is built on
/// first use and cached in a static MigrationConstants slot, and CompoundSlot12 serves both
/// separator calls. The last result is returned unforced.
/// </summary>
public Flowable ExecuteSequenceBody ( Environment env, Globals globals)
{
Flowable writer = env.lookupVariable (KnownSymbols .Wc);
if ((object)MigrationConstants.CompoundSlot12 == null)
MigrationConstants.CompoundSlot12 = new Compound((Sexp)MigrationConstants.BannerSeparatorLine, (Compound)Compound.nil);
writer.apply(MigrationConstants.CompoundSlot12, null, globals).forceAllSolutions();
writer = env.lookupVariable (KnownSymbols .Wc);
if ((object)MigrationConstants.CompoundSlot11 == null)
MigrationConstants.CompoundSlot11 = new Compound((Sexp)MigrationConstants.ExceptionsNoteBanner, (Compound)Compound.nil);
writer.apply(MigrationConstants.CompoundSlot11, null, globals).forceAllSolutions();
writer = env.lookupVariable (KnownSymbols .Wc);
if ((object)MigrationConstants.CompoundSlot10 == null)
MigrationConstants.CompoundSlot10 = new Compound((Sexp)MigrationConstants.ReviewLogFileBanner, (Compound)Compound.nil);
writer.apply(MigrationConstants.CompoundSlot10, null, globals).forceAllSolutions();
writer = env.lookupVariable (KnownSymbols .Wc);
if ((object)MigrationConstants.CompoundSlot12 == null)
MigrationConstants.CompoundSlot12 = new Compound((Sexp)MigrationConstants.BannerSeparatorLine, (Compound)Compound.nil);
return writer.apply(MigrationConstants.CompoundSlot12, null, globals);
}
/// <summary>
/// Resumes this closure's continuations, and the state layout depends on the label. Label 3 holds
/// operand, environment and globals; label 2 holds only globals; labels 1 and 0 hold environment
/// then globals.
/// </summary>
public override Flowable call ( int label, object[] state, Sexp arg)
{
Flowable res = null;
switch (label) {
case 3:
res = ProcessClause ( (Sexp)state[0],(Frame)(object)arg,(Environment)state[1],(Globals)state[2]);
break;
case 2:
// Label 2 carries no environment, so the frame is adjoined to this closure's own env and kept in
// the static InternalFunction.addjoinresult before nil is returned.
InternalFunction.addjoinresult = env.adjoin((Frame)(object)arg.getHead()) ;
res = ReturnNil ( InternalFunction.addjoinresult,(Globals)state[0]);
break;
case 1:
res = ReduceCondition ( arg, (Environment)state[0],(Globals)state[1]);
break;
case 0:
res = ReduceConstantCondition ( arg, (Environment)state[0],(Globals)state[1]);
break;
}
return res;
}
/// <summary>
/// Each case binds args into a frame and, only if binding matched, runs its body in env extended by
/// that frame.
/// </summary>
public override Flowable apply ( Compound args, Flowable exp, Globals globals)
{
Flowable res = null;
Flowable frame = null;
switch (closureid) {
case 4:
frame = BindSecondOperand (args, env, globals);
if ((object)frame != (object)KStream.theEmptyStream)
res = EvaluateBranches (env.adjoin((Frame)(object)frame.getHead()), globals);
break;
case 3:
frame = BindOperand (args, env, globals);
if ((object)frame != (object)KStream.theEmptyStream)
res = ApplyCandidate (env.adjoin((Frame)(object)frame.getHead()), globals);
break;
case 2:
frame = BindSegmentFromExpression (args, env, globals);
if ((object)frame != (object)KStream.theEmptyStream)
{
// Only under CallXOperator does the frame go through the label-2 continuation; otherwise nil comes
// back directly.
if ((object)exp != (object)KnownSymbols.CallXOperator)
res = ReturnNil (env.adjoin((Frame)(object)frame.getHead()), globals);
else
res = frame.flatmap(new GenericInternalFunction(this,2,new object[] { globals }));
}
break;
case 1:
frame = BindSingleValue (args, env, globals);
if ((object)frame != (object)KStream.theEmptyStream)
res = RunInitializationSequence (env.adjoin((Frame)(object)frame.getHead()), globals);
break;
case 0:
// Id 0 accepts only an empty argument list; anything else marks the call as unmatched.
if ((object)args == (object)Compound.nil)
{
frame = PairFrame.nil;
res = ExecuteSequence (env.adjoin((Frame)(object)frame.getHead()), globals);
}
else
frame = KStream.theEmptyStream;
break;
}
// Unmatched arguments give an empty stream under CallXOperator, return exp itself when it is a
// symbol, and otherwise throw OutOfTheLanguageException; for example, id 1 with (a b) and a symbol
// exp returns that symbol.
if ((object)frame == (object)KStream.theEmptyStream)
{
if ((object)exp == (object)KnownSymbols.CallXOperator)
res = KStream.theEmptyStream;
else if (exp is SymbolAtom)
res = exp;
else
throw new OutOfTheLanguageException(exp);
}
return res;
}
/// <summary>
/// The copy keeps closureid but binds to the new environment; the constructor does not store the
/// null globals.
/// </summary>
public override ClosureAtom getcopy ( Environment env)
{
return new ConditionalClosure (closureid, env, null);
}
}
}
